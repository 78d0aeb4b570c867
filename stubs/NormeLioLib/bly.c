/* Stand-in for the native engine NormeLioLib.dll: reading and writing its plain .bly format
 * (described in bly.h). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "bly.h"

#define GROW(arr, n) (arr = realloc(arr, sizeof(*arr) * ((n) + 1)), &arr[(n)++])

static void copy(char *dst, const char *src)
{
    strncpy(dst, src ? src : "", BLY_NAME - 1);
    dst[BLY_NAME - 1] = 0;
}

BlyPart *bly_add_part(BlyDoc *doc, const char *name)
{
    BlyPart *p = GROW(doc->parts, doc->nparts);
    p->id = doc->nparts;
    copy(p->name, name);
    return p;
}

BlyComp *bly_add_comp(BlyDoc *doc, int parent, int part, const char *name, const double *m)
{
    BlyComp *c = GROW(doc->comps, doc->ncomps);
    c->id = doc->ncomps;
    c->parent = parent;
    c->part = part;
    copy(c->name, name);
    for (int i = 0; i < 16; i++)
        c->m[i] = m ? m[i] : (i % 5 == 0);
    return c;
}

void bly_add_body(BlyDoc *doc, int part, const char *name, int layer)
{
    BlyBody *b = GROW(doc->bodies, doc->nbodies);
    b->part = part;
    b->layer = layer;
    copy(b->name, name);
}

void bly_add_curve(BlyDoc *doc, int part, const char *name, int layer)
{
    BlyBody *b = GROW(doc->curves, doc->ncurves);
    b->part = part;
    b->layer = layer;
    copy(b->name, name);
}

void bly_add_attr(BlyDoc *doc, int part, const char *key, const char *value)
{
    BlyAttr *a = GROW(doc->attrs, doc->nattrs);
    a->part = part;
    copy(a->key, key);
    copy(a->value, value);
}

/* Splits a line at tabs in place; returns the number of fields. */
static int fields(char *line, char **f, int max)
{
    int n = 0;
    line[strcspn(line, "\r\n")] = 0;
    f[n++] = line;
    for (char *s = line; *s && n < max; s++)
        if (*s == '\t') { *s = 0; f[n++] = s + 1; }
    return n;
}

int bly_read(const char *path, BlyDoc *doc)
{
    char line[4096], *f[8];
    FILE *in = fopen(path, "r");
    memset(doc, 0, sizeof(*doc));
    if (!in) return 0;
    if (!fgets(line, sizeof line, in) || strncmp(line, "BLY\t", 4)) { fclose(in); return 0; }
    while (fgets(line, sizeof line, in)) {
        int n = fields(line, f, 8);
        if (!strcmp(f[0], "PART") && n >= 3) {
            BlyPart *p = GROW(doc->parts, doc->nparts);
            p->id = atoi(f[1]);
            copy(p->name, f[2]);
        } else if (!strcmp(f[0], "BODY") && n >= 4) {
            bly_add_body(doc, atoi(f[1]), f[2], atoi(f[3]));
        } else if (!strcmp(f[0], "CURVE") && n >= 4) {
            bly_add_curve(doc, atoi(f[1]), f[2], atoi(f[3]));
        } else if (!strcmp(f[0], "COMP") && n >= 6) {
            double m[16] = {0};
            char *s = f[5];
            for (int i = 0; i < 16; i++) m[i] = strtod(s, &s);
            BlyComp *c = bly_add_comp(doc, atoi(f[2]), atoi(f[3]), f[4], m);
            c->id = atoi(f[1]);
        } else if (!strcmp(f[0], "ATTR") && n >= 4) {
            bly_add_attr(doc, atoi(f[1]), f[2], f[3]);
        }
    }
    fclose(in);
    return 1;
}

int bly_write(const char *path, const BlyDoc *doc)
{
    FILE *out = fopen(path, "w");
    if (!out) return 0;
    fprintf(out, "BLY\t1\n");
    for (int i = 0; i < doc->nparts; i++)
        fprintf(out, "PART\t%d\t%s\n", doc->parts[i].id, doc->parts[i].name);
    for (int i = 0; i < doc->nbodies; i++)
        fprintf(out, "BODY\t%d\t%s\t%d\n", doc->bodies[i].part, doc->bodies[i].name, doc->bodies[i].layer);
    for (int i = 0; i < doc->ncurves; i++)
        fprintf(out, "CURVE\t%d\t%s\t%d\n", doc->curves[i].part, doc->curves[i].name, doc->curves[i].layer);
    for (int i = 0; i < doc->ncomps; i++) {
        const BlyComp *c = &doc->comps[i];
        fprintf(out, "COMP\t%d\t%d\t%d\t%s\t", c->id, c->parent, c->part, c->name);
        for (int k = 0; k < 16; k++) fprintf(out, k ? " %.17g" : "%.17g", c->m[k]);
        fprintf(out, "\n");
    }
    for (int i = 0; i < doc->nattrs; i++)
        fprintf(out, "ATTR\t%d\t%s\t%s\n", doc->attrs[i].part, doc->attrs[i].key, doc->attrs[i].value);
    return fclose(out) == 0;
}

void bly_free(BlyDoc *doc)
{
    free(doc->parts);
    free(doc->bodies);
    free(doc->comps);
    free(doc->attrs);
    free(doc->curves);
    memset(doc, 0, sizeof(*doc));
}
