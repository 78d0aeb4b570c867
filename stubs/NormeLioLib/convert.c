/* Stand-in for the native engine NormeLioLib.dll: the converter exports of GARRORIA
 * (ConvertToBly: a STEP file to the plain .bly; AssociaAttributi: an attributes XML into a .bly). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "bly.h"

/* One STEP entity instance "#id=NAME(args);" of the DATA section. */
typedef struct { int id; char name[64]; char *args; } Ent;

static char *slurp(const char *path)
{
    FILE *in = fopen(path, "rb");
    if (!in) return NULL;
    fseek(in, 0, SEEK_END);
    long n = ftell(in);
    fseek(in, 0, SEEK_SET);
    char *s = malloc(n + 1);
    s[fread(s, 1, n, in)] = 0;
    fclose(in);
    return s;
}

/* Splits the DATA section into entity instances; ';' inside quoted strings does not end one. */
static Ent *entities(char *s, int *count)
{
    Ent *e = NULL;
    int n = 0;
    char *p = strstr(s, "DATA;");
    if (!p) { *count = 0; return NULL; }
    for (p += 5; *p;) {
        while (*p == ' ' || *p == '\r' || *p == '\n' || *p == '\t') p++;
        if (*p != '#') break;
        char *end = p;
        int q = 0;
        for (; *end && (q || *end != ';'); end++) if (*end == '\'') q = !q;
        if (!*end) break;
        *end = 0;
        char *eq = strchr(p, '='), *par = eq ? strchr(eq, '(') : NULL;
        if (eq && par) {
            e = realloc(e, sizeof(Ent) * (n + 1));
            e[n].id = atoi(p + 1);
            int len = (int)(par - eq - 1) < 63 ? (int)(par - eq - 1) : 63;
            memcpy(e[n].name, eq + 1, len);
            e[n].name[len] = 0;
            e[n].args = par + 1;
            n++;
        }
        p = end + 1;
    }
    *count = n;
    return e;
}

/* The k-th top-level argument (from 0): a quoted string is unquoted, a reference "#n" gives n
 * through *ref. Returns 0 when there is no such argument. */
static int arg(const char *args, int k, char *out, int size, int *ref)
{
    int depth = 0, q = 0, i = 0;
    const char *p = args;
    for (; *p && k > 0; p++) {
        if (*p == '\'') q = !q;
        else if (!q && *p == '(') depth++;
        else if (!q && *p == ')') { if (depth-- == 0) return 0; }
        else if (!q && *p == ',' && depth == 0) k--;
    }
    if (!*p) return 0;
    if (ref) *ref = *p == '#' ? atoi(p + 1) : 0;
    if (out) {
        if (*p == '\'')
            for (p++; *p && i < size - 1; p++) {
                if (*p == '\'' && p[1] == '\'') p++;
                else if (*p == '\'') break;
                out[i++] = *p;
            }
        out[i] = 0;
    }
    return 1;
}

static Ent *find(Ent *e, int n, int id)
{
    for (int i = 0; i < n; i++) if (e[i].id == id) return &e[i];
    return NULL;
}

/* The references of a list argument "(#1,#2)". */
static int refs(const char *args, int k, int *out, int max)
{
    int depth = 0, q = 0, n = 0;
    const char *p = args;
    for (; *p && k > 0; p++) {
        if (*p == '\'') q = !q;
        else if (!q && *p == '(') depth++;
        else if (!q && *p == ')') depth--;
        else if (!q && *p == ',' && depth == 0) k--;
    }
    if (*p != '(') return 0;
    for (p++; *p && *p != ')'; p++)
        if (*p == '#' && n < max) out[n++] = atoi(p + 1);
    return n;
}

/* The three numbers of the list argument k, "(x,y,z)", of an entity. */
static int triple(Ent *e, int k, double *v)
{
    int depth = 0, q = 0;
    const char *p = e ? e->args : "";
    for (; *p && k > 0; p++) {
        if (*p == '\'') q = !q;
        else if (!q && *p == '(') depth++;
        else if (!q && *p == ')') depth--;
        else if (!q && *p == ',' && depth == 0) k--;
    }
    if (*p != '(') return 0;
    char *s = (char *)p + 1;
    for (int i = 0; i < 3; i++, s++) v[i] = strtod(s, &s);
    return 1;
}

typedef struct { Ent *e; int n; BlyDoc *doc; int *part_of_pd; } Conv;

/* The placement of an occurrence: PRODUCT_DEFINITION_SHAPE(occurrence) <- CONTEXT_DEPENDENT_
 * SHAPE_REPRESENTATION -> REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION -> ITEM_DEFINED_
 * TRANSFORMATION -> its second AXIS2_PLACEMENT_3D (origin, z axis, x axis), as a 4x4 matrix with
 * the axes in its rows and the origin in m12..m14. Identity when there is none. */
