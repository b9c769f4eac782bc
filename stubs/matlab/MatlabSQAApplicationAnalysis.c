/*
 * Stands in for MatlabSQAApplicationAnalysis.dll, the compiled MATLAB SQA base calling (MATLAB
 * Compiler Runtime), which cannot be had here. Built into libMatlabSQAApplicationAnalysis.so,
 * which Mono loads for the DllImport of SQACompensateAndClassifyAnalysis.
 *
 * It calls the bases of each nucleotide dispensation (the reagents E and S of the dispensation
 * order are skipped) from the adjusted signal values (A peaks reduced):
 *  - levels: L(0) = 0 and L(m) = Levels[m - 1], the signal expected of m bases relative to one
 *    base, continued past the last level by its last step up to MaxPeakMult bases; a value is
 *    classified as the number of bases of the nearest level;
 *  - the signal of one base at the start: the median of the real peaks among the first
 *    NrOfDispsFirstInterval dispensations, or, when dispensations are known (>= 0), the median of
 *    signal / L(known) over those with bases; without any, nothing is called (all 0);
 *  - drop-off: the signal of one base along the read is a line fitted to signal / L(m) of the
 *    called peaks against their dispensation index (Theil-Sen: the median of the slopes between
 *    every two peaks, then the median offset), and each value is classified by that line at its
 *    own dispensation (classification and fit are repeated three times); NormAmp is the line at
 *    the first dispensation;
 *  - normalised values: signal / NormAmp; compensated values: signal / the signal of one base
 *    there, then shift compensated: with MinusShiftCompLevel > 0 a value at the next dispensation
 *    of the same nucleotide after a homopolymer of at least that many bases (a lagging strand) is
 *    moved back to the homopolymer; with PlusShiftCompLevel > 0 a value at a dispensation without
 *    bases before a peak of at most that many bases of the same nucleotide (a strand ahead) is
 *    moved on to that peak; only values of no bases below ShiftPercentage of the peak (and, for
 *    a minus shift, below MinusShiftRluLimit in signal) are moved; then classified again;
 *  - deviation: (compensated - L(m)) over the distance from L(m) to the next level that way; QNorm
 *    the RMS deviation of the peaks; QKnownBases the known dispensations classified as known;
 *  - drop-off functions, 2 x dispensations: row 1 the measured signal of one base at each peak
 *    relative to NormAmp (0 without bases), row 2 the fitted drop-off (the same, everywhere).
 * OnePeakLimit, WindowStep, HighPeakFactor, GroupingWindowSize and the reagent peak height are not used.
 * Returns a status scalar: 0 when done, 1 when the inputs do not fit together.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "mxarray.h"

void MatlabSQAApplicationAnalysisInitialize(void) {}
void MatlabSQAApplicationAnalysisTerminate(void) {}

static const double *lv;
static size_t nl;
static long maxMult;

static double level(long m)
{
    if (m <= 0 || nl == 0)
        return m <= 0 ? 0 : (double)m;
    if ((size_t)m <= nl)
        return lv[m - 1];
    double step = nl > 1 ? lv[nl - 1] - lv[nl - 2] : lv[0];
    return lv[nl - 1] + (m - (long)nl) * step;
}

static long classify(double value)
{
    long best = 0;
    for (long m = 1; m <= maxMult; m++)
        if (fabs(value - level(m)) < fabs(value - level(best)))
            best = m;
    return best;
}

static int compare(const void *a, const void *b)
{
    double x = *(const double *)a, y = *(const double *)b;
    return x < y ? -1 : x > y;
}

/* The median of count values (sorted in place); 0 for none. */
static double median(double *values, size_t count)
{
    if (count == 0)
        return 0;
    qsort(values, count, sizeof(double), compare);
    return count % 2 ? values[count / 2] : (values[count / 2 - 1] + values[count / 2]) / 2;
}

static mxArray *column(const double *values, size_t count)
{
    mxArray *array = mxCreateDoubleMatrix(count, 1, 0);
    if (count > 0)
        memcpy(mxGetPr(array), values, count * sizeof(double));
    return array;
}

/* The next dispensation after i of the same nucleotide, or -1. */
static long next(const char *nuc, size_t n, size_t i)
{
    for (size_t j = i + 1; j < n; j++)
        if (nuc[j] == nuc[i])
            return (long)j;
    return -1;
}

