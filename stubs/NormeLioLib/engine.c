/* Stand-in for the native engine NormeLioLib.dll: the viewer's side (InitBlyBly, ExecuteCommand,
 * RegisterCbFunc, IsAssemblyModified). It opens the plain .bly of bly.h, keeps the components'
 * visibility, selection, names and positions as the viewer's commands change them, and reports
 * the parts and the assembly tree back through the registered callback in the rows that
 * RenderC.UpdateParts ("PartList": name|partId|closed) and RenderC.UpdateAssy ("AskTreeView":
 * the file name, then name|parentId|id|partId|visible|hiddenByRefSet|selected, depth first) read.
 * An assembly node (part 0 in the file) is reported with a part of its own, id "a<component id>",
 * named after the component, since the viewer gives every component a part. It draws nothing. "Engine:Send=<command>|<data>" makes it send any report, as the real engine
 * does from its own 3D tools (README lists it). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <unistd.h>
#include "bly.h"

#if defined(_WIN32)
#define CALL __stdcall
#define EXPORT __declspec(dllexport)
#else
#define CALL
#define EXPORT __attribute__((visibility("default")))
#endif

typedef void (CALL *Callback)(const char *command, const char *data);

static Callback cb;
static BlyDoc doc;
static int *vis, *sel;          /* per component, parallel to doc.comps */
static int open_, modified;
static char path[4096];
static int copied;              /* id of the copied component, 0 for none */

static void send(const char *a, const char *b) { if (cb) cb(a, b); }

static int find(int id)
{
    for (int i = 0; i < doc.ncomps; i++) if (doc.comps[i].id == id) return i;
    return -1;
}

static int is_under(int i, int anc)   /* component i is anc or below it */
{
    for (int guard = 0; i >= 0 && guard <= doc.ncomps; guard++) {
        if (doc.comps[i].id == anc) return 1;
        i = find(doc.comps[i].parent);
    }
    return 0;
}

/* Growable text buffer. */
typedef struct { char *s; size_t n, cap; } Buf;
static void put(Buf *b, const char *t)
{
    size_t l = strlen(t);
    if (b->n + l + 1 > b->cap) { b->cap = (b->n + l + 1) * 2; b->s = realloc(b->s, b->cap); }
    memcpy(b->s + b->n, t, l + 1);
    b->n += l;
}

static void rows(Buf *b, int parent)
{
    char line[BLY_NAME + 64];
    for (int i = 0; i < doc.ncomps; i++) {
        BlyComp *c = &doc.comps[i];
        if (c->parent != parent) continue;
        char part[32];
        if (c->part) snprintf(part, sizeof part, "%d", c->part); else snprintf(part, sizeof part, "a%d", c->id);
        snprintf(line, sizeof line, "\n%s|%d|%d|%s|%d|0|%d", c->name, c->parent, c->id, part, vis[i], sel[i]);
        put(b, line);
        rows(b, c->id);
    }
}

static void report_parts(void)
{
    Buf b = {0};
    char line[BLY_NAME + 32];
    put(&b, "");
    for (int i = 0; i < doc.nparts; i++) {
        snprintf(line, sizeof line, "%s%s|%d|0", b.n ? "\n" : "", doc.parts[i].name, doc.parts[i].id);
        put(&b, line);
    }
    for (int i = 0; i < doc.ncomps; i++) {
        if (doc.comps[i].part) continue;
        snprintf(line, sizeof line, "%s%s|a%d|0", b.n ? "\n" : "", doc.comps[i].name, doc.comps[i].id);
        put(&b, line);
    }
    send("PartList", b.s);
    free(b.s);
}

static void report_tree(void)
{
    Buf b = {0};
    if (!open_) return;
    put(&b, path);
    rows(&b, 0);
    send("AskTreeView", b.s);
    free(b.s);
}

static void grow_state(void)
{
    vis = realloc(vis, sizeof(int) * (doc.ncomps + 1));
    sel = realloc(sel, sizeof(int) * (doc.ncomps + 1));
}

static int tw_ncsys;   /* the coordinate systems saved in the move window (tool windows, below) */

static void close_doc(void)
{
    bly_free(&doc);
    free(vis); free(sel);
    vis = sel = NULL;
    open_ = modified = copied = tw_ncsys = 0;   /* saved coordinate systems belong to the document */
    path[0] = 0;
}

static int open_doc(const char *file)
{
    BlyDoc d;
    if (!bly_read(file, &d)) {
        char msg[4200];
        snprintf(msg, sizeof msg, "Cannot open %s", file);
        send("ShowErrorMSG", msg);
        return 0;
    }
    int was_open = open_;
    if (open_) send("Selection_ResetSelection", "");   /* the old components' selection ends */
    close_doc();
    if (was_open) send("AskTreeView", "");   /* and the old document closes: the viewer drops its tree and parts */
    doc = d;
    grow_state();
    for (int i = 0; i < doc.ncomps; i++) { vis[i] = 1; sel[i] = 0; }
    strncpy(path, file, sizeof path - 1);
    open_ = 1;
    report_parts();
    report_tree();
    return 1;
}

static int max_id(void)
{
    int m = 0;
    for (int i = 0; i < doc.ncomps; i++) if (doc.comps[i].id > m) m = doc.comps[i].id;
    return m;
}

/* Copies the subtree of component i under parent; new ids follow the highest one. */
static void copy_tree(int i, int parent, int mirrored)
{
    BlyComp c = doc.comps[i];
    int old = c.id;
    if (mirrored) c.m[12] = -c.m[12];
    BlyComp *n = bly_add_comp(&doc, parent, c.part, c.name, c.m);
    n->id = max_id() + 1;
    int nid = n->id;
    grow_state();
    vis[doc.ncomps - 1] = 1; sel[doc.ncomps - 1] = 0;
    int count = doc.ncomps - 1;
    for (int k = 0; k < count; k++) if (doc.comps[k].parent == old && doc.comps[k].id != nid) copy_tree(k, nid, 0);
}

static void select_report(int i, int on);
static void remove_comp(int id)
{
    for (int k = 0; k < doc.ncomps; k++) if (doc.comps[k].parent == id) { remove_comp(doc.comps[k].id); k = -1; }
    int i = find(id);
    if (i < 0) return;
    select_report(i, 0);   /* a removed component leaves the selection */
    memmove(&doc.comps[i], &doc.comps[i + 1], sizeof(BlyComp) * (doc.ncomps - i - 1));
    memmove(&vis[i], &vis[i + 1], sizeof(int) * (doc.ncomps - i - 1));
    memmove(&sel[i], &sel[i + 1], sizeof(int) * (doc.ncomps - i - 1));
    doc.ncomps--;
    if (copied == id) copied = 0;
}

/* Adds the root of another .bly (and its parts) under the component with id parent. */
static void add_file(const char *file, int parent)
{
    BlyDoc d;
    if (!bly_read(file, &d)) { send("ShowErrorMSG", "Cannot open component file"); return; }
    int pbase = 0, cbase = max_id();
    for (int i = 0; i < doc.nparts; i++) if (doc.parts[i].id > pbase) pbase = doc.parts[i].id;
    for (int i = 0; i < d.nparts; i++) { BlyPart *p = bly_add_part(&doc, d.parts[i].name); p->id = pbase + d.parts[i].id; }
    for (int i = 0; i < d.nbodies; i++) bly_add_body(&doc, pbase + d.bodies[i].part, d.bodies[i].name, d.bodies[i].layer);
    for (int i = 0; i < d.nattrs; i++) bly_add_attr(&doc, pbase + d.attrs[i].part, d.attrs[i].key, d.attrs[i].value);
    for (int i = 0; i < d.ncomps; i++) {
        BlyComp *c = &d.comps[i];
        BlyComp *n = bly_add_comp(&doc, c->parent ? cbase + c->parent : parent, c->part ? pbase + c->part : 0, c->name, c->m);
        n->id = cbase + c->id;
        grow_state();
        vis[doc.ncomps - 1] = 1; sel[doc.ncomps - 1] = 0;
    }
    bly_free(&d);
}

/* Adds component i and its subtree to out, under parent; its part goes along once. */
static void export_tree(BlyDoc *out, int i, int parent)
{
    BlyComp c = doc.comps[i];
    int has = 0;
    for (int k = 0; k < out->nparts; k++) if (out->parts[k].id == c.part) has = 1;
    for (int k = 0; c.part && !has && k < doc.nparts; k++)
        if (doc.parts[k].id == c.part) { BlyPart *p = bly_add_part(out, doc.parts[k].name); p->id = c.part; }
    BlyComp *n = bly_add_comp(out, parent, c.part, c.name, c.m);
    n->id = c.id;
    for (int k = 0; k < doc.ncomps; k++) if (doc.comps[k].parent == c.id) export_tree(out, k, c.id);
}

static int first_selected(void)
{
    for (int i = 0; i < doc.ncomps; i++) if (sel[i]) return i;
    return -1;
}

/* Calls f on each id of a "id;id;..." list (stops at ':' or the end). */
static void each_id(const char *s, void (*f)(int))
{
    while (s && *s && *s != ':') {
        int id = atoi(s);
        if (id || *s == '0') f(id);
        s = strpbrk(s, ";:");
        if (!s || *s == ':') break;
        s++;
    }
}

static int flag_after_colon(const char *s)
{
    const char *c = strrchr(s, ':');
    return c ? atoi(c + 1) : 0;
}

static int set_vis_to;
static void set_vis(int id) { int i = find(id); if (i >= 0) vis[i] = set_vis_to; }

static void select_report(int i, int on)
{
    char b[32];
    if (sel[i] == on) return;
    sel[i] = on;
    snprintf(b, sizeof b, "153;%d", doc.comps[i].id);
    send(on ? "Selection_AddToSelection" : "Selection_RemoveFromSelection", b);
}
static void sel_on(int id) { int i = find(id); if (i >= 0) select_report(i, 1); }
static void sel_off(int id) { int i = find(id); if (i >= 0) select_report(i, 0); }

