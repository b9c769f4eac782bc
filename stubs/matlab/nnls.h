/*
 * Non-negative least squares (the active-set method of Lawson and Hanson, as MATLAB's
 * lsqnonneg) for the C stand-ins of the compiled MATLAB frequency routines,
 * MatlabCalculateAlleleFrequences.c and MatlabCalculateInDelFrequences.c.
 */
#ifndef NNLS_H
#define NNLS_H

#include <math.h>
#include <stdlib.h>
#include <string.h>

/* The least-squares solution on the passive columns of a (m rows, n columns, column by column),
 * from their normal equations by Gaussian elimination with partial pivoting; z is 0 elsewhere.
 * Returns 0, or 1 when the equations are singular. */
static int nnls_passive(const double *a, size_t m, size_t n, const double *b, const int *passive, double *z)
{
    size_t k = 0, *cols = malloc(n * sizeof(size_t));
    for (size_t j = 0; j < n; j++)
        if (passive[j])
            cols[k++] = j;
    double *g = calloc(k * (k + 1), sizeof(double)); /* k rows [a'a | a'b] */
    for (size_t r = 0; r < k; r++) {
        for (size_t i = 0; i < m; i++) {
            for (size_t c = 0; c < k; c++)
                g[r * (k + 1) + c] += a[i + m * cols[r]] * a[i + m * cols[c]];
            g[r * (k + 1) + k] += a[i + m * cols[r]] * b[i];
        }
    }
    int status = 0;
    for (size_t c = 0; c < k && status == 0; c++) {
        size_t pivot = c;
        for (size_t r = c + 1; r < k; r++)
            if (fabs(g[r * (k + 1) + c]) > fabs(g[pivot * (k + 1) + c]))
                pivot = r;
        if (g[pivot * (k + 1) + c] == 0) {
            status = 1;
            break;
        }
        for (size_t j = 0; j <= k; j++) {
            double t = g[c * (k + 1) + j];
            g[c * (k + 1) + j] = g[pivot * (k + 1) + j];
            g[pivot * (k + 1) + j] = t;
        }
        for (size_t r = c + 1; r < k; r++) {
            double f = g[r * (k + 1) + c] / g[c * (k + 1) + c];
            for (size_t j = c; j <= k; j++)
                g[r * (k + 1) + j] -= f * g[c * (k + 1) + j];
        }
    }
    memset(z, 0, n * sizeof(double));
    for (size_t r = k; r-- > 0 && status == 0;) {
        double s = g[r * (k + 1) + k];
        for (size_t c = r + 1; c < k; c++)
            s -= g[r * (k + 1) + c] * z[cols[c]];
        z[cols[r]] = s / g[r * (k + 1) + r];
    }
    free(g);
    free(cols);
    return status;
}

/* x (n values) >= 0 minimising |a x - b| for a of m rows and n columns, column by column.
 * Returns 0, or 1 when a least-squares step is singular. */
static int nnls(const double *a, size_t m, size_t n, const double *b, double *x)
{
    int *passive = calloc(n, sizeof(int)), status = 0;
    double *w = malloc(n * sizeof(double)), *z = malloc(n * sizeof(double)), *r = malloc(m * sizeof(double));
    double largest = 0;
    for (size_t i = 0; i < m * n; i++)
        largest = fmax(largest, fabs(a[i]));
    for (size_t i = 0; i < m; i++)
        largest = fmax(largest, fabs(b[i]));
    double tolerance = 1e-12 * largest * largest * (m + 1);
    memset(x, 0, n * sizeof(double));
    for (size_t iteration = 0; iteration < 3 * n + 3; iteration++) {
        /* The gradient w = a'(b - a x); the free column that lowers the residual most joins. */
        for (size_t i = 0; i < m; i++) {
            r[i] = b[i];
            for (size_t j = 0; j < n; j++)
                r[i] -= a[i + m * j] * x[j];
        }
        size_t best = n;
        for (size_t j = 0; j < n; j++) {
            w[j] = 0;
            for (size_t i = 0; i < m; i++)
                w[j] += a[i + m * j] * r[i];
            if (!passive[j] && w[j] > tolerance && (best == n || w[j] > w[best]))
                best = j;
        }
        if (best == n)
            break;
        passive[best] = 1;
        for (;;) {
            if (nnls_passive(a, m, n, b, passive, z) != 0) {
                status = 1;
                goto done;
            }
            /* Step towards z as far as x stays non-negative; a column that reaches 0 leaves. */
            double alpha = 1;
            size_t leaving = n;
            for (size_t j = 0; j < n; j++) {
                if (passive[j] && z[j] <= 0) {
                    double t = x[j] - z[j] > 0 ? x[j] / (x[j] - z[j]) : 0;
                    if (t < alpha) {
                        alpha = t;
                        leaving = j;
                    }
                }
            }
            for (size_t j = 0; j < n; j++)
                x[j] = leaving == n ? z[j] : x[j] + alpha * (z[j] - x[j]);
            if (leaving == n)
                break;
            for (size_t j = 0; j < n; j++) {
                if (passive[j] && (j == leaving || x[j] <= 0)) {
                    passive[j] = 0;
                    x[j] = 0;
                }
            }
        }
    }
done:
    free(passive);
    free(w);
    free(z);
    free(r);
    return status;
}

#endif
