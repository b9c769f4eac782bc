-- Stands in for the Oracle run database: a small sample of plate runs for the exporter to read.
-- Loaded by setup.sh after schema.sql. Keys are RAW(16) values made from readable names (md5).
--
-- SNP root case book '30' "SNP": run AQ 2011-05-12 (AQ Entry; wells 5, 17) and subfolder 2011-05 with
--   CpG 2011-05-10 (CpG Entry; wells 0, 1, 2), GT 2011-05-11 (GT Entry; wells 0, 1, 2 and 12, the last an
--   SNP Multiplex Entry, which the exporter skips) and GT 2011-05-13 (not analysed: STATUS_TEMP 2, no data).
-- SQA root case book '31' "SQA": subfolder 2011-06 with SQA 2011-06-01 (SQA Entry; wells 0, 95) and
--   SQA 2011/06/02 (SQA Entry; well 0), whose name holds a character a file name cannot.
--
-- The pyrograms are made here from each well's sequence: dispensation i (from 1) at 5 s + (i - 1) * 20 s,
-- the plate sampled every 0.5 s until 15 s after its last dispensation; intensity = a slowly rising
-- baseline with a little noise, plus per dispensation a peak (rise 1.5 s, then decay) of 40 RLU per
-- incorporated base, fading 1 % per dispensation. At a variable position X/Y a well holds a fraction f of
-- allele X (methylated C at a CpG site) and 1 - f of Y.

SELECT setseed(0.5);

CREATE FUNCTION pg_temp.k(name text) RETURNS bytea LANGUAGE sql IMMUTABLE
    AS $$ SELECT decode(md5(name), 'hex') $$;

-- Little-endian from PostgreSQL's big-endian binary form of an int4 or float4.
CREATE FUNCTION pg_temp.le(b bytea) RETURNS bytea LANGUAGE sql IMMUTABLE
    AS $$ SELECT substr(b, 4, 1) || substr(b, 3, 1) || substr(b, 2, 1) || substr(b, 1, 1) $$;

CREATE FUNCTION pg_temp.int32s(v int[]) RETURNS bytea LANGUAGE sql IMMUTABLE
    AS $$ SELECT string_agg(pg_temp.le(int4send(x)), ''::bytea ORDER BY n) FROM unnest(v) WITH ORDINALITY u(x, n) $$;

CREATE FUNCTION pg_temp.moment(i int) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT 5000 + (i - 1) * 20000 $$;

-- Bases incorporated at each dispensation of disp into a sequence without variable positions.
CREATE FUNCTION pg_temp.heights(seq text, disp text) RETURNS float8[] LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE h float8[] := '{}'; p int := 1; n int;
BEGIN
    FOR i IN 1 .. length(disp) LOOP
        n := 0;
        WHILE p <= length(seq) AND substr(seq, p, 1) = substr(disp, i, 1) LOOP
            n := n + 1; p := p + 1;
        END LOOP;
        h := h || n::float8;
    END LOOP;
    RETURN h;
END $$;

-- float32 LE intensities of a well at the plate's sample times.
CREATE FUNCTION pg_temp.pyrogram(seq text, f float8, disp text, samples int) RETURNS bytea LANGUAGE plpgsql AS $$
DECLARE
    h1 float8[] := pg_temp.heights(regexp_replace(seq, '([ACGT])/[ACGT]', '\1', 'g'), disp);
    h2 float8[] := pg_temp.heights(regexp_replace(seq, '[ACGT]/([ACGT])', '\1', 'g'), disp);
    result bytea := '';
    y float8; x float8;
BEGIN
    FOR s IN 0 .. samples - 1 LOOP
        y := 2 + 0.005 * s + 0.3 * (random() - 0.5);
        FOR i IN 1 .. length(disp) LOOP
            x := (s * 500 - pg_temp.moment(i)) / 1500.0;
            IF x > 0 AND x < 40 THEN
                y := y + 40 * power(0.99, i - 1) * (f * h1[i] + (1 - f) * h2[i]) * x * exp(1 - x);
            END IF;
        END LOOP;
        result := result || pg_temp.le(float4send(y::real));
    END LOOP;
    RETURN result;
