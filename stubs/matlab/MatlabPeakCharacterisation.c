/*
 * Stands in for MatlabPeakCharacterisation.dll, the compiled MATLAB peak characterisation
 * (MATLAB Compiler Runtime), which cannot be had here. Built into
 * libMatlabPeakCharacterisation.so, which Mono loads for the DllImport of PeakCharacterisation's NativeMethods.
 *
 * For each dispensation, over its interval of the baseline-free trace (from its measurement
 * index to the next dispensation's, the last one to the end of the trace):
 *  - height: the highest value within IntegrationInterval measurements of the dispensation;
 *  - modified height: the height above the trace just before the dispensation (at least 0);
 *  - the peak spans the measurements around the top that stay above EndFactor * height;
 *    its width is the number of measurements it spans (the unit of IntegrationInterval and of the
 *    peak width limits), its area the trapezoid integral over its time;
 *  - signal to noise: height / noise; a peak is real when that reaches NoiseLimit.
 * Outputs "InclES" have one value per dispensation, the others leave out the reagents E and S.
 * The reagent peak height is the height of the S dispensation (NaN without one); the real peak
 * level is NoiseLimit * noise. Dispensation indexes are 0-based measurement indexes.
 * Returns a status scalar: 0 when done, 1 when the inputs do not fit together.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "mxarray.h"

void MatlabPeakCharacterisationInitialize(void) {}
void MatlabPeakCharacterisationTerminate(void) {}

static mxArray *column(const double *values, size_t count)
{
    mxArray *array = mxCreateDoubleMatrix(count, 1, 0);
    if (count > 0)
        memcpy(mxGetPr(array), values, count * sizeof(double));
    return array;
}

/* The values of dispensations that are not reagents. */
static mxArray *nucleotides(const double *values, const char *order, size_t count)
{
    double *kept = malloc((count > 0 ? count : 1) * sizeof(double));
    size_t n = 0;
    for (size_t i = 0; i < count; i++)
        if (order[i] != 'E' && order[i] != 'S')
            kept[n++] = values[i];
    mxArray *array = column(kept, n);
    free(kept);
    return array;
}

mxArray *mlfPeakCharacterisation(mxArray **signalInclES, mxArray **signal, mxArray **modified,
    mxArray **intervalMaxInclES, mxArray **intervalMax, mxArray **widthsInclES, mxArray **widths,
    mxArray **areasInclES, mxArray **areas, mxArray **snInclES, mxArray **sn,
    mxArray **realInclES, mxArray **real, mxArray **reagentHeight, mxArray **realPeakLevel,
    const mxArray *filteredIntensities, const mxArray *timeStamps, const mxArray *dispIndexes,
    const mxArray *dispOrder, const mxArray *noiseValue, const mxArray *integrationInterval,
    const mxArray *endFactor, const mxArray *noiseLimit)
{
    const double *f = mxGetPr(filteredIntensities);
    const double *t = mxGetPr(timeStamps);
    const double *index = mxGetPr(dispIndexes);
    size_t n = mxGetNumberOfElements(filteredIntensities);
    size_t nd = mxGetNumberOfElements(dispIndexes);
    char *order = mxArrayToString(dispOrder);
    double noise = mxGetScalar(noiseValue), limit = mxGetScalar(noiseLimit);
    double end = mxGetScalar(endFactor);
    long window = (long)mxGetScalar(integrationInterval);

    if (order == NULL || strlen(order) != nd || mxGetNumberOfElements(timeStamps) != n) {
        mxFree(order);
        return mxCreateDoubleScalar(1);
    }

    double *v[7];   /* height, modified, interval maximum, width, area, signal to noise, real */
    for (int k = 0; k < 7; k++)
        v[k] = calloc(nd > 0 ? nd : 1, sizeof(double));
    double reagent = NAN;

    for (size_t i = 0; i < nd; i++) {
        long a = (long)index[i], b = i + 1 < nd ? (long)index[i + 1] : (long)n;
        if (a < 0) a = 0;
        if (a > (long)n) a = (long)n;
        if (b > (long)n) b = (long)n;
        if (b < a) b = a;
        long w = a + window < b ? a + window : b;
        double height = 0, top = -INFINITY;
        long p = a;
        for (long k = a; k < w; k++)
            if (f[k] > top) { top = f[k]; p = k; }
        if (w > a) height = top;
        double intervalTop = a < b ? f[a] : 0;
        for (long k = a; k < b; k++)
            if (f[k] > intervalTop) intervalTop = f[k];
        double before = a > 0 ? f[a - 1] : 0;
        double width = 0, area = 0;
        if (height > 0) {
            long left = p, right = p;
            while (left > a && f[left - 1] > end * height) left--;
            while (right < b - 1 && f[right + 1] > end * height) right++;
            width = right - left;
            for (long k = left; k < right; k++)
                area += (f[k] + f[k + 1]) / 2 * (t[k + 1] - t[k]);
        }
        double ratio = noise > 0 ? height / noise : (height > 0 ? INFINITY : 0);
        v[0][i] = height;
        v[1][i] = fmax(0, height - fmax(0, before));
        v[2][i] = intervalTop;
        v[3][i] = width;
        v[4][i] = area;
        v[5][i] = ratio;
        v[6][i] = ratio >= limit ? 1 : 0;
        if (order[i] == 'S' && isnan(reagent))
            reagent = height;
    }

    *signalInclES = column(v[0], nd);
    *signal = nucleotides(v[0], order, nd);
    *modified = nucleotides(v[1], order, nd);
    *intervalMaxInclES = column(v[2], nd);
    *intervalMax = nucleotides(v[2], order, nd);
    *widthsInclES = column(v[3], nd);
    *widths = nucleotides(v[3], order, nd);
    *areasInclES = column(v[4], nd);
    *areas = nucleotides(v[4], order, nd);
    *snInclES = column(v[5], nd);
    *sn = nucleotides(v[5], order, nd);
    *realInclES = column(v[6], nd);
    *real = nucleotides(v[6], order, nd);
    *reagentHeight = mxCreateDoubleScalar(reagent);
    *realPeakLevel = mxCreateDoubleScalar(limit * noise);

    for (int k = 0; k < 7; k++)
        free(v[k]);
    mxFree(order);
    return mxCreateDoubleScalar(0);
}