static void placement(Conv *c, int nauo, double *m)
{
    int r, t, a, p, z, x;
    double o[3], zd[3], xd[3];
    for (int i = 0; i < 16; i++) m[i] = i % 5 == 0;
    for (int i = 0; i < c->n; i++) {
        if (strcmp(c->e[i].name, "PRODUCT_DEFINITION_SHAPE") || !arg(c->e[i].args, 2, NULL, 0, &r) || r != nauo) continue;
        for (int k = 0; k < c->n; k++) {
            Ent *rr, *idt, *ax;
            const char *w;
            if (strcmp(c->e[k].name, "CONTEXT_DEPENDENT_SHAPE_REPRESENTATION") || !arg(c->e[k].args, 1, NULL, 0, &r) || r != c->e[i].id) continue;
            if (!arg(c->e[k].args, 0, NULL, 0, &r) || !(rr = find(c->e, c->n, r))) continue;
            if (!(w = strstr(rr->args, "REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#"))) continue;
            t = atoi(w + strlen("REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#"));
            if (!(idt = find(c->e, c->n, t)) || !arg(idt->args, 3, NULL, 0, &a) || !(ax = find(c->e, c->n, a))) continue;
            if (!arg(ax->args, 1, NULL, 0, &p) || !arg(ax->args, 2, NULL, 0, &z) || !arg(ax->args, 3, NULL, 0, &x)) continue;
            if (!triple(find(c->e, c->n, p), 1, o) || !triple(find(c->e, c->n, z), 1, zd) || !triple(find(c->e, c->n, x), 1, xd)) continue;
            double y[3] = { zd[1] * xd[2] - zd[2] * xd[1], zd[2] * xd[0] - zd[0] * xd[2], zd[0] * xd[1] - zd[1] * xd[0] };
            for (int j = 0; j < 3; j++) { m[j] = xd[j]; m[4 + j] = y[j]; m[8 + j] = zd[j]; m[12 + j] = o[j]; }
            return;
        }
    }
}

static int is_assembly(Conv *c, int pd)
{
    int r;
    for (int i = 0; i < c->n; i++)
        if (!strcmp(c->e[i].name, "NEXT_ASSEMBLY_USAGE_OCCURRENCE") && arg(c->e[i].args, 3, NULL, 0, &r) && r == pd)
            return 1;
    return 0;
}

/* The name of a PRODUCT_DEFINITION's product. */
static void product_name(Conv *c, int pd, char *out)
{
    int f = 0, p = 0;
    Ent *e = find(c->e, c->n, pd);
    out[0] = 0;
    if (e && arg(e->args, 2, NULL, 0, &f) && (e = find(c->e, c->n, f)) && arg(e->args, 2, NULL, 0, &p) && (e = find(c->e, c->n, p)))
        arg(e->args, 1, out, BLY_NAME, NULL);
}

/* A part for a leaf product definition, once: its bodies and curves with their layers. */
static int part_of(Conv *c, int pd)
{
    char name[BLY_NAME], item[BLY_NAME], layer[32];
    int ref, items[4096], lay[4096];
    for (int i = 0; i < c->doc->nparts; i++) if (c->part_of_pd[i] == pd) return c->doc->parts[i].id;
    product_name(c, pd, name);
    BlyPart *p = bly_add_part(c->doc, name);
    c->part_of_pd = realloc(c->part_of_pd, sizeof(int) * c->doc->nparts);
    c->part_of_pd[c->doc->nparts - 1] = pd;
    int id = p->id;
    for (int i = 0; i < c->n; i++) {
        Ent *pds, *sr;
        if (strcmp(c->e[i].name, "SHAPE_DEFINITION_REPRESENTATION") || !arg(c->e[i].args, 0, NULL, 0, &ref)) continue;
        if (!(pds = find(c->e, c->n, ref)) || !arg(pds->args, 2, NULL, 0, &ref) || ref != pd) continue;
        if (!arg(c->e[i].args, 1, NULL, 0, &ref) || !(sr = find(c->e, c->n, ref))) continue;
        int k = refs(sr->args, 1, items, 4096);
        for (int j = 0; j < k; j++) {
            Ent *g = find(c->e, c->n, items[j]);
            if (!g) continue;
            int l = 0;
            for (int a = 0; a < c->n; a++) {
                if (strcmp(c->e[a].name, "PRESENTATION_LAYER_ASSIGNMENT")) continue;
                int m = refs(c->e[a].args, 2, lay, 4096);
                for (int b = 0; b < m; b++)
                    if (lay[b] == items[j] && arg(c->e[a].args, 0, layer, sizeof layer, NULL)) l = atoi(layer);
            }
            arg(g->args, 0, item, BLY_NAME, NULL);
            if (!strcmp(g->name, "GEOMETRIC_CURVE_SET")) bly_add_curve(c->doc, id, item, l);
            else bly_add_body(c->doc, id, item, l);
        }
    }
    return id;
}

/* A component for a product definition (placed by the occurrence nauo, 0 for a root) and, below
 * it, one for each of its occurrences. */