static int *isolate_ids, nisolate;
static void isolate_add(int id) { isolate_ids = realloc(isolate_ids, sizeof(int) * (nisolate + 1)); isolate_ids[nisolate++] = id; }

/* Shows only the listed components, with what is below and above them. */
static void isolate(void)
{
    for (int i = 0; i < doc.ncomps; i++) {
        vis[i] = 0;
        for (int k = 0; k < nisolate; k++) {
            int j = find(isolate_ids[k]);
            if (is_under(i, isolate_ids[k]) || (j >= 0 && is_under(j, doc.comps[i].id))) vis[i] = 1;
        }
    }
    free(isolate_ids); isolate_ids = NULL; nisolate = 0;
}

static int starts(const char *s, const char *p) { return strncmp(s, p, strlen(p)) == 0; }

/* tool windows -------------------------------------------------------------------------------
 * The engine's own 3D tools behind the viewer's tool windows, by plain means: the stand-in has no
 * geometry, so a click in the 3D view is "Engine:Pick=<component id>;x;y;z" (the component under
 * the cursor, 0 for none, and the picked point in mm), a picked face's axis is its component's Z
 * axis, an object's place is its component's origin, a click on the move handle is
 * "Engine:Handle=<mode>" (0 free, 1/3/5 move along X/Y/Z, 2/4/6 turn about X/Y/Z) and a tool that
 * the engine starts from its own 3D menu is "Engine:Tool=<None|Point|ThreePoints|Axis|Sphere|MinMaxRad|
 * Layers|AlberoFacce|MatingConditions|Scale>". The inbox takes these as lines that start with '>'.
 * The points, axes, box, radii and section work on the components' origins. With
 * NORMELIO_ENGINE_LOG set, the commands that reach this block are added to that file. */
#include <math.h>
EXPORT void CALL ExecuteCommand(const char *c);
enum { TW_NONE, TW_POINT, TW_DIST, TW_AXIS, TW_SPHERE, TW_FACEINFO, TW_THREE };
static int tw_tool, tw_dist_axis, tw_mode, tw_handle_only, tw_has_flyaxis, tw_nsph;
static char tw_fly_pick;                 /* what a point, axis or three points are for: 'P', 'A', 'T' */
static char tw_axcmd[64] = "axisselection";
static double tw_pt[3][3], tw_ax[2][3], tw_flyaxis[3] = {1, 0, 0}, tw_start[16];
static int tw_ptset[3], tw_axset[2], tw_ptcomp[3], tw_act, tw_start_id;
static double tw_r = 10, tw_dsnap = 1, tw_asnap = 15, tw_sph[16][4];
static char tw_csys[16][64]; static double tw_csysm[16][16];
static char tw_gundrill[4096];
static int tw_layer_off[256], *tw_cut, tw_ncut, tw_section;

static void tw_v3(char *b, size_t n, const double *v) { snprintf(b, n, "%g;%g;%g", v[0], v[1], v[2]); }
static double tw_len(const double *v) { return sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]); }
static double *tw_origin(int i) { return &doc.comps[i].m[12]; }
static const char *tw_part_name(int part)
{
    for (int k = 0; k < doc.nparts; k++) if (doc.parts[k].id == part) return doc.parts[k].name;
    return "";
}

/* Fly: the selected component's mode, place, snaps and handle ("Fly_ShowFly"). */
static void tw_fly_report(void)
{
    char b[512];
    int i = first_selected();
    if (i < 0) { send("ShowErrorMSG", "Select a component to move"); return; }
    double *o = tw_origin(i);
    snprintf(b, sizeof b, "%d;%d;%g;%g;%g;%g;%g;0;%d", tw_handle_only, tw_mode, o[0], o[1], o[2], tw_dsnap, tw_asnap, tw_mode != 0);
    send("Fly_ShowFly", b);
}

static void tw_csys_report(void)
{
    Buf b = {0};
    char line[1200];
    put(&b, "");
    for (int k = tw_ncsys - 1; k >= 0; k--) {    /* the newest first: the combo shows it */
        double *m = tw_csysm[k];
        snprintf(line, sizeof line, "%s%s|%g %g %g %g %g %g %g %g %g %g %g %g %g %g %g %g", b.n ? "\n" : "", tw_csys[k],
                 m[0], m[1], m[2], m[3], m[4], m[5], m[6], m[7], m[8], m[9], m[10], m[11], m[12], m[13], m[14], m[15]);
        put(&b, line);
    }
    send("Fly_ShowHideCSysCombo", b.s);
    free(b.s);
}

static void tw_save_csys(const char *name, const double *m)
{
    if (tw_ncsys == 16) { memmove(tw_csys, tw_csys[1], sizeof tw_csys[0] * 15); memmove(tw_csysm, tw_csysm[1], sizeof tw_csysm[0] * 15); tw_ncsys--; }
    snprintf(tw_csys[tw_ncsys], sizeof tw_csys[0], "%s", name);
    memcpy(tw_csysm[tw_ncsys++], m, sizeof(double) * 16);
}

/* Turns the 3x3 part of m by deg degrees about the unit axis a (Rodrigues). */
static void tw_rotate(double *m, const double *a, double deg)
{
    double t = deg * M_PI / 180, c = cos(t), s = sin(t), k = 1 - c, r[9], o[9];
    double x = a[0], y = a[1], z = a[2];
    r[0] = c + x * x * k;     r[1] = x * y * k - z * s; r[2] = x * z * k + y * s;
    r[3] = y * x * k + z * s; r[4] = c + y * y * k;     r[5] = y * z * k - x * s;
    r[6] = z * x * k - y * s; r[7] = z * y * k + x * s; r[8] = c + z * z * k;
    for (int col = 0; col < 3; col++)        /* column col of the rotation is m[4col..4col+2] */
        for (int row = 0; row < 3; row++)
            o[col * 3 + row] = r[row * 3] * m[col * 4] + r[row * 3 + 1] * m[col * 4 + 1] + r[row * 3 + 2] * m[col * 4 + 2];
    for (int col = 0; col < 3; col++) for (int row = 0; row < 3; row++) m[col * 4 + row] = o[col * 3 + row];
}

static void tw_report_axis(void)
{
    char b[128];
    int angle = !strcmp(tw_axcmd, "measureangle");
    tw_v3(b, sizeof b, tw_ax[tw_act & 1]);
    send(angle ? "Angle:Axis=" : "AxisSelection:Axis=", b);
    if (angle && tw_axset[0] && tw_axset[1]) {
        double d = tw_len(tw_ax[0]) * tw_len(tw_ax[1]), c = d > 0 ? (tw_ax[0][0] * tw_ax[1][0] + tw_ax[0][1] * tw_ax[1][1] + tw_ax[0][2] * tw_ax[1][2]) / d : 1;
        snprintf(b, sizeof b, "%.4g", acos(c > 1 ? 1 : c < -1 ? -1 : c) * 180 / M_PI);
        send("Angle:Angle=", b);
    }
}

static void tw_report_distance(void)
{
    char b[256];
    double d[3] = {tw_pt[1][0] - tw_pt[0][0], tw_pt[1][1] - tw_pt[0][1], tw_pt[1][2] - tw_pt[0][2]};
    snprintf(b, sizeof b, "%g;%g;%g;%g", d[0], d[1], d[2], tw_len(d));
    send("distanceselection:SetDistanceText", b);
    int i = find(tw_ptcomp[0]), j = find(tw_ptcomp[1]);
    if (i >= 0 && j >= 0) {                  /* the smallest distance between the two objects: their origins */
        double *a = tw_origin(i), *c = tw_origin(j), e[3] = {c[0] - a[0], c[1] - a[1], c[2] - a[2]};
        snprintf(b, sizeof b, "%g;%g;%g;%g", e[0], e[1], e[2], tw_len(e));
        send("distanceselection:SetSmarDistanceText", b);
    }
}

/* Three points: origin, X direction, XY plane; 0 when they lie on one line. */
static int tw_three_csys(double p[3][3], double *m)
{
    double x[3], v[3], z[3], y[3];
    for (int k = 0; k < 3; k++) { x[k] = p[1][k] - p[0][k]; v[k] = p[2][k] - p[0][k]; }
    z[0] = x[1] * v[2] - x[2] * v[1]; z[1] = x[2] * v[0] - x[0] * v[2]; z[2] = x[0] * v[1] - x[1] * v[0];
    double lx = tw_len(x), lz = tw_len(z);
    if (lx < 1e-9 || lz < 1e-9) return 0;
    for (int k = 0; k < 3; k++) { x[k] /= lx; z[k] /= lz; }
    y[0] = z[1] * x[2] - z[2] * x[1]; y[1] = z[2] * x[0] - z[0] * x[2]; y[2] = z[0] * x[1] - z[1] * x[0];
    for (int k = 0; k < 3; k++) { m[k] = x[k]; m[4 + k] = y[k]; m[8 + k] = z[k]; m[12 + k] = p[0][k]; }
    m[3] = m[7] = m[11] = 0; m[15] = 1;
    return 1;
}

/* The part components whose origin lies within r of c, then two folder ends, then the others
 * of the same parts ("similar"); and the spheres so far. */
