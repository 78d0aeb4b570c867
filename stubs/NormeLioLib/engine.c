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

static void close_doc(void)
{
    bly_free(&doc);
    free(vis); free(sel);
    vis = sel = NULL;
    open_ = modified = copied = 0;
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
    if (open_) send("Selection_ResetSelection", "");   /* the old components' selection ends */
    close_doc();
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

static void remove_comp(int id)
{
    for (int k = 0; k < doc.ncomps; k++) if (doc.comps[k].parent == id) { remove_comp(doc.comps[k].id); k = -1; }
    int i = find(id);
    if (i < 0) return;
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

/* Sends the reports written to the inbox file, from the engine's own thread as the real engine does. */
static void *inbox_thread(void *arg)
{
    const char *inbox = arg;
    char taken[4200], line[8192];
    snprintf(taken, sizeof taken, "%s.taken", inbox);
    for (;;) {
        usleep(200000);
        if (rename(inbox, taken) != 0) continue;
        FILE *in = fopen(taken, "r");
        while (in && fgets(line, sizeof line, in)) {
            line[strcspn(line, "\r\n")] = 0;
            if (!line[0]) continue;
            char *bar = strchr(line, '|');
            if (bar) *bar = 0;
            send(line, bar ? bar + 1 : NULL);
        }
        if (in) fclose(in);
        remove(taken);
    }
    return NULL;
}

/* other tool windows (issue 11): the parts list's and the filters' attributes ("BOM:GetAttributes"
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

typedef struct { int id, comp, visible; double x, y, z; char text[BLY_NAME]; } Label11;
static Label11 *labels11;
static int nlabels11, nextlabel11 = 1, labelmode11;
static char template11[BLY_NAME] = "$NAME";

static const char *attr11(int part, const char *key)
{
    for (int k = 0; part && k < doc.nattrs; k++)
        if (doc.attrs[k].part == part && !strcmp(doc.attrs[k].key, key)) return doc.attrs[k].value;
    return NULL;
}

/* "\n<id>|key=value|..." with every attribute of component i's part. */
static void attr_row11(Buf *b, int i)
{
    char t[2 * BLY_NAME + 4];
    snprintf(t, sizeof t, "%s%d", b->n ? "\n" : "", doc.comps[i].id);
    put(b, t);
    for (int k = 0; doc.comps[i].part && k < doc.nattrs; k++)
        if (doc.attrs[k].part == doc.comps[i].part) {
            snprintf(t, sizeof t, "|%s=%s", doc.attrs[k].key, doc.attrs[k].value);
            put(b, t);
        }
}

/* s is "title=value|attr|attr...": components whose part has attribute title equal to value are left out. */
static void bom_attributes11(const char *s)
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
        const char *v = title[0] ? attr11(doc.comps[i].part, title) : NULL;
        if (v && !strcmp(v, value)) continue;
        attr_row11(&b, i);
    }
    send("BOM:AllAttributes", b.s);
    free(b.s);
}

static int rule_matches11(int i, const char *key, const char *pattern)
{
    regex_t re;
    int ok = 0;
    const char *v = !strcmp(key, "$NAME") ? doc.comps[i].name : attr11(doc.comps[i].part, key);
    if (!v || regcomp(&re, pattern, REG_EXTENDED | REG_ICASE | REG_NOSUB) != 0) return 0;
    ok = regexec(&re, v, 0, NULL, 0) == 0;
    regfree(&re);
    return ok;
}

/* q is "AND" or "OR", then rules "key=pattern", each after the separator 'ç' (UTF-8 or Latin-1). */
static void find11(const char *q)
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
            hits += rule_matches11(i, r[k], eq + 1);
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
static void expand11(char *out, size_t size, const char *t, int ci)
{
    size_t n = 0;
    const char *v;
    char key[BLY_NAME];
    out[0] = 0;
    while (*t && n + 1 < size) {
        v = NULL;
        if (ci >= 0 && starts(t, "$NAME")) { v = doc.comps[ci].name; t += 5; }
        else if (ci >= 0 && starts(t, "$WEIGHT")) { v = attr11(doc.comps[ci].part, "Weight"); if (!v) v = "0"; t += 7; }
        else if (ci >= 0 && starts(t, "$ATTR:") && strchr(t + 6, ':')) {
            const char *e = strchr(t + 6, ':');
            snprintf(key, sizeof key, "%.*s", (int)(e - t - 6), t + 6);
            v = attr11(doc.comps[ci].part, key);
            if (!v) v = "";
            t = e + 1;
        }
        if (v) { n += snprintf(out + n, size - n, "%s", v); if (n >= size) n = size - 1; }
        else out[n++] = *t++, out[n] = 0;
    }
}

