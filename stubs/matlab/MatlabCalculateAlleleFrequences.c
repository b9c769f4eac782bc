/*
 * Stands in for MatlabCalculateAlleleFrequences.dll, the compiled MATLAB allele frequency
 * calculation (MATLAB Compiler Runtime), which cannot be had here. Built into
 * libMatlabCalculateAlleleFrequences.so, which Mono loads for the DllImport of 005's
 * FrequencyCalculation NativeMethods.
 *
 * The theoretical alternatives are a matrix with one row per allele and one column per
 * dispensation, the measured values one per dispensation. The frequencies are the least squares
 * fit of the measured values by the rows (the normal equations, solved by Gaussian elimination
 * with partial pivoting); the deviation is the RMS of what the fit leaves.
 * Returns a status scalar: 0 when done, 1 when the sizes do not fit or the rows are linearly
 * dependent.
 */
#include <math.h>
#include <stdlib.h>
#include "mxarray.h"

void MatlabCalculateAlleleFrequencesInitialize(void) {}
void MatlabCalculateAlleleFrequencesTerminate(void) {}

mxArray *mlfCalculateAlleleFrequences(mxArray **alleleFrequencies, mxArray **deviation,
    const mxArray *theoreticalAlternatives, const mxArray *measuredValues)
{
    size_t k = mxGetM(theoreticalAlternatives), n = mxGetN(theoreticalAlternatives);
    const double *t = mxGetPr(theoreticalAlternatives), *y = mxGetPr(measuredValues);
    if (k == 0 || mxGetNumberOfElements(measuredValues) != n)
        return mxCreateDoubleScalar(1);

    /* The normal equations (T T') f = T y as an augmented k x (k + 1) matrix, row by row. */
    double *e = calloc(k * (k + 1), sizeof(double));
    for (size_t r = 0; r < k; r++) {
        for (size_t s = 0; s < k; s++)
            for (size_t j = 0; j < n; j++)
                e[r * (k + 1) + s] += t[r + j * k] * t[s + j * k];
        for (size_t j = 0; j < n; j++)
            e[r * (k + 1) + k] += t[r + j * k] * y[j];
    }
    for (size_t p = 0; p < k; p++) {
        size_t best = p;
        for (size_t r = p + 1; r < k; r++)
            if (fabs(e[r * (k + 1) + p]) > fabs(e[best * (k + 1) + p]))
                best = r;
        if (fabs(e[best * (k + 1) + p]) < 1e-12) {
            free(e);
            return mxCreateDoubleScalar(1);
        }
        for (size_t s = 0; s <= k; s++) {
            double swap = e[p * (k + 1) + s];
            e[p * (k + 1) + s] = e[best * (k + 1) + s];
            e[best * (k + 1) + s] = swap;
        }
        for (size_t r = 0; r < k; r++) {
            if (r == p)
                continue;
            double factor = e[r * (k + 1) + p] / e[p * (k + 1) + p];
            for (size_t s = p; s <= k; s++)
                e[r * (k + 1) + s] -= factor * e[p * (k + 1) + s];
        }
    }

    mxArray *frequencies = mxCreateDoubleMatrix(k, 1, 0);
    double *f = mxGetPr(frequencies);
    for (size_t r = 0; r < k; r++)
        f[r] = e[r * (k + 1) + k] / e[r * (k + 1) + r];
    double sum = 0;
    for (size_t j = 0; j < n; j++) {
        double fit = 0;
        for (size_t r = 0; r < k; r++)
            fit += f[r] * t[r + j * k];
        sum += (y[j] - fit) * (y[j] - fit);
    }
    free(e);
    *alleleFrequencies = frequencies;
    *deviation = mxCreateDoubleScalar(n > 0 ? sqrt(sum / n) : 0);
    return mxCreateDoubleScalar(0);
}