mxArray *mlfSQAApplicationAnalysis(mxArray **classified, mxArray **compensatedData,
    mxArray **normSignalValues, mxArray **dropOffFunctions, mxArray **qNorm, mxArray **normAmp,
    mxArray **qKnownBases, mxArray **classificationDeviations, const mxArray *dispOrder,
    const mxArray *signalValues, const mxArray *adjustedSignalValues, const mxArray *realPeaks,
    const mxArray *reagentPeakHeight, const mxArray *knownDispensations,
    const mxArray *plusShiftCompLevel, const mxArray *minusShiftCompLevel,
    const mxArray *onePeakLimit, const mxArray *windowStep, const mxArray *highPeakFactor,
    const mxArray *windowSize, const mxArray *maxPeakMult, const mxArray *nrOfDispsFirstInterval,
    const mxArray *shiftPercentage, const mxArray *minusShiftRluLimit, const mxArray *levels)
{
    size_t n = mxGetNumberOfElements(signalValues);
    char *order = mxArrayToString(dispOrder);
    char *nuc = malloc(order != NULL ? strlen(order) + 1 : 1);
    size_t nn = 0;
    for (size_t i = 0; order != NULL && order[i] != 0; i++)
        if (order[i] != 'E' && order[i] != 'S')
            nuc[nn++] = order[i];
    int noOrder = order == NULL;
    mxFree(order);
    if (noOrder || nn != n || mxGetNumberOfElements(adjustedSignalValues) != n
        || mxGetNumberOfElements(realPeaks) != n || mxGetNumberOfElements(knownDispensations) != n) {
        free(nuc);
        return mxCreateDoubleScalar(1);
    }

    const double *a = mxGetPr(adjustedSignalValues), *real = mxGetPr(realPeaks);
    const double *known = mxGetPr(knownDispensations);
    lv = mxGetPr(levels);
    nl = mxGetNumberOfElements(levels);
    maxMult = (long)mxGetScalar(maxPeakMult);
    long plusLevel = (long)mxGetScalar(plusShiftCompLevel), minusLevel = (long)mxGetScalar(minusShiftCompLevel);
    long first = (long)mxGetScalar(nrOfDispsFirstInterval);
    double shift = mxGetScalar(shiftPercentage), minusRlu = mxGetScalar(minusShiftRluLimit);

    size_t size = n > 0 ? n : 1;
    double *amp = calloc(size, sizeof(double)), *c = calloc(size, sizeof(double));
    double *norm = calloc(size, sizeof(double)), *dev = calloc(size, sizeof(double));
    double *cls = calloc(size, sizeof(double)), *values = calloc(size, sizeof(double));
    double *px = calloc(size, sizeof(double)), *py = calloc(size, sizeof(double));
    long *m = calloc(size, sizeof(long));

    /* The signal of one base at the start. */
    size_t count = 0;
    int anyKnown = 0;
    for (size_t i = 0; i < n; i++)
        if (known[i] > 0) {
            values[count++] = a[i] / level((long)known[i]);
            anyKnown = 1;
        }
    for (size_t i = 0; !anyKnown && i < n && (long)i < first; i++)
        if (real[i] != 0)
            values[count++] = a[i];
    double start = median(values, count);
    if (!(start > 0))
        start = 0;
    for (size_t i = 0; i < n; i++)
        amp[i] = start;

    /* Classification and drop-off: the line y0 + slope * i through y = signal / L(m) of the called
       peaks at their dispensations i (Theil-Sen: the median of the slopes between every two peaks,
       then the median of y - slope * i), which a few peaks called too low or too high do not tilt. */
    for (int pass = 0; start > 0 && pass < 3; pass++) {
        size_t np = 0;
        for (size_t i = 0; i < n; i++) {
            m[i] = classify(a[i] / amp[i]);
            if (m[i] > 0) {
                px[np] = (double)i;
                py[np++] = a[i] / level(m[i]);
            }
        }
        if (np == 0)
            break;
        double *slopes = malloc((np * (np - 1) / 2 + 1) * sizeof(double));
        count = 0;
        for (size_t j = 0; j < np; j++)
            for (size_t k = j + 1; k < np; k++)
                slopes[count++] = (py[k] - py[j]) / (px[k] - px[j]);
        double slope = median(slopes, count);
        free(slopes);
        for (size_t j = 0; j < np; j++)
            values[j] = py[j] - slope * px[j];
        double y0 = median(values, np);
        for (size_t i = 0; i < n; i++) {
            double fitted = y0 + slope * i;
            amp[i] = fitted > 0 ? fitted : amp[i];
        }
    }
    double one = n > 0 ? amp[0] : 0;

    for (size_t i = 0; i < n; i++) {
        norm[i] = one > 0 ? a[i] / one : 0;
        c[i] = amp[i] > 0 ? a[i] / amp[i] : 0;
        m[i] = classify(c[i]);
    }

    /* Shift compensation. */
    for (size_t i = 0; minusLevel > 0 && i < n; i++) {
        long j = m[i] >= minusLevel ? next(nuc, n, i) : -1;
        if (j >= 0 && m[j] == 0 && c[j] > 0 && c[j] < shift * c[i] && c[j] * amp[j] <= minusRlu) {
            c[i] += c[j];
            c[j] = 0;
        }
    }
    for (size_t i = 0; plusLevel > 0 && i < n; i++) {
        long k = m[i] == 0 && c[i] > 0 ? next(nuc, n, i) : -1;
        if (k >= 0 && m[k] >= 1 && m[k] <= plusLevel && c[i] < shift * c[k]) {
            c[k] += c[i];
            c[i] = 0;
        }
    }

    double sum = 0;
    long np = 0, agree = 0;
    mxArray *drop = mxCreateDoubleMatrix(2, n, 0);
    double *d = mxGetPr(drop);
    for (size_t i = 0; i < n; i++) {
        m[i] = classify(c[i]);
        cls[i] = (double)m[i];
        double l = level(m[i]);
        double gap = c[i] >= l ? level(m[i] + 1) - l : (m[i] > 0 ? l - level(m[i] - 1) : level(1));
        dev[i] = gap > 0 ? (c[i] - l) / gap : 0;
        if (m[i] > 0) {
            sum += dev[i] * dev[i];
            np++;
        }
        if (known[i] >= 0 && m[i] == (long)known[i])
            agree++;
        d[2 * i] = m[i] > 0 && one > 0 ? a[i] / l / one : 0;
        d[2 * i + 1] = one > 0 ? amp[i] / one : 0;
    }

    *classified = column(cls, n);
    *compensatedData = column(c, n);
    *normSignalValues = column(norm, n);
    *dropOffFunctions = drop;
    *qNorm = mxCreateDoubleScalar(np > 0 ? sqrt(sum / np) : 0);
    *normAmp = mxCreateDoubleScalar(one);
    *qKnownBases = mxCreateDoubleScalar((double)agree);
    *classificationDeviations = column(dev, n);

    free(amp); free(c); free(norm); free(dev); free(cls); free(values); free(m); free(px); free(py);
    free(nuc);
    return mxCreateDoubleScalar(0);
}
