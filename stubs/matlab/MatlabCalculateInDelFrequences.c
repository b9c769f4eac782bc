/*
 * Stands in for MatlabCalculateInDelFrequences.dll, the compiled MATLAB calculation of the allele
 * frequencies of an InDel (MATLAB Compiler Runtime), which cannot be had here. Built into
 * libMatlabCalculateInDelFrequences.so, which Mono loads for the DllImport of 005's
 * FrequencyCalculation NativeMethods.
 *
 * Input: the theoretical alternatives of a region, an m x n array (a column of m peaks, in
 * bases, per alternative), the m measured peaks and the m scale factors (the signal of one base
 * at each dispensation). The alleles of an InDel differ in length, so the scale is not free:
 * the frequencies f >= 0, summing to one, minimise |y - S A f| with S = diag(scale factors).
 * They are found by non-negative least squares with the sum held at one by a heavily weighted
 * extra row. The deviation is |y - S A f| / |y|. Outputs: the n frequencies (1 x n) and the
 * deviation. Returns a status scalar: 0 when done, 1 when the inputs do not fit together or
 * leave nothing to fit.
 */
#include "mxarray.h"
#include "nnls.h"

void MatlabCalculateInDelFrequencesInitialize(void) {}
void MatlabCalculateInDelFrequencesTerminate(void) {}

mxArray *mlfCalculateInDelFrequences(mxArray **alleleFrequencies, mxArray **deviation,
    const mxArray *theoreticalAlternatives, const mxArray *measuredValues, const mxArray *scaleFactors)
{
    size_t m = mxGetM(theoreticalAlternatives), n = mxGetN(theoreticalAlternatives);
    const double *a = mxGetPr(theoreticalAlternatives), *y = mxGetPr(measuredValues), *s = mxGetPr(scaleFactors);
    if (n == 0 || m == 0 || mxGetNumberOfElements(measuredValues) != m || mxGetNumberOfElements(scaleFactors) != m)
        return mxCreateDoubleScalar(1);

    /* [S A; weight ... weight] f = [y; weight] */
    double *scaled = malloc((m + 1) * n * sizeof(double)), *target = malloc((m + 1) * sizeof(double));
    double weight = 0;
    for (size_t j = 0; j < n; j++)
        for (size_t i = 0; i < m; i++) {
            scaled[i + (m + 1) * j] = s[i] * a[i + m * j];
            weight = fmax(weight, fabs(scaled[i + (m + 1) * j]));
        }
    weight *= 1e3;
    for (size_t j = 0; j < n; j++)
        scaled[m + (m + 1) * j] = weight;
    memcpy(target, y, m * sizeof(double));
    target[m] = weight;

    double *f = malloc(n * sizeof(double)), sum = 0, residual = 0, measured = 0;
    int status = nnls(scaled, m + 1, n, target, f);
    for (size_t j = 0; j < n; j++)
        sum += f[j];
    if (status == 0 && sum > 0 && weight > 0) {
        for (size_t i = 0; i < m; i++) {
            double fit = 0;
            for (size_t j = 0; j < n; j++)
                fit += scaled[i + (m + 1) * j] * f[j] / sum;
            residual += (y[i] - fit) * (y[i] - fit);
            measured += y[i] * y[i];
        }
        *alleleFrequencies = mxCreateDoubleMatrix(1, n, 0);
        for (size_t j = 0; j < n; j++)
            mxGetPr(*alleleFrequencies)[j] = f[j] / sum;
        *deviation = mxCreateDoubleScalar(measured > 0 ? sqrt(residual / measured) : 0);
    }
    int done = status == 0 && sum > 0 && weight > 0;
    free(scaled);
    free(target);
    free(f);
    return mxCreateDoubleScalar(done ? 0 : 1);
}