static void tw_sphere_report(const double *c)
{
    Buf b = {0};
    char id[32];
    int *in = calloc(doc.ncomps + 1, sizeof(int));
    put(&b, "");
    for (int i = 0; i < doc.ncomps; i++) {
        double *o = tw_origin(i), d[3] = {o[0] - c[0], o[1] - c[1], o[2] - c[2]};
        if (doc.comps[i].part && tw_len(d) <= tw_r) { in[i] = 1; snprintf(id, sizeof id, "%d;", doc.comps[i].id); put(&b, id); }
    }
    put(&b, "-1;-1;");
    for (int i = 0; i < doc.ncomps; i++) {
        if (in[i] || !doc.comps[i].part) continue;
        for (int k = 0; k < doc.ncomps; k++)
            if (in[k] && doc.comps[k].part == doc.comps[i].part) { snprintf(id, sizeof id, "%d;", doc.comps[i].id); put(&b, id); break; }
    }
    free(in);
    send("SphereSelection:InitTreeview", b.s);
    free(b.s);
    if (tw_nsph < 16) { memcpy(tw_sph[tw_nsph], c, sizeof(double) * 3); tw_sph[tw_nsph++][3] = tw_r; }
    Buf s = {0};
    char line[160];
    put(&s, "");
    for (int k = 0; k < tw_nsph; k++) { snprintf(line, sizeof line, "%g;%g;%g;%g\n", tw_sph[k][0], tw_sph[k][1], tw_sph[k][2], tw_sph[k][3]); put(&s, line); }
    send("SphereSelection:UpdateSfereAggiunte", s.s);
    free(s.s);
}

/* A point picked or typed, for the tool that is on. */
static void tw_point(int comp, const double *p)
{
    char b[256];
    int i = first_selected();
    if (tw_tool == TW_POINT) {
        tw_v3(b, sizeof b, p);
        send("PointSelection:SetPoint", b);
        if (tw_fly_pick == 'P' && i >= 0) { memcpy(tw_origin(i), p, sizeof(double) * 3); modified = 1; tw_fly_report(); }
    } else if (tw_tool == TW_DIST) {
        int k = tw_act & 1;
        memcpy(tw_pt[k], p, sizeof(double) * 3); tw_ptset[k] = 1; tw_ptcomp[k] = comp;
        if (k == 0) { tw_v3(b, sizeof b, p); send("PointSelection:SetPoint", b); tw_act = 1; send("distanceselection:ActivatePoint", "2"); }
        if (tw_ptset[0] && tw_ptset[1]) tw_report_distance();
    } else if (tw_tool == TW_THREE) {
        int k = tw_act % 3;
        memcpy(tw_pt[k], p, sizeof(double) * 3);
        snprintf(b, sizeof b, "%d;%g;%g;%g", k + 1, p[0], p[1], p[2]);
        send("ThreePoints:SetPoint", b);
        tw_act = k + 1;
    } else if (tw_tool == TW_SPHERE) {
        tw_sphere_report(p);
    }
}

static void tw_layers_report(void)
{
    Buf b = {0};
    char line[64];
    int count[256] = {0};
    put(&b, "");
    for (int k = 0; k < doc.nbodies; k++) if (doc.bodies[k].layer >= 0 && doc.bodies[k].layer < 256) count[doc.bodies[k].layer]++;
    for (int l = 0; l < 256; l++) if (count[l]) { snprintf(line, sizeof line, "%d;%d;%d|", l, !tw_layer_off[l], count[l]); put(&b, line); }
    char *s = malloc(b.n + 8);
    sprintf(s, "Set=%s", b.s);
    send("Layers", s);
    free(s); free(b.s);
}

/* A component is shown when one of its part's bodies is on a layer that is on. */
static void tw_apply_layers(void)
{
    for (int i = 0; i < doc.ncomps; i++) {
        int bodies = 0, on = 0;
        for (int k = 0; k < doc.nbodies; k++)
            if (doc.bodies[k].part == doc.comps[i].part && doc.comps[i].part) { bodies++; if (!tw_layer_off[doc.bodies[k].layer & 255]) on = 1; }
        if (bodies) vis[i] = on;
    }
    report_tree();
}

static void tw_xml(Buf *b, const char *s)
{
    char one[2] = {0, 0};
    for (; *s; s++) {
        if (*s == '<') put(b, "&lt;"); else if (*s == '>') put(b, "&gt;"); else if (*s == '&') put(b, "&amp;");
        else { one[0] = *s; put(b, one); }
    }
}

/* A component as an AlberoFacce.NodoBCKW: its subcomponents, or its part's bodies. With compare
 * on, a body is green when a body of that name is in another top component, red when not. */
static void tw_node(Buf *b, int i, int compare)
{
    char line[128];
    BlyComp *c = &doc.comps[i];
    put(b, "<NodoBCKW><ChildrenBCKW>");
    for (int k = 0; k < doc.ncomps; k++) if (doc.comps[k].parent == c->id) tw_node(b, k, compare);
    for (int k = 0; c->part && k < doc.nbodies; k++) {
        if (doc.bodies[k].part != c->part) continue;
        put(b, "<NodoBCKW><NameBCKW>");
        tw_xml(b, doc.bodies[k].name);
        put(b, "</NameBCKW>");
        if (compare) {
            int top = i, same = 0;
            while (find(doc.comps[top].parent) >= 0 && doc.comps[find(doc.comps[top].parent)].parent != 0) top = find(doc.comps[top].parent);
            for (int j = 0; j < doc.ncomps; j++) {
                if (!doc.comps[j].part || is_under(j, doc.comps[top].id)) continue;
                for (int q = 0; q < doc.nbodies; q++)
                    if (doc.bodies[q].part == doc.comps[j].part && !strcmp(doc.bodies[q].name, doc.bodies[k].name)) same = 1;
            }
            put(b, same ? "<R>0</R><G>160</G><B>0</B>" : "<R>200</R><G>0</G><B>0</B>");
        }
        snprintf(line, sizeof line, "<ID>b%d_%d</ID></NodoBCKW>", c->id, k);   /* in NodoBCKW's order */
        put(b, line);
    }
    put(b, "</ChildrenBCKW><NameBCKW>");
    tw_xml(b, c->name);
    snprintf(line, sizeof line, "</NameBCKW><ID>c%d</ID></NodoBCKW>", c->id);
    put(b, line);
}

static void tw_tree_report(int compare)
{
    Buf b = {0};
    put(&b, "<NodoBCKW><ChildrenBCKW>");
    for (int i = 0; i < doc.ncomps; i++) if (doc.comps[i].parent == 0) tw_node(&b, i, compare);
    put(&b, "</ChildrenBCKW></NodoBCKW>");
    send("AlberoFacce:CompileTree", b.s);
    free(b.s);
}

/* Radius: the distance of a part component's origin from the Z axis; of the selected ones, or of all. */
static void tw_minmax_report(void)
{
    char b[128];
    double lo = 0, hi = 0;
    int any = 0, selected = first_selected() >= 0;
    for (int i = 0; i < doc.ncomps; i++) {
        if (!doc.comps[i].part || (selected && !sel[i])) continue;
        double r = hypot(tw_origin(i)[0], tw_origin(i)[1]);
        if (!any || r < lo) lo = r;
        if (!any || r > hi) hi = r;
        any = 1;
    }
    snprintf(b, sizeof b, "%g;%g", lo, hi);
    send("MinMaxRad:Set", b);
}

static void tw_box_report(int only_selected)
{
    char b[256];
    double lo[3] = {0, 0, 0}, hi[3] = {0, 0, 0};
    int any = 0;
    for (int i = 0; i < doc.ncomps; i++) {
        if (!doc.comps[i].part || !vis[i] || (only_selected && !sel[i])) continue;
        for (int k = 0; k < 3; k++) {
            double v = tw_origin(i)[k];
            if (!any || v < lo[k]) lo[k] = v;
            if (!any || v > hi[k]) hi[k] = v;
        }
        any = 1;
    }
    snprintf(b, sizeof b, "%g;%g;%g;%g;%g;%g", lo[0], lo[1], lo[2], hi[0], hi[1], hi[2]);
    send("boundingbox:Box", b);
}

static void tw_section_end(void)
{
    for (int k = 0; k < tw_ncut; k++) { int i = find(tw_cut[k]); if (i >= 0) vis[i] = 1; }
    free(tw_cut); tw_cut = NULL; tw_ncut = 0;
}

static void tw_info(const char *text)
{
    send("Info_Text", text);
}