static void quote_rows11(void)
{
    Buf b = {0};
    char t[2 * BLY_NAME];
    put(&b, "");
    for (int k = 0; k < nlabels11; k++) {
        snprintf(t, sizeof t, "%sLBL#%d#\"%s\"#%d", b.n ? ";" : "", labels11[k].id, labels11[k].text, labels11[k].visible);
        put(&b, t);
    }
    send("QuoteForm_UpdateRows", b.s);
    free(b.s);
}

/* The labels on the view, and the list of the dimensions window. */
static void report_labels11(void)
{
    Buf b = {0};
    char text[BLY_NAME], t[2 * BLY_NAME];
    put(&b, "");
    for (int k = 0; k < nlabels11; k++) {
        if (!labels11[k].visible) continue;
        expand11(text, sizeof text, labels11[k].text, find(labels11[k].comp));
        for (char *p = text; *p; p++) if (*p == '|') *p = '/';
        snprintf(t, sizeof t, "L%d|%s|%d;%d|1\xc2\xa7", labels11[k].id, text, 200 + (int)labels11[k].x, 200 + (int)labels11[k].y);
        put(&b, t);
    }
    send("TextOnRenderPanel", b.s);
    free(b.s);
    quote_rows11();
}

static void add_label11(double x, double y, double z, const char *text, int comp)
{
    labels11 = realloc(labels11, sizeof(Label11) * (nlabels11 + 1));
    Label11 *l = &labels11[nlabels11++];
    l->id = nextlabel11++; l->comp = comp; l->visible = 1;
    l->x = x; l->y = y; l->z = z;
    strncpy(l->text, text, BLY_NAME - 1); l->text[BLY_NAME - 1] = 0;
}

