/* Stand-in for the native engine NormeLioLib.dll (not in the repo): shared declarations.
 *
 * The stand-in keeps the engine's documents in its own plain .bly format, a UTF-8 text file of
 * tab-separated records, one a line, so that what a converter writes the viewer can open:
 *
 *   BLY\t1                                         first line
 *   PART\t<part id>\t<name>                         a part (ids are small integers, from 1)
 *   BODY\t<part id>\t<name>\t<layer>               a body of a part
 *   CURVE\t<part id>\t<name>\t<layer>              a curve (wireframe) of a part
 *   COMP\t<id>\t<parent id>\t<part id>\t<name>\t<m0 ... m15>
 *                                                  a component; parent 0 for the root, part 0 when
 *                                                  it is an assembly node; the placement is a 4x4
 *                                                  matrix of 16 space-separated numbers, the
 *                                                  translation in m12..m14
 *   ATTR\t<part id>\t<key>\t<value>                an attribute of a part
 *
 * Records of other kinds are kept as they are and ignored by the readers.
 */
#ifndef BLY_H
#define BLY_H

#define BLY_NAME 512

typedef struct { int id; char name[BLY_NAME]; } BlyPart;
typedef struct { int part; char name[BLY_NAME]; int layer; } BlyBody;
typedef struct { int id, parent, part; char name[BLY_NAME]; double m[16]; } BlyComp;
typedef struct { int part; char key[BLY_NAME]; char value[BLY_NAME]; } BlyAttr;

typedef struct {
    BlyPart *parts; int nparts;
    BlyBody *bodies; int nbodies;
    BlyComp *comps; int ncomps;
    BlyAttr *attrs; int nattrs;
    BlyBody *curves; int ncurves;
} BlyDoc;

/* Reads a .bly file; returns 0 when it can't be read or is no .bly. */
int bly_read(const char *path, BlyDoc *doc);
/* Writes a .bly file; returns 0 on failure. */
int bly_write(const char *path, const BlyDoc *doc);
void bly_free(BlyDoc *doc);
BlyPart *bly_add_part(BlyDoc *doc, const char *name);
BlyComp *bly_add_comp(BlyDoc *doc, int parent, int part, const char *name, const double *m);
void bly_add_body(BlyDoc *doc, int part, const char *name, int layer);
void bly_add_curve(BlyDoc *doc, int part, const char *name, int layer);
void bly_add_attr(BlyDoc *doc, int part, const char *key, const char *value);

#endif