/* Returns 1 when c was a tool window's command. */
static int tool_windows_command(const char *c)
{
    char b[4096];
    double p[3] = {0, 0, 0};
    int i = first_selected(), id = 0;
    const char *log = getenv("NORMELIO_ENGINE_LOG");   /* the commands that reach the tools, one a line */
    FILE *lf = log && *log ? fopen(log, "a") : NULL;
    if (lf) { fprintf(lf, "%s\n", c); fclose(lf); }
    if (starts(c, "Engine:Pick=")) {
        sscanf(c + 12, "%d;%lf;%lf;%lf", &id, &p[0], &p[1], &p[2]);
        int k = find(id);
        if (k >= 0) {                         /* what lies under the cursor: the picked component and those behind it */
            Buf oa = {0};
            char t[128];
            put(&oa, "");
            for (int pass = 0; pass < 2; pass++)
                for (int j = 0; j < doc.ncomps; j++) {
                    double *a = tw_origin(j), *o = tw_origin(k);
                    if ((pass == 0) != (j == k) || !doc.comps[j].part || !vis[j] || fabs(a[0] - o[0]) > 1e-6 || fabs(a[1] - o[1]) > 1e-6) continue;
                    snprintf(t, sizeof t, "%s0,f%d,%d,m%d", oa.n ? ";" : "", doc.comps[j].id, doc.comps[j].id, doc.comps[j].id);
                    put(&oa, t);
                }
            send("Selection_SetOA", oa.s);
            free(oa.s);
        }
        if (tw_tool == TW_AXIS && k >= 0) {
            int a = tw_act & 1;
            memcpy(tw_ax[a], &doc.comps[k].m[8], sizeof(double) * 3); tw_axset[a] = 1;
            tw_report_axis();
            if (!strcmp(tw_axcmd, "measureangle") && a == 0 && !tw_axset[1]) { tw_act = 1; send("Angle:ActivatePoint", "2"); }
        } else if (tw_tool == TW_FACEINFO && k >= 0) {
            BlyComp *q = &doc.comps[k];
            Buf t = {0};
            char line[1200];
            snprintf(line, sizeof line, "Component: %s (%d)\nPart: %s\n", q->name, q->id, tw_part_name(q->part));
            put(&t, line);
            for (int j = 0; j < doc.nbodies; j++)
                if (q->part && doc.bodies[j].part == q->part) { snprintf(line, sizeof line, "Body: %s, layer %d\n", doc.bodies[j].name, doc.bodies[j].layer); put(&t, line); }
            snprintf(line, sizeof line, "Point: %g;%g;%g\nAxis: %g;%g;%g\n\n", p[0], p[1], p[2], q->m[8], q->m[9], q->m[10]);
            put(&t, line);
            send("FaceInfo_Text", t.s);
            free(t.s);
        } else if (tw_tool == TW_NONE && k >= 0) {
            for (int j = 0; j < doc.ncomps; j++) if (j != k) select_report(j, 0);
            select_report(k, 1);
        } else tw_point(id, p);
    } else if (strstr(c, ":setpointcoords:")) {
        sscanf(strstr(c, ":setpointcoords:") + 16, "%lf;%lf;%lf", &p[0], &p[1], &p[2]);
        tw_point(0, p);
    } else if (starts(c, "Engine:Handle=")) {
        tw_mode = atoi(c + 14);
        if (tw_mode > 0) { double *a = tw_flyaxis; a[0] = a[1] = a[2] = 0; a[(tw_mode - 1) / 2 % 3] = 1; }
        tw_fly_report();
    } else if (starts(c, "Engine:Tool=")) {
        const char *t = c + 12;
        if (!strcmp(t, "None")) { tw_tool = TW_NONE; tw_fly_pick = 0; }
        else if (!strcmp(t, "Point")) { tw_tool = TW_POINT; tw_fly_pick = 0; send("PointSelection:Open", ""); }
        else if (!strcmp(t, "ThreePoints")) { tw_tool = TW_THREE; tw_act = 0; tw_fly_pick = 0; send("ThreePoints:Open", ""); }
        else if (!strcmp(t, "Axis")) { tw_fly_pick = 0; send("AxisSelection:Open", ""); }
        else if (!strcmp(t, "Sphere")) send("SphereSelection:Open", "");
        else if (!strcmp(t, "MinMaxRad")) tw_minmax_report();
        else if (!strcmp(t, "Layers")) tw_layers_report();
        else if (!strcmp(t, "AlberoFacce")) tw_tree_report(0);
        else if (!strcmp(t, "Scale")) send("ScaleForm:Open", "");
        else if (!strcmp(t, "MatingConditions")) {
            Buf m = {0};
            put(&m, "");
            for (int j = 0; j < doc.ncomps; j++) if (doc.comps[j].part) { put(&m, doc.comps[j].name); put(&m, "\n"); }
            if (tw_gundrill[0]) { put(&m, "$GunDrill="); put(&m, tw_gundrill); }
            send("MatingConditions:Show", m.s);
            free(m.s);
        } else return 0;
    } else if (!strcmp(c, "setRotationPointB")) {
        tw_tool = TW_POINT; tw_fly_pick = 0;
    } else if (!strcmp(c, "distanceselection")) {
        tw_tool = TW_DIST; tw_act = 0; tw_ptset[0] = tw_ptset[1] = 0; tw_dist_axis = 0;
    } else if (starts(c, "distanceselection:")) {
        const char *t = c + 18;
        if (!strcmp(t, "point1:true")) tw_act = 0;
        else if (!strcmp(t, "point2:true")) tw_act = 1;
        else if (!strcmp(t, "AxisSelection")) tw_dist_axis = 1;
        else if (!strcmp(t, "close")) tw_tool = TW_NONE;
    } else if (!strcmp(c, "Distance:ShowInfo")) {
        snprintf(b, sizeof b, "Point 1: %g;%g;%g\nPoint 2: %g;%g;%g\nDistance: %g", tw_pt[0][0], tw_pt[0][1], tw_pt[0][2], tw_pt[1][0], tw_pt[1][1], tw_pt[1][2],
                 tw_len((double[]){tw_pt[1][0] - tw_pt[0][0], tw_pt[1][1] - tw_pt[0][1], tw_pt[1][2] - tw_pt[0][2]}));
        tw_info(b);
    } else if (!strcmp(c, "ShowInfoForSelected")) {
        Buf t = {0};
        char line[1200];
        put(&t, "");
        for (int j = 0; j < doc.ncomps; j++) {
            if (!sel[j]) continue;
            double *o = tw_origin(j);
            snprintf(line, sizeof line, "%s: part %s, origin %g;%g;%g\n", doc.comps[j].name, doc.comps[j].part ? tw_part_name(doc.comps[j].part) : "(assembly)", o[0], o[1], o[2]);
            put(&t, line);
        }
        tw_info(t.n ? t.s : "No component selected");
        free(t.s);
    } else if (!strcmp(c, "axisselection") || !strcmp(c, "measureangle")) {
        snprintf(tw_axcmd, sizeof tw_axcmd, "%s", c);
        tw_tool = TW_AXIS; tw_act = 0; tw_axset[0] = tw_axset[1] = 0;
    } else if (starts(c, "axisselection:") || (starts(c, tw_axcmd) && c[strlen(tw_axcmd)] == ':')) {
        const char *t = strchr(c, ':') + 1;     /* the axis window sends "axisselection:", its opener's prefix only to open and close */
        int a = tw_act & 1;
        static const double combo[6][3] = {{1, 0, 0}, {0, 1, 0}, {0, 0, 1}, {-1, 0, 0}, {0, -1, 0}, {0, 0, -1}};
        if (!strcmp(t, "axis1:true")) tw_act = 0;
        else if (!strcmp(t, "axis2:true")) tw_act = 1;
        else if (!strcmp(t, "ReverseB") && tw_axset[a]) { for (int k = 0; k < 3; k++) tw_ax[a][k] = -tw_ax[a][k] + 0.0; tw_report_axis(); }
        else if (starts(t, "SetAxisOnCombo:") && atoi(t + 15) >= 0 && atoi(t + 15) < 6) { memcpy(tw_ax[a], combo[atoi(t + 15)], sizeof(double) * 3); tw_axset[a] = 1; tw_report_axis(); }
        else if (!strcmp(t, "Apply") && tw_fly_pick == 'A' && tw_axset[a]) { memcpy(tw_flyaxis, tw_ax[a], sizeof(double) * 3); tw_has_flyaxis = 1; }
        else if (!strcmp(t, "close")) {
            tw_tool = TW_NONE;
            if (tw_dist_axis) { tw_tool = TW_DIST; tw_dist_axis = 0; send("distanceselection:ReShowForm", ""); }
            if (tw_fly_pick == 'A') { tw_fly_pick = 0; send("Fly_ReShowForm", ""); tw_fly_report(); }
        }
    } else if (!strcmp(c, "faceinfo")) {
        tw_tool = TW_FACEINFO;
    } else if (!strcmp(c, "faceinfo:close")) {
        tw_tool = TW_NONE;
    } else if (starts(c, "SphereSelection:")) {
        const char *t = c + 16;
        if (!strcmp(t, "Show")) { tw_tool = TW_SPHERE; tw_nsph = 0; tw_r = 0.1; }   /* a new window's bar starts at 0.1 mm */
        else if (starts(t, "SetRadiusBar_")) {      /* the window writes it in the user's culture: 2,5 or 2.5 */
            snprintf(b, sizeof b, "%s", t + 13);
            if (strchr(b, ',')) *strchr(b, ',') = '.';
            tw_r = atof(b);
        }
        else if (!strcmp(t, "Close")) tw_tool = TW_NONE;
        else if (starts(t, "AddSphere=") || starts(t, "NodeSelection_")) {
            const char *s = strpbrk(t, "=_") + 1;
            for (int j = 0; j < doc.ncomps; j++) select_report(j, 0);
            while (*s) { int q = find(atoi(s)); if (q >= 0) select_report(q, 1); s += strcspn(s, "|"); if (*s) s++; }
        }
    } else if (!strcmp(c, "moveclicked")) {
        if (i < 0) { send("ShowErrorMSG", "Select a component to move"); return 1; }
        tw_mode = 0; tw_start_id = doc.comps[i].id; memcpy(tw_start, doc.comps[i].m, sizeof tw_start);
        tw_fly_report();
    } else if (starts(c, "Fly_") && !starts(c, "Fly_SetItemMat=")) {
        const char *t = c + 4;
        if (i < 0) return 1;
        double *m = doc.comps[i].m;
        if (starts(t, "GoDelta=")) {
            double d;
            char *end;
            d = strtod(t + 8, &end);
            if (end == t + 8 || *end) { send("ShowErrorMSG", "The delta is not a number"); return 1; }
            if (tw_mode % 2 == 1) { for (int k = 0; k < 3; k++) m[12 + k] += d * tw_flyaxis[k]; }
            else if (tw_mode > 0) tw_rotate(m, tw_flyaxis, d);
            modified = 1;
        } else if (starts(t, "SetSnap=")) {
            if (t[8] == 'A') tw_asnap = atof(t + 10); else tw_dsnap = atof(t + 10);
        } else if (starts(t, "TransformHandleOnly=")) tw_handle_only = atoi(t + 20);
        else if (!strcmp(t, "AlignToAbsolute")) { for (int k = 0; k < 11; k++) m[k] = (k % 5 == 0); modified = 1; }
        else if (starts(t, "Align") && strlen(t) >= 6) {
            tw_flyaxis[0] = tw_flyaxis[1] = tw_flyaxis[2] = 0;
            tw_flyaxis[(t[5] - 'X') % 3] = t[6] == 'M' ? -1 : 1;
            tw_has_flyaxis = 1;
        } else if (!strcmp(t, "AxisSelection")) { tw_fly_pick = 'A'; send("AxisSelection:Open", ""); return 1; }
        else if (!strcmp(t, "PointSelection")) { tw_fly_pick = 'P'; tw_tool = TW_POINT; send("PointSelection:Open", ""); return 1; }
        else if (!strcmp(t, "ThreePoints")) { tw_fly_pick = 'T'; tw_tool = TW_THREE; tw_act = 0; send("ThreePoints:Open", ""); return 1; }
        else if (!strcmp(t, "ReSetItemMat") && doc.comps[i].id == tw_start_id) { memcpy(m, tw_start, sizeof tw_start); modified = 1; }
        else if (!strcmp(t, "saveCsysB|")) { send("ShowErrorMSG", "The coordinate system needs a name"); return 1; }
        else if (starts(t, "saveCsysB|")) { tw_save_csys(t + 10, m); tw_csys_report(); return 1; }
        else if (!strcmp(t, "DeleteSave") && tw_ncsys > 0) { tw_ncsys--; tw_csys_report(); return 1; }
        else if (starts(t, "SetCsys=")) {
            double n[16];
            if (sscanf(t + 8, "%lf %lf %lf %lf %lf %lf %lf %lf %lf %lf %lf %lf %lf %lf %lf %lf", &n[0], &n[1], &n[2], &n[3], &n[4], &n[5], &n[6], &n[7],
                       &n[8], &n[9], &n[10], &n[11], &n[12], &n[13], &n[14], &n[15]) == 16) { memcpy(m, n, sizeof n); modified = 1; }
        } else return 1;
        tw_fly_report();
    } else if (starts(c, "ThreePoints:Apply=")) {
        double m[16], q[3][3];
        if (sscanf(c + 18, "%lf;%lf;%lf;%lf;%lf;%lf;%lf;%lf;%lf", &q[0][0], &q[0][1], &q[0][2], &q[1][0], &q[1][1], &q[1][2], &q[2][0], &q[2][1], &q[2][2]) != 9 || !tw_three_csys(q, m)) {
            send("ShowErrorMSG", "The three points do not make a coordinate system");
            return 1;
        }
        snprintf(b, sizeof b, "3 Points %d", tw_ncsys + 1);
        tw_save_csys(b, m);
        tw_tool = TW_NONE;
        if (tw_fly_pick == 'T' && i >= 0) { memcpy(doc.comps[i].m, m, sizeof m); modified = 1; tw_fly_pick = 0; tw_fly_report(); send("Fly_ReShowForm", ""); }
        else tw_csys_report();
    } else if (starts(c, "MinMaxRad:Select=")) {
        double lo = 0, hi = 0;
        sscanf(c + 17, "%lf;%lf", &lo, &hi);
        for (int j = 0; j < doc.ncomps; j++) {
            double r = hypot(tw_origin(j)[0], tw_origin(j)[1]);
            select_report(j, doc.comps[j].part && r >= lo - 1e-9 && r <= hi + 1e-9);
        }
        tw_minmax_report();
    } else if (starts(c, "boundingbox:Compute=")) {
        tw_box_report(atoi(c + 20));
    } else if (!strcmp(c, "LiveSection")) {
        if (tw_section) { tw_section = 0; tw_section_end(); report_tree(); send("livesection:close", ""); }
        else { tw_section = 1; send("livesection:show", ""); }
    } else if (starts(c, "livesection:plane:")) {
        int axis = 0; double at = 0;
        sscanf(c + 18, "%d;%lf", &axis, &at);
        tw_section_end();
        for (int j = 0; j < doc.ncomps; j++)
            if (doc.comps[j].part && vis[j] && tw_origin(j)[axis % 3] > at) {
                vis[j] = 0;
                tw_cut = realloc(tw_cut, sizeof(int) * (tw_ncut + 1)); tw_cut[tw_ncut++] = doc.comps[j].id;
            }
        report_tree();
        snprintf(b, sizeof b, "%d", tw_ncut);
        send("livesection:cut", b);
    } else if (!strcmp(c, "livesection:close")) {
        tw_section = 0; tw_section_end(); report_tree();
    } else if (starts(c, "ScaleForm:Scale=")) {
        double f = atof(c + 16);
        int n = 0;
        if (f <= 0) return 1;
        for (int j = 0; j < doc.ncomps; j++) if (sel[j]) { for (int k = 0; k < 11; k++) if (k % 4 != 3) doc.comps[j].m[k] *= f; n++; modified = 1; }
        snprintf(b, sizeof b, "%d;%g", n, f);
        send("ScaleForm:Scaled", b);
    } else if (starts(c, "Layers:Set=")) {
        const char *s = c + 11;
        while (*s) { int l = atoi(s), on = 1; const char *semi = strchr(s, ';'); if (semi) on = atoi(semi + 1); if (l >= 0 && l < 256 && *s != ';') tw_layer_off[l] = !on; s += strcspn(s, "|"); if (*s) s++; }
        tw_apply_layers();
    } else if (starts(c, "AlberoFacce:SelectNodo=c")) {
        int q = find(atoi(c + 24));
        const char *bar = strchr(c, '|');
        if (q >= 0 && bar) vis[q] = atoi(bar + 1);
    } else if (!strcmp(c, "AlberoFacce:AggiornaVis2")) {
        report_tree();
    } else if (starts(c, "AlberoFacce:AddComponent=")) {
        char files[4096], *f, *save;
        snprintf(files, sizeof files, "%s", c + 25);
        for (f = strtok_r(files, "|", &save); f; f = strtok_r(NULL, "|", &save)) add_file(f, doc.ncomps ? doc.comps[0].id : 0);
        modified = 1;
        report_parts(); report_tree(); tw_tree_report(0);
    } else if (!strcmp(c, "AlberoFacce:Run") || !strcmp(c, "AlberoFacce:CompareSelected")) {
        tw_tree_report(1);
    } else if (starts(c, "MatingConditions:SetGunDrill=$GunDrill=")) {
        if (!strncmp(c + 39, "AXE_,", 5)) { send("ShowErrorMSG", "The gun drill needs a parent"); return 1; }
        snprintf(tw_gundrill, sizeof tw_gundrill, "%s", c + 39);
        send("MatingConditions:SetGunDrill", tw_gundrill);
    } else if (starts(c, "Selection_Select=")) {
        const char *t = c + 17;
        if (t[0] == 'f' || t[0] == 'm') { snprintf(b, sizeof b, "%s;%s", t[0] == 'f' ? "151" : "152", t); send("Selection_AddToSelection", b); }
        else { int q = find(atoi(t)); if (q >= 0) select_report(q, 1); }
    } else return 0;
    return 1;
}
/* end of tool windows */