static void walk(Conv *c, int pd, int parent, const char *name, int nauo)
{
    int asmb = is_assembly(c, pd), part = asmb ? 0 : part_of(c, pd), r, child;
    double m[16];
    placement(c, nauo, m);
    int id = bly_add_comp(c->doc, parent, part, name, m)->id;
    char occ[BLY_NAME];
    for (int i = 0; i < c->n; i++)
        if (!strcmp(c->e[i].name, "NEXT_ASSEMBLY_USAGE_OCCURRENCE") && arg(c->e[i].args, 3, NULL, 0, &r) && r == pd
            && arg(c->e[i].args, 4, NULL, 0, &child) && arg(c->e[i].args, 1, occ, BLY_NAME, NULL))
            walk(c, child, id, occ, c->e[i].id);
}

/* Converts a STEP file (AP203/AP214) to a .bly: each root product definition (one that no
 * NEXT_ASSEMBLY_USAGE_OCCURRENCE uses as its child) becomes a root component, each occurrence a
 * child component with its placement, each leaf product a part with its solids and curves. */
void ConvertToBly(const char *stp, const char *bly)
{
    int n, r;
    char *text = slurp(stp), name[BLY_NAME];
    if (!text) return;
    Ent *e = entities(text, &n);
    BlyDoc doc;
    memset(&doc, 0, sizeof doc);
    Conv c = { e, n, &doc, NULL };
    for (int i = 0; i < n; i++) {
        if (strcmp(e[i].name, "PRODUCT_DEFINITION")) continue;
        int used = 0;
        for (int k = 0; k < n && !used; k++)
            used = !strcmp(e[k].name, "NEXT_ASSEMBLY_USAGE_OCCURRENCE") && arg(e[k].args, 4, NULL, 0, &r) && r == e[i].id;
        if (used) continue;
        product_name(&c, e[i].id, name);
        walk(&c, e[i].id, 0, name, 0);
    }
    bly_write(bly, &doc);
    bly_free(&doc);
    free(c.part_of_pd);
    free(e);
    free(text);
}

/* The text of the XML element at p ("<tag>text</tag>"), unescaped; returns the end or NULL. */
static const char *element(const char *p, char *tag, char *text, int size)
{
    const char *a = strchr(p, '<');
    if (!a || a[1] == '/') return NULL;
    const char *b = strchr(a, '>');
    if (!b) return NULL;
    int t = (int)(b - a - 1) < BLY_NAME - 1 ? (int)(b - a - 1) : BLY_NAME - 1;
    memcpy(tag, a + 1, t);
    tag[t] = 0;
    if (t > 0 && tag[t - 1] == '/') { tag[t - 1] = 0; text[0] = 0; return b + 1; }
    const char *end = strstr(b, "</");
    if (!end) return NULL;
    int i = 0;
    static const char *ent[][2] = { { "&amp;", "&" }, { "&lt;", "<" }, { "&gt;", ">" }, { "&quot;", "\"" }, { "&apos;", "'" } };
    for (const char *s = b + 1; s < end && i < size - 1;) {
        int k = 0;
        for (; k < 5; k++) if (!strncmp(s, ent[k][0], strlen(ent[k][0]))) break;
        if (k < 5) { text[i++] = ent[k][1][0]; s += strlen(ent[k][0]); }
        else text[i++] = *s++;
    }
    text[i] = 0;
    return strchr(end, '>') ? strchr(end, '>') + 1 : NULL;
}

/* Adds the attributes of an XML file "<Parts><Part><Name>file</Name><Part_Number>..</Part_Number>
 * ...</Part></Parts>" to the parts of a .bly as ATTR records (one for each part and key, the last
 * value wins): a Part matches the .bly part named like its Part_Number, or like its Name without
 * the extension. */
void AssociaAttributi(const char *bly, const char *xml)
{
    BlyDoc doc;
    char *text = slurp(xml), tag[BLY_NAME], value[BLY_NAME], key[BLY_NAME];
    if (!text || !bly_read(bly, &doc)) { free(text); return; }
    for (char *p = strstr(text, "<Part>"); p; p = strstr(p + 1, "<Part>")) {
        char *end = strstr(p, "</Part>");
        if (!end) break;
        *end = 0;
        int part = 0;
        for (int pass = 0; pass < 2; pass++)
            for (const char *s = p + 6; (s = element(s, tag, value, BLY_NAME));) {
                if (pass == 0) {
                    strcpy(key, value);
                    if (!strcmp(tag, "Name") && strrchr(key, '.')) *strrchr(key, '.') = 0;
                    for (int i = 0; i < doc.nparts && !part; i++)
                        if ((!strcmp(tag, "Part_Number") || !strcmp(tag, "Name")) && !strcmp(doc.parts[i].name, key)) part = doc.parts[i].id;
                } else if (part) {
                    int i = 0;
                    while (i < doc.nattrs && (doc.attrs[i].part != part || strcmp(doc.attrs[i].key, tag))) i++;
                    if (i < doc.nattrs) snprintf(doc.attrs[i].value, BLY_NAME, "%s", value);
                    else bly_add_attr(&doc, part, tag, value);
                }
            }
        *end = '<';
        p = end;
    }
    bly_write(bly, &doc);
    bly_free(&doc);
    free(text);
}
