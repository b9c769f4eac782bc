/*
 * Stands in for MatlabCalculateInDelFrequences.dll, the compiled MATLAB calculation of the allele
 * frequencies of an InDel (MATLAB Compiler Runtime), which cannot be had here. Built into
 * libMatlabCalculateInDelFrequences.so, which Mono loads for the DllImport of the AQ steps'
 * FrequencyCalculation NativeMethods.
 *
 * The theoretical alternatives are a matrix with one row per allele and one column per
 * dispensation (in bases), with the measured values and the scale factors (the signal of one
 * base) one per dispensation. The alleles of an InDel differ in length, so the scale is not free:
 * the frequencies f >= 0, summing to one, minimise |y - S T'f| with S the scale factors. They are
 * found by non-negative least squares (nnls.h) with the sum held at one by a heavily weighted
 * extra equation. The deviation is |y - S T'f| / |y|. Outputs: the frequencies (one per allele)
 * and the deviation. Returns a status scalar: 0 when done, 1 when the sizes do not fit or
 * nothing is fitted.
 */
#include "mxarray.h"
#include "nnls.h"

void MatlabCalculateInDelFrequencesInitialize(void) {}
void MatlabCalculateInDelFrequencesTerminate(void) {}

mxArray *mlfCalculateInDelFrequences(mxArray **alleleFrequencies, mxArray **deviation,
    const mxArray *theoreticalAlternatives, const mxArray *measuredValues, const mxArray *scaleFactors)
{
    size_t k = mxGetM(theoreticalAlternatives), n = mxGetN(theoreticalAlternatives);
    const double *t = mxGetPr(theoreticalAlternatives), *y = mxGetPr(measuredValues), *s = mxGetPr(scaleFactors);
    if (k == 0 || n == 0 || mxGetNumberOfElements(measuredValues) != n || mxGetNumberOfElements(scaleFactors) != n)
        return mxCreateDoubleScalar(1);

    /* [S T'; weight ... weight] f = [y; weight], the alleles as columns of n + 1 rows. */
    double *a = malloc((n + 1) * k * sizeof(double)), *b = malloc((n + 1) * sizeof(double));
    double weight = 0;
    for (size_t r = 0; r < k; r++)
        for (size_t j = 0; j < n; j++) {
            a[j + (n + 1) * r] = s[j] * t[r + j * k];
            weight = fmax(weight, fabs(a[j + (n + 1) * r]));
        }
    weight *= 1e3;
    for (size_t r = 0; r < k; r++)
        a[n + (n + 1) * r] = weight;
    memcpy(b, y, n * sizeof(double));
    b[n] = weight;

    double *f = malloc(k * sizeof(double)), sum = 0, residual = 0, measured = 0;
    int status = nnls(a, n + 1, k, b, f);
    for (size_t r = 0; r < k; r++)
        sum += f[r];
    int done = status == 0 && sum > 0 && weight > 0;
    if (done) {
        for (size_t j = 0; j < n; j++) {
            double fit = 0;
            for (size_t r = 0; r < k; r++)
                fit += a[j + (n + 1) * r] * f[r] / sum;
            residual += (y[j] - fit) * (y[j] - fit);
            measured += y[j] * y[j];
        }
        *alleleFrequencies = mxCreateDoubleMatrix(k, 1, 0);
        for (size_t r = 0; r < k; r++)
            mxGetPr(*alleleFrequencies)[r] = f[r] / sum;
        *deviation = mxCreateDoubleScalar(measured > 0 ? sqrt(residual / measured) : 0);
    }
    free(a);
    free(b);
    free(f);
    return mxCreateDoubleScalar(done ? 0 : 1);
}