/* Sends the reports of a taken inbox file, from a thread of the engine's own as the real engine
 * does. Each file gets a thread that ends after it: a thread that entered the runtime through the
 * callback and lived on would keep Mono from ending the process after the window closed. */
static void *inbox_send(void *arg)
{
    const char *taken = arg;
    char line[8192];
    FILE *in = fopen(taken, "r");
    while (in && fgets(line, sizeof line, in)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!line[0]) continue;
        if (line[0] == '>') { ExecuteCommand(line + 1); continue; }   /* tool windows: the user's own 3D actions */
        char *bar = strchr(line, '|');
        if (bar) *bar = 0;
        send(line, bar ? bar + 1 : NULL);
    }
    if (in) fclose(in);
    return NULL;
}

static void *inbox_thread(void *arg)
{
    const char *inbox = arg;
    char taken[4200];
    pthread_t t;
    snprintf(taken, sizeof taken, "%s.taken", inbox);
    for (;;) {
        usleep(200000);
        if (rename(inbox, taken) != 0) continue;
        if (pthread_create(&t, NULL, inbox_send, taken) == 0) pthread_join(t, NULL);
        remove(taken);
    }
    return NULL;
}

/* other tool windows: the parts list's and the filters' attributes ("BOM:GetAttributes"
 * answered by "BOM:AllAttributes" rows "componentId|key=value|..."), the search by name and
 * attributes ("Attributes:get=AND|OR" then rules "key=regex" joined by 'ç', answered by
 * "Attributes:SetC" with one component id a line), the 3D labels ("LabelCompoRManager:", shown
 * through "TextOnRenderPanel" with $NAME, $WEIGHT and $ATTR:x: filled in from the component they
 * are placed on; while the label window is on, selecting a component places one on it with the
 * template last sent for ALL, as a pick in the 3D view does), the dimensions and labels list ("QuoteForm_", answered by "QuoteForm_UpdateRows"
 * rows "LBL#id#text#visible" joined by ';'), the face selection by rules (opened by
 * "Selection_AdvancedSelection=StartF"; a plain .bly holds no faces, so every rule set selects
 * none), and the markups' screenshot ("Markup3D:GetScreenShot",
 * a base64 BMP of one bar a visible component, since nothing is drawn). */
#include <regex.h>

typedef struct { int id, comp, visible; double x, y, z; char text[BLY_NAME]; } Label3D;
static Label3D *labels;
static int nlabels, nextlabel = 1, labelmode;
static char label_template[BLY_NAME] = "$NAME";

static const char *part_attr(int part, const char *key)
{
    for (int k = 0; part && k < doc.nattrs; k++)
        if (doc.attrs[k].part == part && !strcmp(doc.attrs[k].key, key)) return doc.attrs[k].value;
    return NULL;
}

/* "\n<id>|..." with the requested attributes of component i's part, in the requested order
 * (attrs is "attr|attr..."): "key=value" ("key=" when the part has none), and for "$WEIGHT" the
 * weight alone (attribute Weight, 0 when missing), as DatiParteBOM reads them. */
static void attr_row(Buf *b, int i, const char *attrs)
{
    char t[2 * BLY_NAME + 4], key[BLY_NAME];
    const char *v;
    snprintf(t, sizeof t, "%s%d", b->n ? "\n" : "", doc.comps[i].id);
    put(b, t);
    while (attrs && *attrs) {
        const char *e = strchr(attrs, '|');
        snprintf(key, sizeof key, "%.*s", (int)(e ? e - attrs : (long)strlen(attrs)), attrs);
        if (!strcmp(key, "$WEIGHT")) snprintf(t, sizeof t, "|%s", (v = part_attr(doc.comps[i].part, "Weight")) ? v : "0");
        else snprintf(t, sizeof t, "|%s=%s", key, (v = part_attr(doc.comps[i].part, key)) ? v : "");
        put(b, t);
        attrs = e ? e + 1 : NULL;
    }
}

