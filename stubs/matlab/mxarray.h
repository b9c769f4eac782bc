/*
 * Stands in for the MATLAB array API (matrix.h of libmx, part of the MATLAB Compiler Runtime),
 * which cannot be had here: the few functions that CMatlabWrapper and the stand-ins of the
 * compiled MATLAB libraries call. An array holds real doubles, column by column, or a string.
 */
#ifndef MXARRAY_H
#define MXARRAY_H

#include <stddef.h>

typedef struct mxArray_tag {
    size_t m, n;      /* rows, columns */
    double *pr;       /* m * n doubles, column by column; NULL for a string */
    char *str;        /* the text of a string array, else NULL */
} mxArray;

mxArray *mxCreateDoubleMatrix(size_t m, size_t n, int complexFlag);
mxArray *mxCreateDoubleScalar(double value);
mxArray *mxCreateString(const char *text);
double *mxGetPr(const mxArray *array);
size_t mxGetM(const mxArray *array);
size_t mxGetN(const mxArray *array);
size_t mxGetNumberOfElements(const mxArray *array);
double mxGetScalar(const mxArray *array);
char *mxArrayToString(const mxArray *array);
void mxFree(void *memory);
void mxDestroyArray(mxArray *array);

#endif
