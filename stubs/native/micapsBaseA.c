/* Stand-in for the host's native micapsBaseA.dll (not available): built with gcc into
   libmicapsBaseA.so, which Mono loads for [DllImport("micapsBaseA.dll")]. */
#include <stdio.h>
#include <stdlib.h>

#define RECORD 26

/* Reads a type-1 surface observation text file: "diamond 1 <title>", then
   year month day hour count, then count records of 26 numbers.
   Returns a malloc'd array: year, month, day, hour, count, then the records, 26 floats each;
   NULL when the file cannot be opened. Backslashes in the name are taken as '/'. */
float *ReadMicapsData1(const char *filename)
{
    char path[4096];
    snprintf(path, sizeof path, "%s", filename);
    for (char *c = path; *c; c++)
        if (*c == '\\') *c = '/';
    FILE *f = fopen(path, "r");
    if (f == NULL) return NULL;
    char word[256];
    int c;
    /* skip "diamond 1" and the rest of the title line */
    while ((c = fgetc(f)) != EOF && c != '\n') ;
    float head[5] = {0, 0, 0, 0, 0};
    for (int i = 0; i < 5; i++)
        if (fscanf(f, "%255s", word) == 1) head[i] = (float)atof(word);
    int count = head[4] > 0 ? (int)head[4] : 0;
    float *vs = (float *)malloc(sizeof(float) * (5 + (size_t)RECORD * count));
    for (int i = 0; i < 5; i++) vs[i] = head[i];
    int n = 0;
    for (; n < count; n++)
    {
        int k = 0;
        for (; k < RECORD && fscanf(f, "%255s", word) == 1; k++)
            vs[5 + RECORD * n + k] = (float)atof(word);
        if (k < RECORD) break;
    }
    vs[4] = (float)n;
    fclose(f);
    return vs;
}

void freecPointer(float *anaValue)
{
    free(anaValue);
}

/* SanJiao: a Delaunay triangulation (Bowyer-Watson) of the jj points (xx, yy) with values zz,
   and for each level the segments where the level crosses the triangles. Levels are
   startV + k*fJianju for k < lineNum when autoAna is 1, else anaVals[0..lineNum-1].
   Returned buffer (malloc'd, freed with freecPointer):
     [0] segment count S, then S records of 5 floats: level, x1, y1, x2, y2. */
typedef struct { int v[3]; double cx, cy, r2; } Tri;

static void circle(Tri *t, const double *x, const double *y)
{
    double ax = x[t->v[0]], ay = y[t->v[0]], bx = x[t->v[1]], by = y[t->v[1]], cx = x[t->v[2]], cy = y[t->v[2]];
    double d = 2 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
    if (d == 0) { t->cx = ax; t->cy = ay; t->r2 = -1; return; }
    t->cx = ((ax * ax + ay * ay) * (by - cy) + (bx * bx + by * by) * (cy - ay) + (cx * cx + cy * cy) * (ay - by)) / d;
    t->cy = ((ax * ax + ay * ay) * (cx - bx) + (bx * bx + by * by) * (ax - cx) + (cx * cx + cy * cy) * (bx - ax)) / d;
    t->r2 = (ax - t->cx) * (ax - t->cx) + (ay - t->cy) * (ay - t->cy);
}

float *SanJiao(float *xx, float *yy, float *zz, float *anaVals, int jj, int autoAna, float startV, float fJianju, int lineNum)
{
    int n = jj, cap = 2 * n + 16, count = 1;
    double *x = malloc(sizeof(double) * (n + 3)), *y = malloc(sizeof(double) * (n + 3));
    double minx = xx[0], maxx = xx[0], miny = yy[0], maxy = yy[0];
    for (int i = 0; i < n; i++)
    {
        x[i] = xx[i]; y[i] = yy[i];
        if (x[i] < minx) minx = x[i];
        if (x[i] > maxx) maxx = x[i];
        if (y[i] < miny) miny = y[i];
        if (y[i] > maxy) maxy = y[i];
    }
    double span = (maxx - minx > maxy - miny ? maxx - minx : maxy - miny) + 1, mx = (minx + maxx) / 2, my = (miny + maxy) / 2;
    x[n] = mx - 20 * span; y[n] = my - span;
    x[n + 1] = mx + 20 * span; y[n + 1] = my - span;
    x[n + 2] = mx; y[n + 2] = my + 20 * span;
    Tri *tris = malloc(sizeof(Tri) * cap);
    tris[0].v[0] = n; tris[0].v[1] = n + 1; tris[0].v[2] = n + 2;
    circle(&tris[0], x, y);
    int *edges = malloc(sizeof(int) * 2 * 3 * cap);
    for (int p = 0; p < n; p++)
    {
        int ne = 0;
        for (int t = 0; t < count; t++)
        {
            double dx = x[p] - tris[t].cx, dy = y[p] - tris[t].cy;
            if (tris[t].r2 >= 0 && dx * dx + dy * dy > tris[t].r2) continue;
            for (int k = 0; k < 3; k++)
            {
                int a = tris[t].v[k], b = tris[t].v[(k + 1) % 3], shared = 0;
                for (int e = 0; e < ne; e++)
                {
                    if (edges[2 * e] == b && edges[2 * e + 1] == a)
                    {
                        edges[2 * e] = edges[2 * (ne - 1)]; edges[2 * e + 1] = edges[2 * (ne - 1) + 1];
                        ne--; shared = 1; break;
                    }
                }
                if (!shared) { edges[2 * ne] = a; edges[2 * ne + 1] = b; ne++; }
            }
            tris[t--] = tris[--count];
        }
        if (count + ne > cap)
        {
            cap = 2 * (count + ne);
            tris = realloc(tris, sizeof(Tri) * cap);
            edges = realloc(edges, sizeof(int) * 2 * 3 * cap);
        }
        for (int e = 0; e < ne; e++)
        {
            Tri *t = &tris[count++];
            t->v[0] = edges[2 * e]; t->v[1] = edges[2 * e + 1]; t->v[2] = p;
            circle(t, x, y);
        }
    }
    int levels = lineNum > 0 ? lineNum : 0;
    float *out = malloc(sizeof(float) * (1 + 5 * (size_t)(count * levels + 1)));
    int segments = 0;
    for (int t = 0; t < count; t++)
    {
        int *v = tris[t].v;
        if (v[0] >= n || v[1] >= n || v[2] >= n) continue;
        for (int l = 0; l < levels; l++)
        {
            float level = autoAna == 1 ? startV + l * fJianju : anaVals[l];
            float px[2], py[2];
            int found = 0;
            for (int k = 0; k < 3 && found < 2; k++)
            {
                int a = v[k], b = v[(k + 1) % 3];
                double za = zz[a] == level ? zz[a] + 1e-4 : zz[a], zb = zz[b] == level ? zz[b] + 1e-4 : zz[b];
                if ((za - level) * (zb - level) >= 0) continue;
                double f = (level - za) / (zb - za);
                px[found] = (float)(x[a] + f * (x[b] - x[a]));
                py[found] = (float)(y[a] + f * (y[b] - y[a]));
                found++;
            }
            if (found < 2) continue;
            float *r = out + 1 + 5 * segments++;
            r[0] = level; r[1] = px[0]; r[2] = py[0]; r[3] = px[1]; r[4] = py[1];
        }
    }
    out[0] = (float)segments;
    free(x); free(y); free(tris); free(edges);
    return out;
}