/* s is "title=value|attr|attr...": components whose part has attribute title equal to value are left out. */
static void bom_attributes(const char *s)
{
    char title[BLY_NAME] = "", value[BLY_NAME] = "";
    const char *eq = strchr(s, '='), *bar = strchr(s, '|');
    if (eq && (!bar || eq < bar)) {
        snprintf(title, sizeof title, "%.*s", (int)(eq - s), s);
        snprintf(value, sizeof value, "%.*s", (int)((bar ? bar : eq + strlen(eq)) - eq - 1), eq + 1);
    }
    Buf b = {0};
    put(&b, "");
    for (int i = 0; i < doc.ncomps; i++) {
        const char *v = title[0] ? part_attr(doc.comps[i].part, title) : NULL;
        if (v && !strcmp(v, value)) continue;
        attr_row(&b, i, bar ? bar + 1 : NULL);
    }
    send("BOM:AllAttributes", b.s);
    free(b.s);
}

static int rule_matches(int i, const char *key, const char *pattern)
{
    regex_t re;
    int ok = 0;
    const char *v = !strcmp(key, "$NAME") ? doc.comps[i].name : part_attr(doc.comps[i].part, key);
    if (!v || regcomp(&re, pattern, REG_EXTENDED | REG_ICASE | REG_NOSUB) != 0) return 0;
    ok = regexec(&re, v, 0, NULL, 0) == 0;
    regfree(&re);
    return ok;
}

/* q is "AND" or "OR", then rules "key=pattern", each after the separator 'ç' (UTF-8 or Latin-1). */
static void find_by_attributes(const char *q)
{
    char rules[8192], *r[64];
    int n = 0, and_ = starts(q, "AND");
    strncpy(rules, q, sizeof rules - 1); rules[sizeof rules - 1] = 0;
    for (char *p = rules; *p && n < 64; ) {
        char *sep = strstr(p, "\xc3\xa7"), *sep1 = strchr(p, '\xe7');
        int len = 2;
        if (!sep || (sep1 && sep1 < sep)) { sep = sep1; len = 1; }
        if (!sep) { if (p != rules) r[n++] = p; break; }
        *sep = 0;
        if (p != rules) r[n++] = p;
        p = sep + len;
    }
    Buf b = {0};
    put(&b, "");
    for (int i = 0; i < doc.ncomps; i++) {
        int hits = 0;
        for (int k = 0; k < n; k++) {
            char *eq = strchr(r[k], '=');
            if (!eq) continue;
            *eq = 0;
            hits += rule_matches(i, r[k], eq + 1);
            *eq = '=';
        }
        if (n && (and_ ? hits == n : hits > 0)) {
            char t[32];
            snprintf(t, sizeof t, "%s%d", b.n ? "\n" : "", doc.comps[i].id);
            put(&b, t);
        }
    }
    send("Attributes:SetC", b.s);
    free(b.s);
}

/* The label text with $NAME, $WEIGHT and $ATTR:key: of component index ci filled in. */
static void expand_label(char *out, size_t size, const char *t, int ci)
{
    size_t n = 0;
    const char *v;
    char key[BLY_NAME];
    out[0] = 0;
    while (*t && n + 1 < size) {
        v = NULL;
        if (ci >= 0 && starts(t, "$NAME")) { v = doc.comps[ci].name; t += 5; }
        else if (ci >= 0 && starts(t, "$WEIGHT")) { v = part_attr(doc.comps[ci].part, "Weight"); if (!v) v = "0"; t += 7; }
        else if (ci >= 0 && starts(t, "$ATTR:") && strchr(t + 6, ':')) {
            const char *e = strchr(t + 6, ':');
            snprintf(key, sizeof key, "%.*s", (int)(e - t - 6), t + 6);
            v = part_attr(doc.comps[ci].part, key);
            if (!v) v = "";
            t = e + 1;
        }
        if (v) { n += snprintf(out + n, size - n, "%s", v); if (n >= size) n = size - 1; }
        else out[n++] = *t++, out[n] = 0;
    }
}

static void quote_rows(void)
{
    Buf b = {0};
    char t[2 * BLY_NAME];
    put(&b, "");
    for (int k = 0; k < nlabels; k++) {
        snprintf(t, sizeof t, "%sLBL#%d#\"%s\"#%d", b.n ? ";" : "", labels[k].id, labels[k].text, labels[k].visible);
        put(&b, t);
    }
    send("QuoteForm_UpdateRows", b.s);
    free(b.s);
}

/* The labels on the view, and the list of the dimensions window. */
static void report_labels(void)
{
    Buf b = {0};
    char text[BLY_NAME], t[2 * BLY_NAME];
    put(&b, "");
    for (int k = 0; k < nlabels; k++) {
        if (!labels[k].visible) continue;
        expand_label(text, sizeof text, labels[k].text, find(labels[k].comp));
        for (char *p = text; *p; p++) if (*p == '|') *p = '/';
        snprintf(t, sizeof t, "L%d|%s|%d;%d|1\xc2\xa7", labels[k].id, text, 200 + (int)labels[k].x, 200 + (int)labels[k].y);
        put(&b, t);
    }
    send("TextOnRenderPanel", b.s);
    free(b.s);
    quote_rows();
}

static void add_label(double x, double y, double z, const char *text, int comp)
{
    labels = realloc(labels, sizeof(Label3D) * (nlabels + 1));
    Label3D *l = &labels[nlabels++];
    l->id = nextlabel++; l->comp = comp; l->visible = 1;
    l->x = x; l->y = y; l->z = z;
    strncpy(l->text, text, BLY_NAME - 1); l->text[BLY_NAME - 1] = 0;
}

static Label3D *label_by_id(int id)
{
    for (int k = 0; k < nlabels; k++) if (labels[k].id == id) return &labels[k];
    return NULL;
}

static void base64_11(Buf *b, const unsigned char *d, size_t n)
{
    static const char *a = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    char q[5] = {0};
    for (size_t i = 0; i < n; i += 3) {
        unsigned v = d[i] << 16 | (i + 1 < n ? d[i + 1] << 8 : 0) | (i + 2 < n ? d[i + 2] : 0);
        q[0] = a[v >> 18 & 63]; q[1] = a[v >> 12 & 63];
        q[2] = i + 1 < n ? a[v >> 6 & 63] : '='; q[3] = i + 2 < n ? a[v & 63] : '=';
        put(b, q);
    }
}

/* A 96x64 24-bit BMP: light grey, one dark bar a visible component. */
static void write_screenshot(void)
{
    enum { W = 96, H = 64, SIZE = 54 + W * H * 3 };
    static unsigned char bmp[SIZE];
    unsigned hdr[] = { SIZE, 0, 54, 40, W, H, 1 | 24 << 16, 0, W * H * 3, 2835, 2835, 0, 0 };
    bmp[0] = 'B'; bmp[1] = 'M';
    memcpy(bmp + 2, hdr, sizeof hdr);
    int bars = 0;
    for (int i = 0; i < doc.ncomps; i++) bars += vis[i] && doc.comps[i].part;
    for (int y = 0; y < H; y++)
        for (int x = 0; x < W; x++) {
            int bar = bars ? x * bars / W : -1, in = bars && x % (W / bars) > 2 && y > 8 && y < H - 8;
            unsigned char *p = bmp + 54 + (y * W + x) * 3;
            p[0] = p[1] = p[2] = in && bar >= 0 ? 90 : 220;
        }
    Buf b = {0};
    put(&b, "");
    base64_11(&b, bmp, SIZE);
    send("Markup3D:SetScreenShot", b.s);
    free(b.s);
}

