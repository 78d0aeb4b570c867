/* Stand-in for the native engine NormeLioLib.dll: the .bly writer that the NX converters (011, 012)
 * drive through the engine's types (stubs/NormeLioLib/Engine): parts with their bodies and
 * "key=value" strings, components that place a part inside another, and an assembly that gathers
 * the parts and writes them in the plain .bly of bly.h, as ConvertToBly does. Every object lives
 * until nxbly_release. */
#include <stdlib.h>
#include <string.h>
#include "bly.h"

#if defined(_WIN32)
#define EXPORT __declspec(dllexport)
#else
#define EXPORT __attribute__((visibility("default")))
#endif

typedef struct NxPart NxPart;
typedef struct { NxPart *part; double m[16]; } NxComp;
struct NxPart {
    char name[BLY_NAME];
    BlyBody *bodies; int nbodies;
    char (*strings)[BLY_NAME]; int nstrings;
    NxComp **children; int nchildren;
};
typedef struct { char name[BLY_NAME]; NxPart **parts; int nparts; double m[16]; } NxAsm;

#define GROW(arr, n) (arr = realloc(arr, sizeof(*arr) * ((n) + 1)), &arr[(n)++])

/* Everything allocated, for nxbly_release: parts, components, assemblies. */
enum { PART, COMP, ASM };
typedef struct { void *p; int kind; } Obj;
static Obj *objects;
static int nobjects;

static void *alloc(size_t size, int kind)
{
    Obj *o = GROW(objects, nobjects);
    o->p = calloc(1, size);
    o->kind = kind;
    return o->p;
}

static void identity(double *m)
{
    for (int i = 0; i < 16; i++) m[i] = i % 5 == 0;
}

EXPORT NxPart *nxbly_part(const char *name)
{
    NxPart *p = alloc(sizeof *p, PART);
    strncpy(p->name, name ? name : "", BLY_NAME - 1);
    return p;
}

EXPORT void nxbly_part_body(NxPart *p, const char *name, int layer)
{
    BlyBody *b = GROW(p->bodies, p->nbodies);
    memset(b, 0, sizeof *b);
    strncpy(b->name, name ? name : "", BLY_NAME - 1);
    b->layer = layer;
}

EXPORT void nxbly_part_string(NxPart *p, const char *s)
{
    char *d = *GROW(p->strings, p->nstrings);
    memset(d, 0, BLY_NAME);
    strncpy(d, s ? s : "", BLY_NAME - 1);
}

/* A component placing a part, at the origin until nxbly_comp_matrix. */
EXPORT NxComp *nxbly_comp(NxPart *part)
{
    NxComp *c = alloc(sizeof *c, COMP);
    c->part = part;
    identity(c->m);
    return c;
}

EXPORT void nxbly_comp_matrix(NxComp *c, const double *m)
{
    memcpy(c->m, m, sizeof c->m);
}

/* Adds a component below a part; returns the part's number of components. */
EXPORT int nxbly_part_child(NxPart *p, NxComp *c)
{
    *GROW(p->children, p->nchildren) = c;
    return p->nchildren;
}

EXPORT NxComp *nxbly_part_child_at(NxPart *p, int index)
{
    return index >= 0 && index < p->nchildren ? p->children[index] : NULL;
}

EXPORT NxAsm *nxbly_assembly(const char *name)
{
    NxAsm *a = alloc(sizeof *a, ASM);
    strncpy(a->name, name ? name : "", BLY_NAME - 1);
    identity(a->m);
    return a;
}

/* The placement of the assembly's root components. */
EXPORT void nxbly_assembly_matrix(NxAsm *a, const double *m)
{
    memcpy(a->m, m, sizeof a->m);
}

static int index_of(NxAsm *a, NxPart *p)
{
    for (int i = 0; i < a->nparts; i++) if (a->parts[i] == p) return i;
    return -1;
}

/* Lists a part in the assembly, once; returns its index. */
EXPORT int nxbly_assembly_part(NxAsm *a, NxPart *p)
{
    int i = index_of(a, p);
    if (i >= 0) return i;
    *GROW(a->parts, a->nparts) = p;
    return a->nparts - 1;
}

/* Lists the parts that the listed parts' components place and that are not listed yet. */
EXPORT void nxbly_assembly_collect(NxAsm *a)
{
    for (int i = 0; i < a->nparts; i++)
        for (int k = 0; k < a->parts[i]->nchildren; k++)
            nxbly_assembly_part(a, a->parts[i]->children[k]->part);
}

static void components(BlyDoc *doc, NxAsm *a, NxPart *p, int parent, const double *m, int depth)
{
    BlyComp *c = bly_add_comp(doc, parent, index_of(a, p) + 1, p->name, m);
    int id = c->id;
    if (depth > 64) return;   /* a part placed inside itself */
    for (int k = 0; k < p->nchildren; k++)
        components(doc, a, p->children[k]->part, id, p->children[k]->m, depth + 1);
}

/* Writes the assembly: a PART for each listed part (id = its place in the list, from 1) with its
 * bodies (unless models is 0) and its strings as ATTR records (split at the first '='), then a
 * root component for each part that no component places, with the components below it. Returns
 * 0 when the file can't be written. */
EXPORT int nxbly_write(NxAsm *a, const char *path, int models)
{
    BlyDoc doc;
    memset(&doc, 0, sizeof doc);
    nxbly_assembly_collect(a);
    for (int i = 0; i < a->nparts; i++) {
        NxPart *p = a->parts[i];
        bly_add_part(&doc, p->name);
        for (int k = 0; models && k < p->nbodies; k++) bly_add_body(&doc, i + 1, p->bodies[k].name, p->bodies[k].layer);
        for (int k = 0; k < p->nstrings; k++) {
            char key[BLY_NAME], *eq = strchr(p->strings[k], '=');
            strcpy(key, p->strings[k]);
            if (eq) key[eq - p->strings[k]] = 0;
            bly_add_attr(&doc, i + 1, key, eq ? eq + 1 : "");
        }
    }
    for (int i = 0; i < a->nparts; i++) {
        int placed = 0;
        for (int j = 0; j < a->nparts && !placed; j++)
            for (int k = 0; k < a->parts[j]->nchildren; k++) placed |= a->parts[j]->children[k]->part == a->parts[i];
        if (!placed) components(&doc, a, a->parts[i], 0, a->m, 0);
    }
    int ok = bly_write(path, &doc);
    bly_free(&doc);
    return ok;
}

/* Frees every part, component and assembly made so far. */
EXPORT void nxbly_release(void)
{
    for (int i = 0; i < nobjects; i++) {
        if (objects[i].kind == PART) {
            NxPart *p = objects[i].p;
            free(p->bodies);
            free(p->strings);
            free(p->children);
        } else if (objects[i].kind == ASM)
            free(((NxAsm *)objects[i].p)->parts);
        free(objects[i].p);
    }
    free(objects);
    objects = NULL;
    nobjects = 0;
}