END $$;

-- An assay with its dispensation order.
CREATE FUNCTION pg_temp.entry(name text, type text, disp text, created timestamp, note text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO SEQUENCE VALUES (pg_temp.k('disp ' || name), disp);
    INSERT INTO DISPENSATION_ORDER VALUES (pg_temp.k('do ' || name), pg_temp.k('disp ' || name));
    INSERT INTO ENTRY VALUES (pg_temp.k('entry ' || name), name, created, note, pg_temp.k('user designer'),
        pg_temp.k('type ' || type), pg_temp.k('do ' || name));
$$;

-- An area of interest of an assay: characters low to high of a template.
CREATE FUNCTION pg_temp.aoi(entry text, template text, low int, high int) RETURNS void LANGUAGE sql AS $$
    INSERT INTO SEQUENCE VALUES (pg_temp.k('template ' || template), template);
    INSERT INTO TEMPLATE VALUES (pg_temp.k('template ' || template), pg_temp.k('template ' || template));
    INSERT INTO AREA_OF_INTEREST VALUES (pg_temp.k('aoi ' || template), pg_temp.k('template ' || template), low, high);
    INSERT INTO ENTRY_S2A VALUES (pg_temp.k('entry ' || entry), pg_temp.k('aoi ' || template));
$$;

-- A plate run sampled over the given number of dispensations, made by operator with the one run kit and instrument.
CREATE FUNCTION pg_temp.plate(name text, folder text, type text, method text, status int, started timestamp,
        dispensations int, note text, barcode text, plate text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO PLATE VALUES (pg_temp.k('plate ' || plate), plate);
    INSERT INTO PLATE_RUN VALUES (pg_temp.k('run ' || name), name, pg_temp.k('cb ' || folder), pg_temp.k('type ' || type),
        pg_temp.k('method ' || method), pg_temp.k('kit'), pg_temp.k('instrument'), pg_temp.k('plate ' || plate),
        pg_temp.k('user operator'), status, started - interval '12 minutes', started,
        started + (pg_temp.moment(dispensations) + 15000) * interval '1 ms', note, barcode,
        pg_temp.int32s(ARRAY(SELECT generate_series(0, pg_temp.moment(dispensations) + 15000, 500))));
$$;

-- A well of a plate run read with an assay; dna and f give its pyrogram.
CREATE FUNCTION pg_temp.well(run text, well int, entry text, dna text, f float8, sample text, note text)
        RETURNS void LANGUAGE sql AS $$
    INSERT INTO PYROGRAM SELECT pg_temp.k('pyrogram ' || run || well), E.DISPENSATION_ORDER_ID,
            pg_temp.pyrogram(dna, f, S.SEQ, length(PR.INTENSITY_TIMESTAMP_ARRAY) / 4),
            pg_temp.int32s(ARRAY(SELECT pg_temp.moment(i) FROM generate_series(1, length(S.SEQ)) i))
        FROM ENTRY E, DISPENSATION_ORDER D, SEQUENCE S, PLATE_RUN PR
        WHERE E.ID = entry AND D.DISPENSATION_ORDER_ID = E.DISPENSATION_ORDER_ID AND S.SEQUENCE_ID = D.SEQUENCE_ID
            AND PR.ID = run;
    INSERT INTO SAMPLE_RUN VALUES (pg_temp.k('sample ' || run || well), pg_temp.k('run ' || run),
        pg_temp.k('pyrogram ' || run || well), pg_temp.k('entry ' || entry), well, note, sample);
$$;

INSERT INTO "system_user" VALUES (pg_temp.k('user operator'), 'operator'), (pg_temp.k('user designer'), 'designer');
INSERT INTO PLATE_RUN_TYPE SELECT pg_temp.k('type ' || t), t || ' Entry' FROM unnest(ARRAY['CpG', 'GT', 'AQ', 'SQA', 'SNP Multiplex']) t;
INSERT INTO RUN_KIT VALUES (pg_temp.k('kit'), 'RK-0457');
INSERT INTO INSTRUMENT VALUES (pg_temp.k('instrument'), '96-1123', 'Lab 2 instrument', '10.0.0.21');
INSERT INTO INSTRUMENT_METHOD VALUES (pg_temp.k('method SNP'), 'SNP 20 s cycle', 'T', pg_temp.k('user designer')),
    (pg_temp.k('method SQA'), 'SQA 20 s cycle', 'F', pg_temp.k('user designer'));

CREATE TEMP TABLE param (name, value) AS VALUES
    ('Block temperature', '28.0'), ('Block temperature diff', '0.5'), ('Cycle time', '20'),
    ('Enzyme mix pulse time', '9.2'), ('Mixer speed', '55.0'), ('Mixer speed diff', '5.0'),
    ('Nucleotide pressure', '400'), ('Nucleotide pressure diff', '20'), ('Nucleotide prime time', '10.0'),
    ('Nucleotide priming pressure', '500'), ('Nucleotide priming pressure diff', '25'), ('Nucleotide pulse time', '7.5'),
    ('Reagent pressure', '600'), ('Reagent pressure diff', '30'), ('Reagent prime time', '20.0'),
    ('Reagent priming pressure', '700'), ('Reagent priming pressure diff', '35'), ('Reagent pulse time', '9.0');
INSERT INTO METHOD_PARAM SELECT pg_temp.k('param ' || name), name FROM param;
INSERT INTO METHOD_PARAM_VALUE SELECT pg_temp.k('method ' || m), pg_temp.k('param ' || name), value
    FROM param, unnest(ARRAY['SNP', 'SQA']) m;

INSERT INTO CASE_BOOK VALUES (pg_temp.k('cb SNP'), 'SNP', '30', NULL), (pg_temp.k('cb SQA'), 'SQA', '31', NULL),
    (pg_temp.k('cb 2011-05'), '2011-05', NULL, pg_temp.k('cb SNP')), (pg_temp.k('cb 2011-06'), '2011-06', NULL, pg_temp.k('cb SQA'));

SELECT pg_temp.entry('CpG_Promoter1', 'CpG', 'GTCGACTAGTCGTA', '2011-04-18 10:20', 'Promoter region, 2 CpG sites');
SELECT pg_temp.aoi('CpG_Promoter1', 'AGGTTTAGGGATTTGTTC/TGATTTAGTTC/TGTATTGGTAGTT', 15, 35);
SELECT pg_temp.entry('GT_SNP1', 'GT', 'GACTGTCA', '2011-04-19 14:05', 'C/T in exon 4');
SELECT pg_temp.aoi('GT_SNP1', 'TTGCAGATCAC/TGGTCATTGCA', 10, 18);
SELECT pg_temp.entry('AQ_SNP2', 'AQ', 'CTCAGTGA', '2011-04-19 15:40', 'A/G allele frequency in pools');
SELECT pg_temp.aoi('AQ_SNP2', 'GGATCCATCA/GTTGACCTAG', 8, 16);
SELECT pg_temp.entry('SQA_Seq1', 'SQA', repeat('TACG', 6), '2011-05-30 08:55', 'Clone check');
SELECT pg_temp.entry('Multiplex_1', 'SNP Multiplex', 'GACTGTCA', '2011-04-20 09:30', 'Two SNPs in one well');
SELECT pg_temp.aoi('Multiplex_1', 'CCTTGCAGATCAC/TGGTCATTG', 12, 20);
SELECT pg_temp.aoi('Multiplex_1', 'GATGC/AATCGTTA', 3, 11);

SELECT pg_temp.plate('CpG 2011-05-10', '2011-05', 'CpG', 'SNP', 4, '2011-05-10 09:12', 14,
    'Bisulfite batch 7', '4012345000101', 'PL-0101');
SELECT pg_temp.plate('GT 2011-05-11', '2011-05', 'GT', 'SNP', 4, '2011-05-11 13:30', 8, NULL, '4012345000102', 'PL-0102');
SELECT pg_temp.plate('GT 2011-05-13', '2011-05', 'GT', 'SNP', 2, '2011-05-13 08:00', 8, 'Aborted', '4012345000103', 'PL-0103');
UPDATE PLATE_RUN SET INTENSITY_TIMESTAMP_ARRAY = NULL WHERE ID = 'GT 2011-05-13';
SELECT pg_temp.plate('AQ 2011-05-12', 'SNP', 'AQ', 'SNP', 4, '2011-05-12 10:45', 8, 'Pools A and B', '4012345000104', 'PL-0104');
SELECT pg_temp.plate('SQA 2011-06-01', '2011-06', 'SQA', 'SQA', 4, '2011-06-01 11:00', 24, 'Clones 1 and 2', '4012345000105', 'PL-0105');
SELECT pg_temp.plate('SQA 2011/06/02', '2011-06', 'SQA', 'SQA', 4, '2011-06-02 09:30', 24, 'Clone 3', '4012345000106', 'PL-0106');

SELECT pg_temp.well('CpG 2011-05-10', 0, 'CpG_Promoter1', 'GTTC/TGATTTAGTTC/TGTA', 0.85, 'P-0012', 'Tumour tissue');
SELECT pg_temp.well('CpG 2011-05-10', 1, 'CpG_Promoter1', 'GTTC/TGATTTAGTTC/TGTA', 0.40, 'P-0013', NULL);
SELECT pg_temp.well('CpG 2011-05-10', 2, 'CpG_Promoter1', 'GTTC/TGATTTAGTTC/TGTA', 0.05, 'P-0014', 'Normal tissue');
SELECT pg_temp.well('GT 2011-05-11', 0, 'GT_SNP1', 'AC/TGGTCA', 1.0, 'S-1001', NULL);
SELECT pg_temp.well('GT 2011-05-11', 1, 'GT_SNP1', 'AC/TGGTCA', 0.5, 'S-1002', 'Repeat of S-0998');
SELECT pg_temp.well('GT 2011-05-11', 2, 'GT_SNP1', 'AC/TGGTCA', 0.0, 'S-1003', NULL);
SELECT pg_temp.well('GT 2011-05-11', 12, 'Multiplex_1', 'AC/TGGTCA', 0.5, 'S-1004', NULL);
SELECT pg_temp.well('AQ 2011-05-12', 5, 'AQ_SNP2', 'TCA/GTTGA', 0.30, 'Pool A', NULL);
SELECT pg_temp.well('AQ 2011-05-12', 17, 'AQ_SNP2', 'TCA/GTTGA', 0.75, 'Pool B', 'Diluted 1:2');
SELECT pg_temp.well('SQA 2011-06-01', 0, 'SQA_Seq1', 'GATTCAGGTACCTGAAGC', 1, 'Clone 1', NULL);
SELECT pg_temp.well('SQA 2011-06-01', 95, 'SQA_Seq1', 'CTGAATTCGGATCCAGT', 1, 'Clone 2', NULL);
SELECT pg_temp.well('SQA 2011/06/02', 0, 'SQA_Seq1', 'GATTCAGGTACCTGAAGC', 1, 'Clone 3', NULL);

INSERT INTO ANALYSIS_METHOD VALUES (pg_temp.k('method SQA_2.0'), 'SQA_2.0'), (pg_temp.k('method GT_1.0'), 'GT_1.0');
INSERT INTO ANALYSIS_RESULT VALUES
    (pg_temp.k('sample SQA 2011-06-010'), pg_temp.k('method SQA_2.0'), 0, '<SQAResult><Sequence>GATTCAGGTACC</Sequence></SQAResult>'),
    (pg_temp.k('sample SQA 2011-06-010'), pg_temp.k('method SQA_2.0'), 1, '<SQAResult><Sequence>GATTCAGGTACCTGAAGC</Sequence></SQAResult>'),
    (pg_temp.k('sample SQA 2011-06-0195'), pg_temp.k('method SQA_2.0'), 0, '<SQAResult><Sequence>CTGAATTCGGATCCAGT</Sequence></SQAResult>'),
    (pg_temp.k('sample GT 2011-05-111'), pg_temp.k('method GT_1.0'), 0, '<GTResult><Genotype>C/T</Genotype></GTResult>');
