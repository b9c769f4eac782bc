/*
 * Stands in for libmx, the MATLAB array library of the MATLAB Compiler Runtime, which cannot be
 * had here. Built into libmx.so, which Mono loads for CMatlabWrapper's DllImport("libmx.dll").
 * Only the functions that are called are here; see mxarray.h.
 */
#include <stdlib.h>
#include <string.h>
#include "mxarray.h"

mxArray *mxCreateDoubleMatrix(size_t m, size_t n, int complexFlag)
{
    mxArray *array = calloc(1, sizeof(mxArray));
    (void)complexFlag; /* only real arrays are made */
    array->m = m;
    array->n = n;
    array->pr = calloc(m * n > 0 ? m * n : 1, sizeof(double));
    return array;
}

mxArray *mxCreateDoubleScalar(double value)
{
    mxArray *array = mxCreateDoubleMatrix(1, 1, 0);
    array->pr[0] = value;
    return array;
}

mxArray *mxCreateString(const char *text)
{
    mxArray *array = calloc(1, sizeof(mxArray));
    array->m = 1;
    array->n = strlen(text);
    array->str = strdup(text);
    return array;
}

double *mxGetPr(const mxArray *array) { return array->pr; }
size_t mxGetM(const mxArray *array) { return array->m; }
size_t mxGetN(const mxArray *array) { return array->n; }
size_t mxGetNumberOfElements(const mxArray *array) { return array->m * array->n; }

/* The first element, as MATLAB's mxGetScalar; 0 for an empty or string array. */
double mxGetScalar(const mxArray *array)
{
    return array->pr != NULL && array->m * array->n > 0 ? array->pr[0] : 0.0;
}

/* A copy of the text of a string array, to be freed with mxFree; NULL for a numeric array. */
char *mxArrayToString(const mxArray *array)
{
    return array->str != NULL ? strdup(array->str) : NULL;
}

void mxFree(void *memory) { free(memory); }

void mxDestroyArray(mxArray *array)
{
    if (array == NULL)
        return;
    free(array->pr);
    free(array->str);
    free(array);
}