/* Handles the commands above; returns 0 for any other command. */
static int other_tool_windows_command(const char *c)
{
    double x, y, z;
    int n = 0;
    static const BlyComp *labeldoc;
    if (doc.comps != labeldoc) { nlabels = 0; labeldoc = doc.comps; }   /* labels belong to the open document */
    if (starts(c, "BOM:GetAttributes|")) bom_attributes(c + 18);
    else if (starts(c, "Attributes:get=")) find_by_attributes(c + 15);
    else if (starts(c, "LabelCompoRManager:AggiungiLabel_") && sscanf(c + 33, "%lf;%lf;%lf;%n", &x, &y, &z, &n) == 3 && n) {
        int i = first_selected();
        add_label(x, y, z, c + 33 + n, i >= 0 ? doc.comps[i].id : 0);
        report_labels();
    } else if (labelmode && starts(c, "Selection_MultiSelect=") && find(atoi(c + 22)) >= 0) {
        int i = find(atoi(c + 22));
        add_label(doc.comps[i].m[12], doc.comps[i].m[13] + 30 * nlabels, doc.comps[i].m[14], label_template, doc.comps[i].id);
        report_labels();
        return 0;   /* the selection itself goes on */
    } else if (starts(c, "LabelCompoRManager:On") || starts(c, "LabelCompoRManager:Off")) {
        labelmode = c[20] == 'n';
    } else if (starts(c, "LabelCompoRManager:SetTextTemplate=")) {
        const char *bar = strchr(c + 35, '|');
        if (!bar) return 1;
        if (starts(c + 35, "ALL|")) { strncpy(label_template, bar + 1, BLY_NAME - 1); label_template[BLY_NAME - 1] = 0; }
        for (int k = 0; k < nlabels; k++)
            if (starts(c + 35, "ALL|") || (c[35] == 'L' && atoi(c + 36) == labels[k].id))
                { strncpy(labels[k].text, bar + 1, BLY_NAME - 1); labels[k].text[BLY_NAME - 1] = 0; }
        report_labels();
    } else if (starts(c, "LabelCompoRManager:")) {
        /* Save=ALL: the labels stay in the engine's memory */
    } else if (!strcmp(c, "QuoteForm_Open")) quote_rows();
    else if (starts(c, "QuoteForm_ReverseVisible_") && label_by_id(atoi(c + 25))) {
        label_by_id(atoi(c + 25))->visible ^= 1;
        report_labels();
    } else if (starts(c, "QuoteForm_Delete_") && label_by_id(atoi(c + 17))) {
        Label3D *l = label_by_id(atoi(c + 17));
        memmove(l, l + 1, sizeof(Label3D) * (labels + nlabels - l - 1));
        nlabels--;
        report_labels();
    } else if (!strcmp(c, "QuoteForm_DeleteAll")) {
        nlabels = 0;
        report_labels();
    } else if (!strcmp(c, "QuoteForm_HideAll") || !strcmp(c, "QuoteForm_ShowAll")) {
        for (int k = 0; k < nlabels; k++) labels[k].visible = c[10] == 'S';
        report_labels();
    } else if (starts(c, "QuoteForm_SalvaQuote_")) {
        FILE *f = fopen(c + 21, "w");
        if (!f) { send("ShowErrorMSG", "Cannot write the labels file"); return 1; }
        for (int k = 0; k < nlabels; k++)
            fprintf(f, "LABEL\t%d\t%d\t%g\t%g\t%g\t%s\n", labels[k].comp, labels[k].visible, labels[k].x, labels[k].y, labels[k].z, labels[k].text);
        fclose(f);
    } else if (starts(c, "QuoteForm_LeggiQuote_")) {
        FILE *f = fopen(c + 21, "r");
        char line[2 * BLY_NAME];
        int comp, v, p;
        if (!f) { send("ShowErrorMSG", "Cannot read the labels file"); return 1; }
        while (fgets(line, sizeof line, f)) {
            line[strcspn(line, "\r\n")] = 0;
            if (sscanf(line, "LABEL\t%d\t%d\t%lf\t%lf\t%lf\t%n", &comp, &v, &x, &y, &z, &p) == 5 && p) {
                add_label(x, y, z, line + p, comp);
                labels[nlabels - 1].visible = v;
            }
        }
        fclose(f);
        report_labels();
    } else if (starts(c, "QuoteForm_")) {
        /* Select_, UnselectAll, Close: nothing drawn to highlight */
    } else if (!strcmp(c, "Selection_AdvancedSelection=StartF")) {
        send("Selection_AdvancedSelection", "");
    } else if (starts(c, "Selection_AdvancedSelection=ApplyFilter=")) {
        send("Selection_AdvancedSelectionSetData", c[40] ? "0|0|0 faces (a plain .bly holds none)" : "0|0|no rule");
    } else if (!strcmp(c, "Selection_AdvancedSelection=GetFilterFromSelected")) {
        send("Selection_AdvancedSelectionSetFilter", "");   /* no face is selected */
    } else if (!strcmp(c, "Markup3D:GetScreenShot")) {
        write_screenshot();
    } else if (starts(c, "Markup3D:")) {
        /* the spheres are drawn by the real engine only */
    } else return 0;
    return 1;
}

/* Export To Step and Export To STL ("ExportTo:STEP|file|flat;explode;body;curve;skipblank",
 * "ExportTo:STL|file"): the open document as an ISO-10303-21 file (AP214, as the CATIA stand-in
 * writes it: a PRODUCT for each part and for each component that holds others, a
 * NEXT_ASSEMBLY_USAGE_OCCURRENCE with its placement for each component below a root, the bodies as
 * MANIFOLD_SOLID_BREP and the curves as GEOMETRIC_CURVE_SET with their layers; body or curve 0
 * leaves those out, skip blank 1 leaves out hidden components; flat and explode change nothing),
 * or as an ASCII STL with a solid for each body of each part component (without facets: the
 * stand-in holds no geometry). */
#include <stdarg.h>
typedef struct { int key, pd, sr; } StpProduct;
static StpProduct *stp_products;
static int stp_nproducts, stp_n, stp_body, stp_curve, stp_skipblank;

static int stp_add(Buf *b, const char *fmt, ...)
{
    char head[32];
    va_list ap;
    va_start(ap, fmt);
    int l = vsnprintf(NULL, 0, fmt, ap);
    va_end(ap);
    char *line = malloc(l + 1);
    va_start(ap, fmt);
    vsnprintf(line, l + 1, fmt, ap);
    va_end(ap);
    snprintf(head, sizeof head, "#%d=", ++stp_n);
    put(b, head); put(b, line); put(b, ";\n");
    free(line);
    return stp_n;
}

/* A quoted STEP string ('' for a quote). */
static const char *stp_q(char *out, const char *s)
{
    size_t n = 0;
    out[n++] = '\'';
    for (; *s && n < 2 * BLY_NAME; s++) { if (*s == '\'') out[n++] = '\''; out[n++] = *s; }
    out[n++] = '\''; out[n] = 0;
    return out;
}

/* Three numbers "(x,y,z)" as STEP reals. */
static const char *stp_v(char *out, const double *v)
{
    char r[3][40];
    for (int k = 0; k < 3; k++) {
        snprintf(r[k], sizeof r[k], "%.10G", v[k] == 0 ? 0 : v[k]);
        char *e = strchr(r[k], 'E');
        if (!strchr(r[k], '.')) { if (e) { memmove(e + 1, e, strlen(e) + 1); *e = '.'; } else strcat(r[k], "."); }
    }
    sprintf(out, "(%s,%s,%s)", r[0], r[1], r[2]);
    return out;
}

static int has_children(int i)
{
    for (int k = 0; k < doc.ncomps; k++) if (doc.comps[k].parent == doc.comps[i].id) return 1;
    return 0;
}

/* The product of component i, written once (a part's product is shared by its components);
 * returns its index in stp_products. */
static int stp_product(Buf *b, int i)
{
    BlyComp *c = &doc.comps[i];
    int assy = !c->part || has_children(i), key = assy ? -c->id : c->part;
    char q[2 * BLY_NAME + 4], v[3][128];
    for (int k = 0; k < stp_nproducts; k++) if (stp_products[k].key == key) return k;
    const char *name = c->part ? tw_part_name(c->part) : c->name;
    stp_q(q, name);
    int p = stp_add(b, "PRODUCT(%s,%s,'',(#2))", q, q);
    int pdf = stp_add(b, "PRODUCT_DEFINITION_FORMATION('','',#%d)", p);
    int pd = stp_add(b, "PRODUCT_DEFINITION('design','',#%d,#3)", pdf);
    int pds = stp_add(b, "PRODUCT_DEFINITION_SHAPE('','',#%d)", pd);
    Buf items = {0};
    int *ids = malloc(sizeof(int) * (doc.nbodies + doc.ncurves + 1)), *layers = malloc(sizeof(int) * (doc.nbodies + doc.ncurves + 1)), n = 0;
    put(&items, "");
    for (int k = 0; c->part && stp_body && k < doc.nbodies; k++)
        if (doc.bodies[k].part == c->part) { layers[n] = doc.bodies[k].layer; ids[n++] = stp_add(b, "MANIFOLD_SOLID_BREP(%s,$)", stp_q(q, doc.bodies[k].name)); }
    for (int k = 0; c->part && stp_curve && k < doc.ncurves; k++)
        if (doc.curves[k].part == c->part) { layers[n] = doc.curves[k].layer; ids[n++] = stp_add(b, "GEOMETRIC_CURVE_SET(%s,())", stp_q(q, doc.curves[k].name)); }
    for (int k = 0; k < n; k++) { snprintf(v[0], sizeof v[0], "%s#%d", k ? "," : "", ids[k]); put(&items, v[0]); }
    int sr = stp_add(b, "SHAPE_REPRESENTATION(%s,(%s),#4)", stp_q(q, name), items.s);
    stp_add(b, "SHAPE_DEFINITION_REPRESENTATION(#%d,#%d)", pds, sr);
    for (int k = 0; k < n; k++) {          /* one assignment a layer, at its first item */
        int first = 1;
        for (int j = 0; j < k; j++) if (layers[j] == layers[k]) first = 0;
        if (!first) continue;
        items.n = 0; put(&items, "");
        for (int j = k; j < n; j++) if (layers[j] == layers[k]) { snprintf(v[0], sizeof v[0], "%s#%d", items.n ? "," : "", ids[j]); put(&items, v[0]); }
        stp_add(b, "PRESENTATION_LAYER_ASSIGNMENT('%d','',(%s))", layers[k], items.s);
    }
    free(items.s); free(ids); free(layers);
    stp_products = realloc(stp_products, sizeof(StpProduct) * (stp_nproducts + 1));
    int me = stp_nproducts++;
    stp_products[me].key = key; stp_products[me].pd = pd; stp_products[me].sr = sr;
    for (int k = 0; assy && k < doc.ncomps; k++) {
        if (doc.comps[k].parent != c->id || (stp_skipblank && !vis[k])) continue;
        int child = stp_product(b, k);
        double *m = doc.comps[k].m;
        int o = stp_add(b, "CARTESIAN_POINT('',%s)", stp_v(v[0], m + 12));
        stp_add(b, "DIRECTION('',%s)", stp_v(v[1], m + 8));
        stp_add(b, "DIRECTION('',%s)", stp_v(v[2], m));
        int ax = stp_add(b, "AXIS2_PLACEMENT_3D('',#%d,#%d,#%d)", o, o + 1, o + 2);
        int idt = stp_add(b, "ITEM_DEFINED_TRANSFORMATION('','',#8,#%d)", ax);
        int rr = stp_add(b, "(REPRESENTATION_RELATIONSHIP('','',#%d,#%d)REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#%d)SHAPE_REPRESENTATION_RELATIONSHIP())", stp_products[child].sr, sr, idt);
        stp_q(q, doc.comps[k].name);
        int nauo = stp_add(b, "NEXT_ASSEMBLY_USAGE_OCCURRENCE(%s,%s,%s,#%d,#%d,$)", q, q, q, pd, stp_products[child].pd);
        int opds = stp_add(b, "PRODUCT_DEFINITION_SHAPE('','',#%d)", nauo);
        stp_add(b, "CONTEXT_DEPENDENT_SHAPE_REPRESENTATION(#%d,#%d)", rr, opds);
    }
    return me;
}

