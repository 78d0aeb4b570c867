// Stand-in for the native engine NormeLioLib.dll: the engine's types that the converters reach
// through pointers (GalriNo) and its module functions (NormeLioLib.Module1; a converter's own
// Module1 derives from it, so that its code calls them as Module1.bxi, Module1.@new ...). Parts,
// components and assemblies are objects of the native writer (nxwriter.c), which writes the plain
// .bly of bly.h; these structs hold their handles.
using System;
using System.Runtime.InteropServices;
using GalriNo;

namespace GalriNo
{
    /// <summary>A part of a .bly: bodies, "key=value" strings and the components placed in it.</summary>
    public unsafe struct ParteBly
    {
        internal IntPtr p;

        public ParteBly(sbyte* nome) { p = NormeLioLib.Native.nxbly_part(nome); }

        public void stringheAdd(sbyte* s) { NormeLioLib.Native.nxbly_part_string(p, s); }

        /// <summary>Adds a model read by ModelloBlyNX.LeggiDatiModello as a body.</summary>
        public void ModelliAdd(ModelloBlyNX* m) { NormeLioLib.Native.nxbly_part_body(p, m->nome, m->layer); }

        /// <summary>Places a component in this part; returns the part's number of components.</summary>
        public int ChildrenBlyAdd(ComponenteBly* c) => NormeLioLib.Native.nxbly_part_child(p, c->c);

        /// <summary>The placement of the index-th component, a 4x4 matrix (translation in 12..14).</summary>
        public void setChildrenMat(int index, double* mat16) { NormeLioLib.Native.nxbly_comp_matrix(NormeLioLib.Native.nxbly_part_child_at(p, index), mat16); }

        /// <summary>Makes the part's list of strings; the stand-in's list grows as strings come,
        /// so there is nothing to make.</summary>
        public void AllocStringhe() { }

        /// <summary>The number of components placed in this part.</summary>
        public int getChildrenCount()
        {
            int n = 0;
            while (NormeLioLib.Native.nxbly_part_child_at(p, n) != IntPtr.Zero) n++;
            return n;
        }
    }

    /// <summary>A component: a part placed in another, at the origin until placed.</summary>
    public unsafe struct ComponenteBly
    {
        internal IntPtr c;

        public ComponenteBly(ParteBly* part) { c = NormeLioLib.Native.nxbly_comp(part->p); }
    }

    /// <summary>The document written to a .bly: its parts; the parts no component places are its
    /// roots. Made by Module1.bxi.</summary>
    public unsafe struct AssemblyBly
    {
        internal IntPtr a;

        public void PllAddPart(ParteBly* part) { NormeLioLib.Native.nxbly_assembly_part(a, part->p); }

        /// <summary>Adds a list of parts (the root's); returns its index. The stand-in's assembly
        /// keeps its parts in one list, made with it: the index is always 0.</summary>
        public int PLLAddList() => 0;

        /// <summary>Adds a part to the list of that index (see PLLAddList).</summary>
        public void PllAddPart(int list, ParteBly* part) { PllAddPart(part); }

        /// <summary>The placement of the root components.</summary>
        public void setRootMat(double* mat16) { NormeLioLib.Native.nxbly_assembly_matrix(a, mat16); }
    }

    /// <summary>A list of tags (16 bytes): made by Module1.bnq.</summary>
    public unsafe struct IQString
    {
        uint* data;
        int count, capacity;

        internal void Init(int size)
        {
            capacity = Math.Max(size, 4);
            count = 0;
            data = (uint*)Marshal.AllocHGlobal(capacity * sizeof(uint));
        }

        public void Add(uint m)
        {
            if (count == capacity)
                data = (uint*)Marshal.ReAllocHGlobal((IntPtr)data, (IntPtr)((capacity *= 2) * sizeof(uint)));
            data[count++] = m;
        }

        /// <summary>The place of a tag in the list; -1 when it is not there.</summary>
        public int IndexOf(uint m)
        {
            for (int i = 0; i < count; i++) if (data[i] == m) return i;
            return -1;
        }
    }

