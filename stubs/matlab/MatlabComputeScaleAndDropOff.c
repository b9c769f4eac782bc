/*
 * Stands in for MatlabComputeScaleAndDropOff.dll, the compiled MATLAB fit of template scale and
 * signal drop-off (MATLAB Compiler Runtime), which cannot be had here. Built into
 * libMatlabComputeScaleAndDropOff.so, which Mono loads for the DllImport of ComputeScaleAndDropOff's NativeMethods.
 *
 * The points of the fit are the scale peaks (expected height t, measured height y, at the
 * dispensation of the k-th 1 in usedAsScalePeaks) and the constant-sum regions (expected and
 * measured peak sums at their mid positions); a point measured below the real peak level is
 * left out. The model is y = t * S * (1 - D * (p - P)) for a point at dispensation p (counted
 * from 1), with P the mean position weighted by t * t, which makes S and D independent linear
 * least-squares estimates: S = sum(t y) / sum(t t), S * D = -sum(t y (p - P)) / sum(t t (p - P)^2).
 * Outputs: S, P, D, the relative signal 1 - D * (n - P) at each dispensation n, the RMS of the
 * residuals relative to S, and R^2 of the fit. Returns a status scalar: 0 when done, 1 when
 * the inputs do not fit together or leave nothing to fit.
 */
#include <math.h>
#include <stdlib.h>
#include "mxarray.h"

void MatlabComputeScaleAndDropOffInitialize(void) {}
void MatlabComputeScaleAndDropOffTerminate(void) {}

mxArray *mlfCalcScaleAndDropOff(mxArray **scaleFactor, mxArray **dropOffPosition, mxArray **dropOffFactor,
    mxArray **signalFit, mxArray **fitResiduals, mxArray **fitQuality,
    const mxArray *theoreticalValues, const mxArray *theoreticalPeakSums, const mxArray *measuredPeakSums,
    const mxArray *peakSumIndexes, const mxArray *measuredValues, const mxArray *usedAsScalePeaks,
    const mxArray *nrOfPeakSums, const mxArray *scalePosition, const mxArray *nrOfMeasuredValues,
    const mxArray *nrOfDispensations, const mxArray *realPeakLevel)
{
    size_t nv = mxGetNumberOfElements(measuredValues), ns = mxGetNumberOfElements(measuredPeakSums);
    size_t nd = (size_t)mxGetScalar(nrOfDispensations);
    const double *used = mxGetPr(usedAsScalePeaks);
    double level = mxGetScalar(realPeakLevel);
    (void)scalePosition;

    size_t ones = 0;
    for (size_t i = 0; i < mxGetNumberOfElements(usedAsScalePeaks); i++)
        ones += used[i] != 0;
    if (mxGetNumberOfElements(theoreticalValues) != nv || (size_t)mxGetScalar(nrOfMeasuredValues) != nv
        || ones != nv || mxGetNumberOfElements(theoreticalPeakSums) != ns
        || mxGetNumberOfElements(peakSumIndexes) != ns || (size_t)mxGetScalar(nrOfPeakSums) != ns
        || mxGetNumberOfElements(usedAsScalePeaks) != nd)
        return mxCreateDoubleScalar(1);

    /* The points: expected t, measured y and position p. */
    size_t m = 0, k = 0;
    double *t = malloc((nv + ns + 1) * sizeof(double)), *y = malloc((nv + ns + 1) * sizeof(double));
    double *p = malloc((nv + ns + 1) * sizeof(double));
    for (size_t n = 0; n < nd; n++) {
        if (used[n] == 0)
            continue;
        double measured = mxGetPr(measuredValues)[k];
        if (measured >= level) {
            t[m] = mxGetPr(theoreticalValues)[k]; y[m] = measured; p[m] = n + 1.0; m++;
        }
        k++;
    }
    for (size_t j = 0; j < ns; j++) {
        double measured = mxGetPr(measuredPeakSums)[j];
        if (measured >= level) {
            t[m] = mxGetPr(theoreticalPeakSums)[j]; y[m] = measured; p[m] = mxGetPr(peakSumIndexes)[j]; m++;
        }
    }

    double stt = 0, sttp = 0, sty = 0;
    for (size_t i = 0; i < m; i++) {
        stt += t[i] * t[i];
        sttp += t[i] * t[i] * p[i];
        sty += t[i] * y[i];
    }
    int status = 1;
    if (m > 0 && stt > 0 && sty > 0) {
        double position = sttp / stt, s = sty / stt, ttdd = 0, tydd = 0;
        for (size_t i = 0; i < m; i++) {
            ttdd += t[i] * t[i] * (p[i] - position) * (p[i] - position);
            tydd += t[i] * y[i] * (p[i] - position);
        }
        double drop = ttdd > 0 ? -tydd / ttdd / s : 0;
        double ssres = 0, mean = 0, sstot = 0;
        for (size_t i = 0; i < m; i++) {
            double r = y[i] - t[i] * s * (1 - drop * (p[i] - position));
            ssres += r * r;
            mean += y[i] / m;
        }
        for (size_t i = 0; i < m; i++)
            sstot += (y[i] - mean) * (y[i] - mean);

        *scaleFactor = mxCreateDoubleScalar(s);
        *dropOffPosition = mxCreateDoubleScalar(position);
        *dropOffFactor = mxCreateDoubleScalar(drop);
        *signalFit = mxCreateDoubleMatrix(1, nd, 0);
        for (size_t n = 0; n < nd; n++)
            mxGetPr(*signalFit)[n] = 1 - drop * (n + 1 - position);
        *fitResiduals = mxCreateDoubleScalar(sqrt(ssres / m) / s);
        *fitQuality = mxCreateDoubleScalar(sstot > 0 ? 1 - ssres / sstot : 1);
        status = 0;
    }
    free(t);
    free(y);
    free(p);
    return mxCreateDoubleScalar(status);
}