static Label11 *label11(int id)
{
    for (int k = 0; k < nlabels11; k++) if (labels11[k].id == id) return &labels11[k];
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
static void screenshot11(void)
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
static int tools11(const char *c)
{
    double x, y, z;
    int n = 0;
    static const BlyComp *labeldoc11;
    if (doc.comps != labeldoc11) { nlabels11 = 0; labeldoc11 = doc.comps; }   /* labels belong to the open document */
    if (starts(c, "BOM:GetAttributes|")) bom_attributes11(c + 18);
    else if (starts(c, "Attributes:get=")) find11(c + 15);
    else if (starts(c, "LabelCompoRManager:AggiungiLabel_") && sscanf(c + 33, "%lf;%lf;%lf;%n", &x, &y, &z, &n) == 3 && n) {
        int i = first_selected();
        add_label11(x, y, z, c + 33 + n, i >= 0 ? doc.comps[i].id : 0);
        report_labels11();
    } else if (labelmode11 && starts(c, "Selection_MultiSelect=") && find(atoi(c + 22)) >= 0) {
        int i = find(atoi(c + 22));
        add_label11(doc.comps[i].m[12], doc.comps[i].m[13] + 30 * nlabels11, doc.comps[i].m[14], template11, doc.comps[i].id);
        report_labels11();
        return 0;   /* the selection itself goes on */
    } else if (starts(c, "LabelCompoRManager:On") || starts(c, "LabelCompoRManager:Off")) {
        labelmode11 = c[20] == 'n';
    } else if (starts(c, "LabelCompoRManager:SetTextTemplate=")) {
        const char *bar = strchr(c + 35, '|');
        if (!bar) return 1;
        if (starts(c + 35, "ALL|")) { strncpy(template11, bar + 1, BLY_NAME - 1); template11[BLY_NAME - 1] = 0; }
        for (int k = 0; k < nlabels11; k++)
            if (starts(c + 35, "ALL|") || (c[35] == 'L' && atoi(c + 36) == labels11[k].id))
                { strncpy(labels11[k].text, bar + 1, BLY_NAME - 1); labels11[k].text[BLY_NAME - 1] = 0; }
        report_labels11();
    } else if (starts(c, "LabelCompoRManager:")) {
        /* Save=ALL: the labels stay in the engine's memory */
    } else if (!strcmp(c, "QuoteForm_Open")) quote_rows11();
    else if (starts(c, "QuoteForm_ReverseVisible_") && label11(atoi(c + 25))) {
        label11(atoi(c + 25))->visible ^= 1;
        report_labels11();
    } else if (starts(c, "QuoteForm_Delete_") && label11(atoi(c + 17))) {
        Label11 *l = label11(atoi(c + 17));
        memmove(l, l + 1, sizeof(Label11) * (labels11 + nlabels11 - l - 1));
        nlabels11--;
        report_labels11();
    } else if (!strcmp(c, "QuoteForm_DeleteAll")) {
        nlabels11 = 0;
        report_labels11();
    } else if (!strcmp(c, "QuoteForm_HideAll") || !strcmp(c, "QuoteForm_ShowAll")) {
        for (int k = 0; k < nlabels11; k++) labels11[k].visible = c[10] == 'S';
        report_labels11();
    } else if (starts(c, "QuoteForm_SalvaQuote_")) {
        FILE *f = fopen(c + 21, "w");
        if (!f) { send("ShowErrorMSG", "Cannot write the labels file"); return 1; }
        for (int k = 0; k < nlabels11; k++)
            fprintf(f, "LABEL\t%d\t%d\t%g\t%g\t%g\t%s\n", labels11[k].comp, labels11[k].visible, labels11[k].x, labels11[k].y, labels11[k].z, labels11[k].text);
        fclose(f);
    } else if (starts(c, "QuoteForm_LeggiQuote_")) {
        FILE *f = fopen(c + 21, "r");
        char line[2 * BLY_NAME];
        int comp, v, p;
        if (!f) { send("ShowErrorMSG", "Cannot read the labels file"); return 1; }
        while (fgets(line, sizeof line, f)) {
            line[strcspn(line, "\r\n")] = 0;
            if (sscanf(line, "LABEL\t%d\t%d\t%lf\t%lf\t%lf\t%n", &comp, &v, &x, &y, &z, &p) == 5 && p) {
                add_label11(x, y, z, line + p, comp);
                labels11[nlabels11 - 1].visible = v;
            }
        }
        fclose(f);
        report_labels11();
    } else if (starts(c, "QuoteForm_")) {
        /* Select_, UnselectAll, Close: nothing drawn to highlight */
    } else if (!strcmp(c, "Selection_AdvancedSelection=StartF")) {
        send("Selection_AdvancedSelection", "");
    } else if (starts(c, "Selection_AdvancedSelection=ApplyFilter=")) {
        send("Selection_AdvancedSelectionSetData", c[40] ? "0|0|0 faces (a plain .bly holds none)" : "0|0|no rule");
    } else if (!strcmp(c, "Selection_AdvancedSelection=GetFilterFromSelected")) {
        send("Selection_AdvancedSelectionSetFilter", "");   /* no face is selected */
    } else if (!strcmp(c, "Markup3D:GetScreenShot")) {
        screenshot11();
    } else if (starts(c, "Markup3D:")) {
        /* the spheres are drawn by the real engine only */
    } else return 0;
    return 1;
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

EXPORT int CALL IsAssemblyModified(void) { return open_ && modified; }

EXPORT void CALL ExecuteCommand(const char *c)
{
    if (!c) return;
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
    } else if (tools11(c)) {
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
    } else if (!strcmp(c, "showall")) {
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
    } else if (starts(c, "SaveBlyFile=")) {
        if (bly_write(c + 12, &doc)) { strncpy(path, c + 12, sizeof path - 1); modified = 0; }
    } else if (starts(c, "SetOverridePosition=")) {
        send("SetOverridePosition", c + 20);
    }
}