    /// <summary>An array of pointers of the engine; the converter keeps one field of it.</summary>
    public struct IntPArray { }

    /// <summary>The edges extracted from surfaces; the converter keeps one field of it.</summary>
    public class Extracted { }
}

namespace NormeLioLib
{
    /// <summary>The engine's module functions and export flags.</summary>
    public unsafe partial class Module1
    {
        protected Module1() { }

        static readonly bool* flags = Flags();

        static bool* Flags()
        {
            bool* f = (bool*)Marshal.AllocHGlobal(8);
            for (int i = 0; i < 8; i++) f[i] = false;
            f[1] = true;
            f[6] = true;
            return f;
        }

        public static bool* ZipFileFlag = flags;
        /// <summary>Bodies are written only while it is set.</summary>
        public static bool* ExportModelsFlag = flags + 1;
        public static bool* ExportSheetsFlag = flags + 2;
        public static bool* ExportSurfDataFlag = flags + 3;
        public static bool* ExportDrawingsFlag = flags + 4;
        public static bool* ExportCurvesFlag = flags + 5;
        /// <summary>Cleared while new entities are processed.</summary>
        public static bool* bas = flags + 6;
        /// <summary>Surface data export.</summary>
        public static bool* bam = flags + 7;

        public static void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)size);

        public static void delete(void* p, ulong size) { Marshal.FreeHGlobal((IntPtr)p); }

        /// <summary>Makes an assembly named nome in the block x; returns x.</summary>
        public static AssemblyBly* bxi(AssemblyBly* x, sbyte* nome, bool open)
        {
            x->a = Native.nxbly_assembly(nome);
            return x;
        }

        /// <summary>Writes the assembly to a .bly file; false when it can't be written.</summary>
        public static bool bwf(AssemblyBly* a, sbyte* file) => Native.nxbly_write(a->a, file, *ExportModelsFlag ? 1 : 0) != 0;

        /// <summary>Processes the entities added to the assembly: the parts its parts' components
        /// place join its list.</summary>
        public static void bwe(AssemblyBly* a, bool newOnes, bool all) { Native.nxbly_assembly_collect(a->a); }

        /// <summary>Makes an empty tag list in the block mem, room for size tags; returns mem.</summary>
        public static IQString* bnq(IQString* mem, int size)
        {
            mem->Init(size);
            return mem;
        }

        /// <summary>Ends a conversion: frees every part, component and assembly made.</summary>
        public static void bne() { Native.nxbly_release(); }
    }

    internal static unsafe class Native
    {
        const string Lib = "NormeLioLib.dll";
        [DllImport(Lib)] internal static extern IntPtr nxbly_part(sbyte* name);
        [DllImport(Lib)] internal static extern void nxbly_part_body(IntPtr p, sbyte* name, int layer);
        [DllImport(Lib)] internal static extern void nxbly_part_string(IntPtr p, sbyte* s);
        [DllImport(Lib)] internal static extern IntPtr nxbly_comp(IntPtr part);
        [DllImport(Lib)] internal static extern void nxbly_comp_matrix(IntPtr c, double* m);
        [DllImport(Lib)] internal static extern int nxbly_part_child(IntPtr p, IntPtr c);
        [DllImport(Lib)] internal static extern IntPtr nxbly_part_child_at(IntPtr p, int index);
        [DllImport(Lib)] internal static extern IntPtr nxbly_assembly(sbyte* name);
        [DllImport(Lib)] internal static extern void nxbly_assembly_matrix(IntPtr a, double* m);
        [DllImport(Lib)] internal static extern int nxbly_assembly_part(IntPtr a, IntPtr p);
        [DllImport(Lib)] internal static extern void nxbly_assembly_collect(IntPtr a);
        [DllImport(Lib)] internal static extern int nxbly_write(IntPtr a, sbyte* path, int models);
        [DllImport(Lib)] internal static extern void nxbly_release();
    }
}
