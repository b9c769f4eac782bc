-- Stands in for the Oracle run database that the exporter reads through System.Data.OracleClient:
-- the tables and columns its queries read, in PostgreSQL. RAW(16) keys are bytea, binary arrays
-- (little-endian int32 timestamps and dispensation moments, float32 intensities) are bytea.
-- Loaded by setup.sh.

-- Oracle's RAWTOHEX: the bytes of a RAW value as upper-case hex text.
CREATE FUNCTION RAWTOHEX(bytea) RETURNS text LANGUAGE sql IMMUTABLE STRICT
    AS $$ SELECT upper(encode($1, 'hex')) $$;

-- Folders; the SNP root has DESCRIPTION '30', the SQA root '31'.
CREATE TABLE CASE_BOOK (
    CASE_BOOK_ID bytea PRIMARY KEY,
    NAME varchar NOT NULL,
    DESCRIPTION varchar,
    PARENT bytea REFERENCES CASE_BOOK);

-- Quoted: SYSTEM_USER is a reserved word from PostgreSQL 16 on.
CREATE TABLE "system_user" (
    SYSTEM_USER_ID bytea PRIMARY KEY,
    ID varchar NOT NULL);

CREATE TABLE PLATE_RUN_TYPE (
    PLATE_RUN_TYPE_ID bytea PRIMARY KEY,
    DESCRIPTION varchar NOT NULL);

CREATE TABLE RUN_KIT (
    RUN_KIT_ID bytea PRIMARY KEY,
    ID varchar NOT NULL);

CREATE TABLE INSTRUMENT (
    INSTRUMENT_ID bytea PRIMARY KEY,
    ID varchar NOT NULL,
    NAME varchar,
    URL varchar);

CREATE TABLE PLATE (
    PLATE_ID bytea PRIMARY KEY,
    ID varchar NOT NULL);

-- ES_FLAG 'T' or 'F'.
CREATE TABLE INSTRUMENT_METHOD (
    INSTRUMENT_METHOD_ID bytea PRIMARY KEY,
    NAME varchar NOT NULL,
    ES_FLAG varchar(1) NOT NULL,
    CREATED_BY bytea NOT NULL REFERENCES "system_user");

CREATE TABLE METHOD_PARAM (
    METHOD_PARAM_ID bytea PRIMARY KEY,
    ID varchar NOT NULL);

CREATE TABLE METHOD_PARAM_VALUE (
    INSTRUMENT_METHOD_ID bytea REFERENCES INSTRUMENT_METHOD,
    METHOD_PARAM_ID bytea REFERENCES METHOD_PARAM,
    VALUE varchar NOT NULL,
    PRIMARY KEY (INSTRUMENT_METHOD_ID, METHOD_PARAM_ID));

-- ID is the run's name; STATUS_TEMP 4 marks an analysed run; INTENSITY_TIMESTAMP_ARRAY holds the
-- plate's sample times (int32 LE, ms), shared by all its wells.
CREATE TABLE PLATE_RUN (
    PLATE_RUN_ID bytea PRIMARY KEY,
    ID varchar NOT NULL UNIQUE,
    CASE_BOOK_ID bytea NOT NULL REFERENCES CASE_BOOK,
    PLATE_RUN_TYPE_ID bytea REFERENCES PLATE_RUN_TYPE,
    INSTRUMENT_METHOD_ID bytea REFERENCES INSTRUMENT_METHOD,
    RUN_KIT_ID bytea REFERENCES RUN_KIT,
    INSTRUMENT_ID bytea REFERENCES INSTRUMENT,
    PLATE_ID bytea REFERENCES PLATE,
    CREATOR bytea REFERENCES "system_user",
    STATUS_TEMP integer NOT NULL,
    CREATED_TIME timestamp,
    START_TIME timestamp,
    STOP_TIME timestamp,
    COMMENT_TEXT varchar,
    BARCODE varchar,
    INTENSITY_TIMESTAMP_ARRAY bytea);

-- SEQ: a dispensation order or a template sequence.
CREATE TABLE SEQUENCE (
    SEQUENCE_ID bytea PRIMARY KEY,
    SEQ varchar NOT NULL);

CREATE TABLE DISPENSATION_ORDER (
    DISPENSATION_ORDER_ID bytea PRIMARY KEY,
    SEQUENCE_ID bytea NOT NULL REFERENCES SEQUENCE);

CREATE TABLE TEMPLATE (
    TEMPLATE_ID bytea PRIMARY KEY,
    SEQUENCE_ID bytea NOT NULL REFERENCES SEQUENCE);

-- The sequence to analyse: characters LOW_INDEX to HIGH_INDEX (from 1) of a template.
CREATE TABLE AREA_OF_INTEREST (
    AREA_OF_INTEREST_ID bytea PRIMARY KEY,
    PYRO_ITEM_ID bytea NOT NULL REFERENCES TEMPLATE,
    LOW_INDEX integer NOT NULL,
    HIGH_INDEX integer NOT NULL);

-- An assay: ID is its name, DISPENSATION_ORDER_ID its assay setup's dispensation order.
CREATE TABLE ENTRY (
    ENTRY_ID bytea PRIMARY KEY,
    ID varchar NOT NULL,
    CREATED_DATE timestamp,
    COMMENT_TEXT varchar,
    CREATED_BY bytea NOT NULL REFERENCES "system_user",
    PLATE_RUN_TYPE_ID bytea NOT NULL REFERENCES PLATE_RUN_TYPE,
    DISPENSATION_ORDER_ID bytea NOT NULL REFERENCES DISPENSATION_ORDER);

CREATE TABLE ENTRY_S2A (
    ENTRY_ID bytea REFERENCES ENTRY,
    AREA_OF_INTEREST_ID bytea REFERENCES AREA_OF_INTEREST,
    PRIMARY KEY (ENTRY_ID, AREA_OF_INTEREST_ID));

-- One well's reading: float32 LE intensities, one per plate timestamp; int32 LE dispensation moments (ms),
-- one per character of the pyrogram's dispensation order.
CREATE TABLE PYROGRAM (
    PYROGRAM_ID bytea PRIMARY KEY,
    DISPENSATION_ORDER_ID bytea NOT NULL REFERENCES DISPENSATION_ORDER,
    INTENSITY_ARRAY bytea,
    DISPENSATION_MOMENTS bytea);

-- WELL: 0 to 95, row by row.
CREATE TABLE SAMPLE_RUN (
    SAMPLE_RUN_ID bytea PRIMARY KEY,
    PLATE_RUN_ID bytea NOT NULL REFERENCES PLATE_RUN,
    PYROGRAM_ID bytea REFERENCES PYROGRAM,
    ENTRY_ID bytea REFERENCES ENTRY,
    WELL integer NOT NULL,
    COMMENT_TEXT varchar,
    SAMPLE_TEXT varchar,
    UNIQUE (PLATE_RUN_ID, WELL));

CREATE TABLE ANALYSIS_METHOD (
    ANALYSIS_METHOD_ID bytea PRIMARY KEY,
    ID varchar NOT NULL);

CREATE TABLE ANALYSIS_RESULT (
    SAMPLE_RUN_ID bytea REFERENCES SAMPLE_RUN,
    ANALYSIS_METHOD_ID bytea REFERENCES ANALYSIS_METHOD,
    IDX integer NOT NULL,
    OUT_XML text,
    PRIMARY KEY (SAMPLE_RUN_ID, IDX));
