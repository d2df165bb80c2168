/* Stand-in for the host's native micapsBaseA.dll (not available): built with gcc into
   libmicapsBaseA.so, which Mono loads for [DllImport("micapsBaseA.dll")]. */
#include <stdio.h>
#include <stdlib.h>

#define RECORD 26

/* Reads a type-1 surface observation text file: "diamond 1 <title>", then
   year month day hour count, then count records of 26 numbers.
   Returns a malloc'd array: year, month, day, hour, count, then the records, 26 floats each;
   NULL when the file cannot be opened. */
float *ReadMicapsData1(const char *filename)
{
    FILE *f = fopen(filename, "r");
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
