/* Stand-in for NX's Open C library libufun: the calls the suite's plug-ins make through DllImport
 * ("libufun.dll", which Mono finds as libufun.so beside them). */
#include <stdio.h>

typedef unsigned int tag_t;

/* The library's state is exported: Mono loads native libraries RTLD_GLOBAL, so every copy of
 * libufun.so in the process (the host's and each plug-in's, beside them) binds to the first one's,
 * one state per process as NX's one libufun. */
int ufun_initialized;
tag_t (*ufun_prototype_of_occ)(tag_t);

/* Opens the Open C API for the calling library; 0 is success. */
int UF_initialize(void) { ufun_initialized++; return 0; }

/* Closes it again; 0 is success. */
int UF_terminate(void) { if (ufun_initialized > 0) ufun_initialized--; return 0; }

/* Asks the host to unload a library once its entry has returned: the stand-in host reports it. */
int UF_unload_library(const char *library)
{
    fprintf(stderr, "UF_unload_library: %s\n", library ? library : "");
    fflush(stderr);
    return 0;
}

/* Ends the Teamcenter connection; the stand-in has none. */
int UF_UGMGR_terminate(void) { return 0; }

/* The part of an occurrence, as the managed session (stubs/NXOpen/Session.cs) answers it. */
tag_t UF_ASSEM_ask_prototype_of_occ(tag_t occurrence)
{
    return ufun_prototype_of_occ ? ufun_prototype_of_occ(occurrence) : 0;
}

/* Set by the managed session when it starts. */
void ufun_set_prototype_of_occ(tag_t (*callback)(tag_t)) { ufun_prototype_of_occ = callback; }
