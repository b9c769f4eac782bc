/*
 * Stands in for MatlabCalculateAlleleFrequences.dll, the compiled MATLAB allele frequency
 * calculation (MATLAB Compiler Runtime), which cannot be had here. Built into
 * libMatlabCalculateAlleleFrequences.so, which Mono loads for the DllImport of the AQ steps'
 * FrequencyCalculation NativeMethods.
 *
 * The theoretical alternatives are a matrix with one row per allele and one column per
 * dispensation (in signal), the measured values one per dispensation. The weights w >= 0 of the
 * mix of alleles that best explains the measured values are found by non-negative least squares
 * (nnls.h); the scale of the mix is left free, so the frequencies are the weights over their sum
 * (they sum to one). The deviation is what the fit leaves relative to the measured values,
 * |y - T'w| / |y|. Outputs: the frequencies (one per allele) and the deviation.
 * Returns a status scalar: 0 when done, 1 when the sizes do not fit or nothing is fitted.
 */
#include "mxarray.h"
#include "nnls.h"

void MatlabCalculateAlleleFrequencesInitialize(void) {}
void MatlabCalculateAlleleFrequencesTerminate(void) {}

mxArray *mlfCalculateAlleleFrequences(mxArray **alleleFrequencies, mxArray **deviation,
    const mxArray *theoreticalAlternatives, const mxArray *measuredValues)
{
    size_t k = mxGetM(theoreticalAlternatives), n = mxGetN(theoreticalAlternatives);
    const double *t = mxGetPr(theoreticalAlternatives), *y = mxGetPr(measuredValues);
    if (k == 0 || n == 0 || mxGetNumberOfElements(measuredValues) != n)
        return mxCreateDoubleScalar(1);

    /* The alleles as columns: a[j + n * r] is allele r at dispensation j. */
    double *a = malloc(n * k * sizeof(double)), *w = malloc(k * sizeof(double));
    for (size_t r = 0; r < k; r++)
        for (size_t j = 0; j < n; j++)
            a[j + n * r] = t[r + j * k];
    double sum = 0, residual = 0, measured = 0;
    int status = nnls(a, n, k, y, w);
    for (size_t r = 0; r < k; r++)
        sum += w[r];
    int done = status == 0 && sum > 0;
    if (done) {
        for (size_t j = 0; j < n; j++) {
            double fit = 0;
            for (size_t r = 0; r < k; r++)
                fit += a[j + n * r] * w[r];
            residual += (y[j] - fit) * (y[j] - fit);
            measured += y[j] * y[j];
        }
        *alleleFrequencies = mxCreateDoubleMatrix(k, 1, 0);
        for (size_t r = 0; r < k; r++)
            mxGetPr(*alleleFrequencies)[r] = w[r] / sum;
        *deviation = mxCreateDoubleScalar(sqrt(residual / measured));
    }
    free(a);
    free(w);
    return mxCreateDoubleScalar(done ? 0 : 1);
}
