/*
 * Stands in for MatlabCalculateAlleleFrequences.dll, the compiled MATLAB calculation of allele
 * frequencies (MATLAB Compiler Runtime), which cannot be had here. Built into
 * libMatlabCalculateAlleleFrequences.so, which Mono loads for the DllImport of 005's
 * FrequencyCalculation NativeMethods.
 *
 * Input: the theoretical alternatives of a region, an m x n array (a column of m peaks, in
 * signal, per alternative) and the m measured peaks. The weights w >= 0 of the mix of
 * alternatives that best explains the measured peaks are found by non-negative least squares;
 * the scale of the mix is left free, so the frequencies are the weights over their sum (they
 * sum to one). The deviation is the residual of the fit relative to the measured peaks,
 * |y - A w| / |y|. Outputs: the n frequencies (1 x n) and the deviation. Returns a status
 * scalar: 0 when done, 1 when the inputs do not fit together or leave nothing to fit.
 */
#include "mxarray.h"
#include "nnls.h"

void MatlabCalculateAlleleFrequencesInitialize(void) {}
void MatlabCalculateAlleleFrequencesTerminate(void) {}

mxArray *mlfCalculateAlleleFrequences(mxArray **alleleFrequencies, mxArray **deviation,
    const mxArray *theoreticalAlternatives, const mxArray *measuredValues)
{
    size_t m = mxGetM(theoreticalAlternatives), n = mxGetN(theoreticalAlternatives);
    const double *a = mxGetPr(theoreticalAlternatives), *y = mxGetPr(measuredValues);
    if (n == 0 || m == 0 || mxGetNumberOfElements(measuredValues) != m)
        return mxCreateDoubleScalar(1);

    double *w = malloc(n * sizeof(double)), sum = 0, residual = 0, measured = 0;
    int status = nnls(a, m, n, y, w);
    for (size_t j = 0; j < n; j++)
        sum += w[j];
    if (status == 0 && sum > 0) {
        for (size_t i = 0; i < m; i++) {
            double fit = 0;
            for (size_t j = 0; j < n; j++)
                fit += a[i + m * j] * w[j];
            residual += (y[i] - fit) * (y[i] - fit);
            measured += y[i] * y[i];
        }
        *alleleFrequencies = mxCreateDoubleMatrix(1, n, 0);
        for (size_t j = 0; j < n; j++)
            mxGetPr(*alleleFrequencies)[j] = w[j] / sum;
        *deviation = mxCreateDoubleScalar(sqrt(residual / measured));
    }
    free(w);
    return mxCreateDoubleScalar(status == 0 && sum > 0 ? 0 : 1);
}