/* s is "STEP|file|flags" or "STL|file". */
static void export_to(const char *s)
{
    char file[4096], flags[5] = {0, 0, 1, 1, 1};
    const char *bar = strchr(s, '|'), *bar2 = bar ? strchr(bar + 1, '|') : NULL;
    if (!bar) return;
    snprintf(file, sizeof file, "%.*s", (int)(bar2 ? bar2 - bar - 1 : (long)strlen(bar + 1)), bar + 1);
    const char *f = bar2 ? bar2 + 1 : NULL;
    for (int k = 0; f && *f && k < 5; k++, f = strchr(f, ';') ? strchr(f, ';') + 1 : NULL) flags[k] = *f == '1';
    FILE *out = fopen(file, "w");
    if (!out) { send("ShowErrorMSG", "Cannot write the export file"); return; }
    if (starts(s, "STL|")) {
        for (int i = 0; i < doc.ncomps; i++)
            for (int k = 0; doc.comps[i].part && k < doc.nbodies; k++)
                if (doc.bodies[k].part == doc.comps[i].part)
                    fprintf(out, "solid %s/%s\nendsolid %s/%s\n", doc.comps[i].name, doc.bodies[k].name, doc.comps[i].name, doc.bodies[k].name);
        fclose(out);
        return;
    }
    Buf b = {0};
    stp_n = 8; stp_nproducts = 0;
    stp_body = flags[2]; stp_curve = flags[3]; stp_skipblank = flags[4];
    put(&b, "#1=APPLICATION_CONTEXT('automotive design');\n#2=PRODUCT_CONTEXT('',#1,'mechanical');\n"
            "#3=PRODUCT_DEFINITION_CONTEXT('part definition',#1,'design');\n#4=GEOMETRIC_REPRESENTATION_CONTEXT(3);\n"
            "#5=CARTESIAN_POINT('',(0.,0.,0.));\n#6=DIRECTION('',(0.,0.,1.));\n#7=DIRECTION('',(1.,0.,0.));\n#8=AXIS2_PLACEMENT_3D('',#5,#6,#7);\n");
    for (int i = 0; i < doc.ncomps; i++) if (doc.comps[i].parent == 0) stp_product(&b, i);
    const char *name = strrchr(file, '/') ? strrchr(file, '/') + 1 : file;
    char q[2 * BLY_NAME + 4];
    fprintf(out, "ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('NormeLioLib stand-in STEP export'),'2;1');\n"
                 "FILE_NAME(%s,'',(''),(''),'NormeLioLib stand-in','NormeLioLib','');\n"
                 "FILE_SCHEMA(('AUTOMOTIVE_DESIGN { 1 0 10303 214 1 1 1 1 }'));\nENDSEC;\nDATA;\n%sENDSEC;\nEND-ISO-10303-21;\n",
            stp_q(q, name), b.s);
    fclose(out);
    free(b.s);
}

EXPORT void CALL InitBlyBly(void *hwnd)
{
    static int started;
    const char *inbox = getenv("NORMELIO_ENGINE_INBOX");
    pthread_t t;
    (void)hwnd;
    close_doc();
    if (inbox && *inbox && !started && pthread_create(&t, NULL, inbox_thread, (void *)inbox) == 0) {
        pthread_detach(t);
        started = 1;
    }
}

EXPORT void CALL RegisterCbFunc(Callback f) { cb = f; }

/* AlsaRel's GL module: the hook through which a pick in the 3D view reaches the command
 * callback that AlsaRel's tools register (hsp); it gets the pick's "<component id>;x;y;z". */
typedef void (CALL *PickHook)(const char *pick);
static PickHook pick_hook;
EXPORT void CALL RegisterPickHook(PickHook f) { pick_hook = f; }

EXPORT int CALL IsAssemblyModified(void) { return open_ && modified; }

EXPORT void CALL ExecuteCommand(const char *c)
{
    if (!c) return;
    if (pick_hook && starts(c, "Engine:Pick=")) pick_hook(c + 12);   /* AlsaRel's GL module */
    if (starts(c, "Engine:Send=")) {
        char a[4096];
        const char *bar = strchr(c + 12, '|');
        size_t l = bar ? (size_t)(bar - (c + 12)) : strlen(c + 12);
        if (l >= sizeof a) l = sizeof a - 1;
        memcpy(a, c + 12, l); a[l] = 0;
        send(a, bar ? bar + 1 : NULL);
    } else if (starts(c, "OpenFile=") || starts(c, "OpenFileSynch=")) {
        open_doc(strchr(c, '=') + 1);
    } else if (!strcmp(c, "CloseAssy") || !strcmp(c, "Close")) {
        close_doc();
    } else if (!strcmp(c, "Settings:GetUnits")) {
        send("SetUnits", "0;1");
    } else if (!strcmp(c, "License:Init")) {
        send("SetExtraText", " - Demo Mode");
        send("LicenseActivation", "NOLICENSE");
    } else if (!open_) {
        return;
    } else if (tool_windows_command(c)) {
    } else if (other_tool_windows_command(c)) {
    } else if (starts(c, "BlyDisplayO:SetIsVisible=")) {
        set_vis_to = flag_after_colon(c) == 0;
        each_id(c + 25, set_vis);
        modified = 1;
        report_tree();
    } else if (starts(c, "BlyDisplayO:IsolateComponents=")) {
        each_id(c + 30, isolate_add);
        isolate();
        report_tree();
    } else if (!strcmp(c, "IsolateComponent")) {
        for (int i = 0; i < doc.ncomps; i++) if (sel[i]) isolate_add(doc.comps[i].id);
        if (nisolate) isolate();
        report_tree();
    } else if (!strcmp(c, "hideselected")) {
        for (int i = 0; i < doc.ncomps; i++) if (sel[i]) vis[i] = 0;
        report_tree();
    } else if (!strcmp(c, "showall") || !strcmp(c, "ShowAll")) {
        for (int i = 0; i < doc.ncomps; i++) vis[i] = 1;
        report_tree();
    } else if (starts(c, "Selection_MultiSelect=")) {
        each_id(c + 22, sel_on);
    } else if (starts(c, "Selection_MultiDeSelect=")) {
        each_id(c + 24, sel_off);
    } else if (starts(c, "Selection_DeSelect=")) {
        each_id(c + 19, sel_off);
    } else if (!strcmp(c, "Selection_ResetSelection")) {
        for (int i = 0; i < doc.ncomps; i++) sel[i] = 0;
        send("Selection_ResetSelection", "");
    } else if (starts(c, "renamecomponent:")) {
        int i = first_selected();
        if (i < 0) return;
        strncpy(doc.comps[i].name, c + 16, BLY_NAME - 1);
        modified = 1;
        report_tree();
    } else if (!strcmp(c, "removecomponent")) {
        for (int i = 0; i < doc.ncomps; i++)
            if (sel[i] && doc.comps[i].parent != 0) { remove_comp(doc.comps[i].id); i = -1; }
        modified = 1;
        report_parts();
        report_tree();
    } else if (starts(c, "AddComponent=")) {
        int i = first_selected();
        int parent = i >= 0 ? doc.comps[i].id : (doc.ncomps ? doc.comps[0].id : 0);
        char files[4096], *f, *save;
        strncpy(files, c + 13, sizeof files - 1); files[sizeof files - 1] = 0;
        for (f = strtok_r(files, "|", &save); f; f = strtok_r(NULL, "|", &save)) add_file(f, parent);
        modified = 1;
        report_parts();
        report_tree();
    } else if (!strcmp(c, "copycomponent")) {
        int i = first_selected();
        copied = i >= 0 ? doc.comps[i].id : 0;
    } else if (starts(c, "pastecomponent")) {
        int i = find(copied), s = first_selected();
        if (i < 0) return;
        int parent = s >= 0 ? doc.comps[s].id : doc.comps[i].parent;
        if (parent == 0 || is_under(s, copied)) parent = doc.comps[i].parent ? doc.comps[i].parent : doc.comps[i].id;
        copy_tree(i, parent, strstr(c, "mirrored") != NULL);
        modified = 1;
        report_tree();
    } else if (starts(c, "Fly_SetItemMat=")) {
        double x = 0, y = 0, z = 0;
        sscanf(c + 15, "%lf;%lf;%lf", &x, &y, &z);
        for (int i = 0; i < doc.ncomps; i++)
            if (sel[i]) { doc.comps[i].m[12] = x; doc.comps[i].m[13] = y; doc.comps[i].m[14] = z; modified = 1; }
    } else if (starts(c, "Export_ExportSelected=")) {
        int i = first_selected();
        BlyDoc out = {0};
        if (i < 0) return;
        export_tree(&out, i, 0);
        for (int k = 0; k < doc.nbodies; k++)
            for (int j = 0; j < out.nparts; j++)
                if (doc.bodies[k].part == out.parts[j].id) bly_add_body(&out, doc.bodies[k].part, doc.bodies[k].name, doc.bodies[k].layer);
        for (int k = 0; k < doc.nattrs; k++)
            for (int j = 0; j < out.nparts; j++)
                if (doc.attrs[k].part == out.parts[j].id) bly_add_attr(&out, doc.attrs[k].part, doc.attrs[k].key, doc.attrs[k].value);
        bly_write(c + 22, &out);
        bly_free(&out);
    } else if (starts(c, "ExportTo:STEP|") || starts(c, "ExportTo:STL|")) {
        export_to(c + 9);
    } else if (starts(c, "SaveBlyFile=")) {
        if (bly_write(c + 12, &doc)) { strncpy(path, c + 12, sizeof path - 1); modified = 0; }
    } else if (starts(c, "SetOverridePosition=")) {
        send("SetOverridePosition", c + 20);
    }
}
