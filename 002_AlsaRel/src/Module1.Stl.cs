/*
 * Gathers static helpers that work on raw native memory, together with a few managed utilities
 * used by the application. The native part has several kinds of helper: placement constructors,
 * destructors whose flags argument decides whether storage is freed, element accessors that index
 * a vector's first pointer field, and allocators that check a count before sizing a buffer in 8-
 * or 32-byte units. Most of the remaining std helpers just cast, forward, copy or store a pointer.
 * The managed part runs the STEP export dialog, marshals finish-type names, checks an environment
 * variable, moves data files around at startup (Fix402 then FixM4M5 and FixTxtPosition), and
 * builds menu items. Guards are filled by their Init method before the matching Release reads
 * them.
 */
using System;
using MileLin;
using MileLin.VelsaNo.Input;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Application = System.Windows.Forms.Application;
using System.IO;
using System.Diagnostics;
using GalriNo;
using Point = System.Drawing.Point;
using PointF = System.Drawing.PointF;

internal unsafe partial class Module1
{
    /// <summary>
    /// Ignores size and tag and returns the caller's buffer, so the object is built in memory the
    /// caller already owns; the other PlacementNew overloads below behave the same way.
    /// </summary>
    internal static void* PlacementNew(ulong size,
     void* _Where,
     ap.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    internal static void* PlacementNew(ulong size,
     void* _Where,
     bs.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    /// <summary>
    /// Does nothing: the iterator base it is handed keeps no state that needs resetting.
    /// </summary>
    internal static void ResetIteratorBase(std._Iterator_base0* self,
     void* unused)
    {
    }

    /// <summary>
    /// Returns one more than hvz applied to _Value - 1; the subtraction happens before hvz sees the
    /// value.
    /// </summary>
    internal static uint CeilingLog2(ulong _Value)
    {
        return ((hvz((ulong)(_Value - 1)) + 1));
    }

    /// <summary>
    /// Reads the static bwd and stores its square in the static bvv, so bvv only stays current if
    /// this runs after each change to bwd; for example, bwd 0.5 gives bvv 0.25.
    /// </summary>
    internal static void SquareBvv()
    {
        double a = bwd;
        bvv = a * a;
    }

    /// <summary>
    /// A strict less-than on the hnf value of each component, so it can serve as a sort comparator;
    /// two components with equal hnf values compare false both ways and keep no set order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SortByParteBly(ComponenteBlyR* CR1,
     ComponenteBlyR* CR2)
    {
        return hnf(CR1) < hnf(CR2);
    }

    /// <summary>
    /// Proposes an output file in the directory of the assembly's save name, named after the root
    /// component plus "_BLY.stp"; for example, root "Frame.prt" gives "Frame_BLY.stp" in that
    /// directory. When the dialog ends with OK, it reads the four option boxes and runs fng, then
    /// shows a completion box with an Open button. Cancel skips the export. Either way the exporter
    /// pointer is returned unchanged.
    /// </summary>
    internal static ExportToStep* ShowExportStepDialog(ExportToStep* exporter,
     RenderC R,
     ComponenteBlyR* root)
    {
        MessageBly messageBox;
        ExportStep dialog = new ExportStep();
        // The blank option is hidden, so it plays no part in the values passed to fng.
        dialog.blankCheckBox.Visible = false;
        Process process;
        string fileName;
        bool explode, flatten, curves, bodies;
        string baseName;
        string saveName = R.Assy.GetSaveNameW();
        // Only the file-name part of the root's name is kept, so any directory or extension in it
        // is dropped.
        baseName = Path.GetFileNameWithoutExtension(new string(hng(root)));
        dialog.fileNameTextBox.Text = Path.Combine(Path.GetDirectoryName(saveName), (baseName + "_BLY.stp"));
        // The export and the completion message happen only when the user confirms; otherwise
        // nothing is written.
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            bodies = dialog.bodyCheckBox.Checked;
            curves = dialog.curveCheckBox.Checked;
            flatten = dialog.flatternCheckBox.Checked;
            explode = dialog.explodeCheckBox.Checked;
            fileName = dialog.fileNameTextBox.Text;
            fng(exporter,
             root,
             fileName,
             bodies,
             curves,
             flatten,
             explode);
            messageBox = new MessageBly();
            messageBox.buttonLeft.Visible = true;
            messageBox.buttonLeft.Text = "Open";
            messageBox.buttonCenter.Visible = false;
            messageBox.CloseB.Visible = true;
            messageBox.Text = "Export Step";
            messageBox.richTextBox1.SelectedText = "Done";
            messageBox.richTextBox1.SelectionAlignment = HorizontalAlignment.Center;
            // Shown modally over R.F, so the user must close it before control returns here.
            messageBox.ShowDialog(R.F);
            // A retval of 0 is read as the left ("Open") button, which starts a process on the
            // exported file's path.
            if (messageBox.retval == 0)
            {
                process = new Process();
                process.StartInfo.FileName = fileName;
                process.Start();
            }
        }

        return (exporter);
    }

    /// <summary>
    /// Runs hwj to tear down the object's contents, then frees the storage only when bit 0 of flags
    /// is set. This lets the same routine serve both an in-place teardown and a delete. The
    /// original address is returned in both cases.
    /// </summary>
    internal static void* DestroyAssemblyBly(AssemblyBly* self,
     uint flags)
    {
        hwj(self);
        if ((flags & 1) != 0)
        {
            delete(((void*)self),
             336);
        }

        return ((void*)self);
    }

    /// <summary>
    /// Reads the vector's first pointer field as the start of its element array and steps
    /// *subscript elements from it. The subscript is not checked against the vector's size, so
    /// callers must keep it in range. The other Get...Pointer and Get...At helpers work the same
    /// way.
    /// </summary>
    internal static CurveParteBly** GetCurvePartePointer(tb* vector,
     int* subscript)
    {
        return *(CurveParteBly***)vector + *subscript;
    }

    internal static void DestroyVectorTc(std.tc* self)
    {
        fon(self);
    }

    internal static void DestroyVectorTe(std.te* self)
    {
        ReleaseTeBuffer(self);
    }

    internal static EdgeVC** GetEdgeVcPointer(sx* vector,
     int* subscript)
    {
        return *(EdgeVC***)vector + *subscript;
    }

    internal static void DestroyVectorTf(std.tf* self)
    {
        fox(self);
    }

    internal static void DestroyVectorTg(std.tg* self)
    {
        ReleaseTgBuffer(self);
    }

    internal static OEdgeBly** GetOEdgeBlyPointer(ll* vector,
     int subscript)
    {
        return *(OEdgeBly***)vector + subscript;
    }

    /// <summary>
    /// With no offset, this returns the element array's start, i.e. what the subscript accessors
    /// give for index 0.
    /// </summary>
    internal static OEdgeBly** GetOEdgeBlyBegin(ll* vector)
    {
        return *(OEdgeBly***)vector;
    }

    internal static ComponenteBly** GetComponentePointer(mx* vector,
     int subscript)
    {
        return *(ComponenteBly***)vector + subscript;
    }

    internal static EdgeBly** GetEdgeBlyBegin(th* vector)
    {
        return *(EdgeBly***)vector;
    }

    internal static ParteBly** GetParteBlyPointer(lc* vector,
     int* subscript)
    {
        return *(ParteBly***)vector + *subscript;
    }

    /// <summary>
    /// Passes the buffer's first stored node pointer to frq, then frees that node block itself,
    /// passing 32 to delete, the same unit size that AllocateTiArray uses.
    /// </summary>
    internal static void ReleaseTeBuffer(std.te* self)
    {
        frq((std.ts*)self, *(std.ti**)self);
        delete(*(void**)self, 32);
    }

    internal static std.tk* ReturnSameTk(std.tk* self)
    {
        return self;
    }

    /// <summary>
    /// Mirrors ReleaseTeBuffer for the tg/tl pair: frv first, then the stored node block is freed.
    /// </summary>
    internal static void ReleaseTgBuffer(std.tg* self)
    {
        frv((std.ty*)self, *(std.tl**)self);
        delete(*(void**)self, 32);
    }

    internal static std.tn* ReturnSameTn(std.tn* self)
    {
        return self;
    }

    /// <summary>
    /// Treats the start of the object as a float and clears it to 0 before handing the same pointer
    /// back.
    /// </summary>
    internal static std.tj* ZeroFloatValue(std.tj* self)
    {
        *(float*)self = 0f;
        return self;
    }

    internal static std.tq* CastToTq(std.to* self)
    {
        return (std.tq*)self;
    }

    internal static float* CastToFloatPointer(std.ta* self)
    {
        return (float*)self;
    }

    internal static void NoOpTr(std.tr* self)
    {
    }

    internal static std.ts* CastToTs(std.te* self)
    {
        return (std.ts*)self;
    }

    /// <summary>
    /// Copies only the first 8 bytes, the stored node pointer, into result; no other state of self
    /// is carried over.
    /// </summary>
    internal static std.sq* CopyTeToSq(std.te* self, std.sq* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static std.tv* CastToTv(std.tu* self)
    {
        return (std.tv*)self;
    }

    internal static float* CastToSzFloat(std.sz* self)
    {
        return (float*)self;
    }

    internal static void NoOpTw(std.tw* self)
    {
    }

    internal static std.ty* CastToTy(std.tg* self)
    {
        return (std.ty*)self;
    }

    internal static std.sr* CopyTgToSr(std.tg* self, std.sr* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Stores node as the position; the list argument is accepted but never used, and the same
    /// holds for the three assign helpers below.
    /// </summary>
    internal static std.sq* AssignSqFromTi(std.sq* self, std.ti* node, std.tr* list)
    {
        *(std.ti**)self = node;
        return self;
    }

    internal static std.sr* AssignSrFromTl(std.sr* self, std.tl* node, std.tw* list)
    {
        *(std.tl**)self = node;
        return self;
    }

    internal static std.ua* AssignUaFromTl(std.ua* self, std.tl* _Pnode, std.tw* _Plist)
    {
        *(std.tl**)self = _Pnode;
        return self;
    }

    internal static std.ub* AssignUbFromTi(std.ub* self, std.ti* _Pnode, std.tr* _Plist)
    {
        *(std.ti**)self = _Pnode;
        return self;
    }

    internal static std.sq* AllocateSqArray(std.tq* self,
     ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            exq();
        }

        ulong size = _Count * 8;
        void* memory;
        if (size == 0)
        {
            memory = null;
        }
        else if (size >= 4096)
        {
            memory = fct(size);
        }
        else
        {
            memory = @new(size);
        }

        return (std.sq*)memory;
    }

    internal static std.ts* CastToTs2(std.uc* self)
    {
        return (std.ts*)self;
    }

    /// <summary>
    /// Same sizing and routing as AllocateSqArray, returning the memory typed as sr entries.
    /// </summary>
    internal static std.sr* AllocateSrArray(std.tv* self,
     ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            exq();
        }

        ulong size = _Count * 8;
        void* memory;
        if (size == 0)
        {
            memory = null;
        }
        else if (size >= 4096)
        {
            memory = fct(size);
        }
        else
        {
            memory = @new(size);
        }

        return (std.sr*)memory;
    }

    internal static std.ty* CastToTy2(std.ud* self)
    {
        return (std.ty*)self;
    }

    internal static float* CastToFloatPointer2(std.tj* self)
    {
        return (float*)self;
    }

    internal static std.ti* AllocateTiArray(std.ts* self,
     ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            exq();
        }

        ulong size = _Count * 32;
        void* memory;
        if (size == 0)
        {
            memory = null;
        }
        else if (size >= 4096)
        {
            memory = fct(size);
        }
        else
        {
            memory = @new(size);
        }

        return (std.ti*)memory;
    }

    internal static std.tl* AllocateTlArray(std.ty* self,
     ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            exq();
        }

        ulong size = _Count * 32;
        void* memory;
        if (size == 0)
        {
            memory = null;
        }
        else if (size >= 4096)
        {
            memory = fct(size);
        }
        else
        {
            memory = @new(size);
        }

        return (std.tl*)memory;
    }

    /// <summary>
    /// Compares only the first 8 bytes of each block, so two blocks count as equal when those bytes
    /// match, whatever follows them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreLiEqual(std.Block16K* _Left,
     std.Block16K* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    /// <summary>
    /// The hash comes from fwo on the key alone; self plays no part, so equal keys always hash
    /// alike. The other HashEdgeKey variants delegate the same way.
    /// </summary>
    internal static ulong HashEdgeKey(std.tj* self,
     EdgeBly** _Keyval)
    {
        return fwo(_Keyval);
    }

    internal static std.sq* DereferenceSq(std.sq** _It)
    {
        return *_It;
    }

    internal static std.sr* DereferenceSr(std.sr** _It)
    {
        return *_It;
    }

    internal static std.Block16K* ReturnSameLi(std.Block16K* _Arg)
    {
        return _Arg;
    }

    internal static ComponenteBlyR** DereferenceComponenteBlyR(ComponenteBlyR*** _It)
    {
        return *_It;
    }

    internal static void NoOpSqRange(std.sq* _First,
     std.sq* _Last)
    {
    }

    internal static EdgeBly** CastToEdgeBlyPointer(std.Block16A* _Val)
    {
        return (EdgeBly**)_Val;
    }

    /// <summary>
    /// Frees one node, passing 32 to delete, the size of one unit from AllocateTiArray;
    /// DeallocateTl and the two "2" variants do the same.
    /// </summary>
    internal static void DeallocateTi(std.ts* _Al,
     std.ti* _Ptr)
    {
        delete((void*)_Ptr,
         32);
    }

    internal static void NoOpSrRange(std.sr* _First,
     std.sr* _Last)
    {
    }

    internal static EdgeBly** CastToEdgeBlyPointer2(std.Block16B* _Val)
    {
        return (EdgeBly**)_Val;
    }

    internal static void DeallocateTl(std.ty* _Al,
     std.tl* _Ptr)
    {
        delete((void*)_Ptr,
         32);
    }

    /// <summary>
    /// Copies the float that value points to into self; the tag and args only select this overload.
    /// </summary>
    internal static std.uj* ConstructFloatFromArgs(std.uj* self,
     std._Zero_then_variadic_args_t tag,
     std._Zero_then_variadic_args_t* args,
     float* value)
    {
        *(float*)self = *value;
        return self;
    }

    internal static void DeallocateTl2(std.ty* _Al,
     std.tl* _Ptr)
    {
        delete((void*)_Ptr,
         32);
    }

    internal static void DeallocateTi2(std.ts* _Al,
     std.ti* _Ptr)
    {
        delete((void*)_Ptr,
         32);
    }

    /// <summary>
    /// Applies the same count limit as AllocateSqArray and returns the byte size that such an
    /// allocation would request, without allocating.
    /// </summary>
    internal static ulong MaxSqBytes(ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            exq();
        }

        return _Count * 8;
    }

    internal static void AssignTiPointer(std.ti** _Obj,
     std.ti** source)
    {
        *_Obj = *source;
    }

    internal static void AssignTlPointer(std.tl** _Obj,
     std.tl** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// The 32-byte counterpart of MaxSqBytes, with the same limit as AllocateTiArray.
    /// </summary>
    internal static ulong MaxTiBytes(ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            exq();
        }

        return _Count * 32;
    }

    internal static void NoOpUk(std.uk* self)
    {
    }

    internal static void NoOpUl(std.ul* self)
    {
    }

    /// <summary>
    /// Reinterprets the node and hands it to fth; DestroyUpNode does the same through fti.
    /// </summary>
    internal static void DestroyUnNode(std.um* self)
    {
        fth((std.un*)self);
    }

    internal static void DestroyUpNode(std.uo* self)
    {
        fti((std.up*)self);
    }

    internal static std.us* CastToUs(std.uj* self)
    {
        return (std.us*)self;
    }

    internal static ulong HashEdgeKeyUt(std.ut* self,
     EdgeBly** _Keyval)
    {
        return fwo(_Keyval);
    }

    internal static float ReadFloat(std.ta* self)
    {
        return *(float*)self;
    }

    /// <summary>
    /// This value matches the count limit enforced by AllocateTiArray and MaxTiBytes, so a size
    /// check made here agrees with the allocator.
    /// </summary>
    internal static ulong MaxSizeTe(std.te* self)
    {
        return 576460752303423487ul;
    }

    internal static float ReadFloatSz(std.sz* self)
    {
        return *(float*)self;
    }

    internal static ulong MaxSizeTg(std.tg* self)
    {
        return 576460752303423487ul;
    }

    internal static ulong HashEdgeKeyPointer(EdgeBly** _Keyval)
    {
        return fwo(_Keyval);
    }

    /// <summary>
    /// Reads the target that InitSzGuard stored and calls fnx on it only when it is not null, so a
    /// guard cleared to null releases nothing.
    /// </summary>
    internal static void ReleaseSzGuard(std.sz._Clear_guard* guard)
    {
        std.sz* target = *(std.sz**)guard;
        if (target != null)
        {
            fnx(target);
        }
    }

    /// <summary>
    /// Must run before ReleaseSzGuard, because the guard's only field is the target that the
    /// release step reads.
    /// </summary>
    internal static std.sz._Clear_guard* InitSzGuard(std.sz._Clear_guard* guard,
     std.sz* _Target_)
    {
        *(std.sz**)guard = _Target_;
        return guard;
    }

    /// <summary>
    /// Same pattern as ReleaseSzGuard, with fnn as the release call for ta targets.
    /// </summary>
    internal static void ReleaseTaGuard(std.ta._Clear_guard* guard)
    {
        std.ta* target = *(std.ta**)guard;
        if (target != null)
        {
            fnn(target);
        }
    }

    internal static std.ta._Clear_guard* InitTaGuard(std.ta._Clear_guard* guard,
     std.ta* _Target_)
    {
        *(std.ta**)guard = _Target_;
        return guard;
    }

    /// <summary>
    /// Returns the address 16 bytes past the node pointer stored in self; for a node at address N,
    /// the result is N + 16. The other Get...HeaderNode helpers compute the same offset.
    /// </summary>
    internal static std.Block16B* GetSrHeaderNode(std.sr* self)
    {
        return (std.Block16B*)(*(byte**)self + 16);
    }

    /// <summary>
    /// Two positions are unequal when their stored 8-byte node pointers differ; the Equal variants
    /// are the exact negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualUa(std.ua* self,
     std.ua* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualUa(std.ua* self,
     std.ua* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static std.Block16B* GetUaHeaderNode(std.ua* self)
    {
        return (std.Block16B*)(*(byte**)self + 16);
    }

    internal static std.Block16A* GetSqHeaderNode(std.sq* self)
    {
        return (std.Block16A*)(*(byte**)self + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualUb(std.ub* self,
     std.ub* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualUb(std.ub* self,
     std.ub* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static std.Block16A* GetUbHeaderNode(std.ub* self)
    {
        return (std.Block16A*)(*(byte**)self + 16);
    }

    /// <summary>
    /// Matches the 8-byte entry limit of AllocateSqArray and MaxSqBytes.
    /// </summary>
    internal static ulong MaxSizeTc(std.tc* self)
    {
        return 2305843009213693951ul;
    }

    internal static float* CastTaToFloatPointer(std.ta* self)
    {
        return (float*)self;
    }

    internal static std.ts* CastTeToTs(std.te* self)
    {
        return (std.ts*)self;
    }

    internal static ulong MaxSizeTs(std.ts* allocator)
    {
        return 576460752303423487ul;
    }

    internal static ulong MaxSizeTf(std.tf* self)
    {
        return 2305843009213693951ul;
    }

    internal static float* CastSzToFloatPointer(std.sz* self)
    {
        return (float*)self;
    }

    internal static std.ty* CastTgToTy(std.tg* self)
    {
        return (std.ty*)self;
    }

    internal static ulong MaxSizeTy(std.ty* allocator)
    {
        return 576460752303423487ul;
    }

    internal static std.tq* CastToTq2(std.to* self)
    {
        return (std.tq*)self;
    }

    internal static ulong MaxSizeTq(std.tq* allocator)
    {
        return 2305843009213693951ul;
    }

    internal static std.ts* CastUcToTs(std.uc* self)
    {
        return (std.ts*)self;
    }

    internal static std.tv* CastTuToTv(std.tu* self)
    {
        return (std.tv*)self;
    }

    internal static ulong MaxSizeTv(std.tv* allocator)
    {
        return 2305843009213693951ul;
    }

    internal static std.ty* CastUdToTy(std.ud* self)
    {
        return (std.ty*)self;
    }

    internal static float* CastTjToFloatPointer(std.tj* self)
    {
        return (float*)self;
    }

    internal static std.uw* ConstructUwFloat(std.uw* self,
     std._Zero_then_variadic_args_t tag,
     float* value)
    {
        *(float*)self = *value;
        return self;
    }

    /// <summary>
    /// Returns self unchanged; the other allocator is ignored, and RebindTnToTy, RebindTkToTq and
    /// RebindTnToTv do the same.
    /// </summary>
    internal static std.ts* RebindTkToTs(std.ts* self, std.tk* other)
    {
        return self;
    }

    internal static std.ty* RebindTnToTy(std.ty* self, std.tn* other)
    {
        return self;
    }

    internal static EdgeBly** ForwardEdgeBly(EdgeBly** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the key pointer itself in the block; GetEdgeFromBlock8B reads it back unchanged.
    /// </summary>
    internal static std.Block8B* InitBlock8BWithEdge(std.Block8B* self, EdgeBly** key)
    {
        *(EdgeBly***)self = key;
        return self;
    }

    internal static std.lg* ReturnSameLg(std.lg* self)
    {
        return self;
    }

    internal static void NoOpSqPointerRange(std.sq** _First, std.sq** _Last)
    {
    }

    /// <summary>
    /// Compares the EdgeBly pointers the keys hold, not the edges' contents, so two distinct edges
    /// with identical data still count as different keys.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEdgeKeysDifferent(std.tj* self,
     EdgeBly** _Keyval1,
     EdgeBly** _Keyval2)
    {
        return *_Keyval1 != *_Keyval2;
    }

    internal static void NoOpSrPointerRange(std.sr** _First, std.sr** _Last)
    {
    }

    internal static void NoOpComponenteRange(ComponenteBlyR*** _First, ComponenteBlyR*** _Last)
    {
    }

    internal static std.tk* ForwardTk(std.tk* _Arg)
    {
        return _Arg;
    }

    internal static void NoOpTiPointer(std.ti** _Obj)
    {
    }

    internal static std.tn* ForwardTn(std.tn* _Arg)
    {
        return _Arg;
    }

    internal static void NoOpTlPointer(std.tl** _Obj)
    {
    }

    internal static std._Zero_then_variadic_args_t* ForwardZeroArgs(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static float* ForwardFloat(float* _Arg)
    {
        return _Arg;
    }

    internal static std.Block16B* ForwardBlock16B(std.Block16B* _Val)
    {
        return _Val;
    }

    internal static void NoOpDestroyBlock16B(std.ty* allocator, std.Block16B* _Ptr)
    {
    }

    internal static std.Block16A* ForwardBlock16A(std.Block16A* _Val)
    {
        return _Val;
    }

    internal static void NoOpDestroyBlock16A(std.ts* allocator, std.Block16A* _Ptr)
    {
    }

    internal static std.ti** ReturnSameTiPointer(std.ti** _Val)
    {
        return _Val;
    }

    internal static std.ti** ForwardTiPointer(std.ti** _Arg)
    {
        return _Arg;
    }

    internal static std.tl** ReturnSameTlPointer(std.tl** _Val)
    {
        return _Val;
    }

    internal static std.tl** ForwardTlPointer(std.tl** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Installs the new pointer and returns the previous one, so the caller can still release the
    /// old node after the swap.
    /// </summary>
    internal static std.tl* ExchangeTlPointer(std.tl** _Val, void** _New_val)
    {
        std.tl* old = *_Val;
        *_Val = (std.tl*)*_New_val;
        return old;
    }

    internal static std.ti* ExchangeTiPointer(std.ti** _Val, void** _New_val)
    {
        std.ti* old = *_Val;
        *_Val = (std.ti*)*_New_val;
        return old;
    }

    internal static void CopyTiPointer(std.ti** _Obj, std.ti** source)
    {
        *_Obj = *source;
    }

    internal static void CopyTlPointer(std.tl** _Obj, std.tl** source)
    {
        *_Obj = *source;
    }

    internal static std.vb* CastUwToVb(std.uw* self)
    {
        return (std.vb*)self;
    }

    /// <summary>
    /// Pointer identity again: true only when both keys refer to the same EdgeBly object;
    /// consistent with AreEdgeKeysDifferent.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEdgeKeysEqual(std.vb* self,
     EdgeBly** _Left,
     EdgeBly** _Right)
    {
        return *_Left == *_Right;
    }

    internal static std.tq* RebindTkToTq(std.tq* self, std.tk* other)
    {
        return self;
    }

    internal static std.tv* RebindTnToTv(std.tv* self, std.tn* other)
    {
        return self;
    }

    internal static bool* ForwardBool(bool* _Arg)
    {
        return _Arg;
    }

    internal static std.Block8B* InitBlock8BWithThis(std.Block8B* self, EdgeBly** _This_arg)
    {
        *(EdgeBly***)self = _This_arg;
        return self;
    }

    internal static std.piecewise_construct_t* ForwardPiecewise(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal static std.Block8B* ForwardBlock8B(std.Block8B* _Arg)
    {
        return _Arg;
    }

    internal static std.lg* ForwardLg(std.lg* _Arg)
    {
        return _Arg;
    }

    internal static std.ti** ForwardTiPointer2(std.ti** _Arg)
    {
        return _Arg;
    }

    internal static std.tl** ForwardTlPointer2(std.tl** _Arg)
    {
        return _Arg;
    }

    internal static std.sq* ForwardSq(std.sq* _Arg)
    {
        return _Arg;
    }

    internal static std.sr* ForwardSr(std.sr* _Arg)
    {
        return _Arg;
    }

    internal static std.ti** ForwardTiPointer3(std.ti** _Arg)
    {
        return _Arg;
    }

    internal static std.tl** ForwardTlPointer3(std.tl** _Arg)
    {
        return _Arg;
    }

    internal static std.Block8B* InitBlock8BExact(std.Block8B* self,
     std._Exact_args_t tag,
     EdgeBly** _This_arg)
    {
        *(EdgeBly***)self = _This_arg;
        return self;
    }

    internal static ComponenteBlyR** ForwardComponenteBlyR(ComponenteBlyR** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Delegates to fyn and returns its result.
    /// </summary>
    internal static ComponenteBlyR** CopyComponenteRange(ComponenteBlyR** _First,
     ComponenteBlyR** _Last,
     ComponenteBlyR** _Dest)
    {
        return fyn(_First, _Last, _Dest);
    }

    /// <summary>
    /// Swaps the two pointers in place through a temporary; the components they point to are left
    /// untouched.
    /// </summary>
    internal static void SwapComponenteBlyR(ComponenteBlyR** _Left, ComponenteBlyR** _Right)
    {
        ComponenteBlyR* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static std.sq* ReturnSameSq(std.sq* _Val)
    {
        return _Val;
    }

    internal static std.sr* ReturnSameSr(std.sr* _Val)
    {
        return _Val;
    }

    internal static std.lg* ConstructLgExact(std.lg* self, std._Exact_args_t tag)
    {
        return self;
    }

    internal static std.ve* InitVeWithEdge(std.ve* self, EdgeBly** _Arg)
    {
        *(EdgeBly***)self = _Arg;
        return self;
    }

    internal static EdgeBly** GetEdgeFromBlock8B(std.Block8B* _Tuple)
    {
        return *(EdgeBly***)_Tuple;
    }

    internal static ComponenteBlyR** DereferenceComponenteBlyR2(ComponenteBlyR*** _Val)
    {
        return *_Val;
    }

    internal static ComponenteBlyR** ForwardComponenteBlyR2(ComponenteBlyR** _Arg)
    {
        return _Arg;
    }

    internal static ComponenteBlyR*** ForwardComponenteBlyRPointer(ComponenteBlyR*** _Arg)
    {
        return _Arg;
    }

    internal static std.Block8B* ForwardBlock8B2(std.Block8B* _Arg)
    {
        return _Arg;
    }

    internal static void* PlacementNew(ulong size,
     void* _Where,
     af.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    internal static MileLinGL.SaveProfile** GetSaveProfilePointer(vq* vector,
     int subscript)
    {
        return *(MileLinGL.SaveProfile***)vector + subscript;
    }

    internal static void* PlacementNew(ulong size,
     void* _Where,
     o.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    internal static void* PlacementNew(ulong size,
     void* _Where,
     bp.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    /// <summary>
    /// Same two-step teardown as DestroyAssemblyBly: hxk first, then the storage is freed only when
    /// bit 0 of flags is set.
    /// </summary>
    internal static void* DestroyGLStackPiece(MileLinGL.GLStackPiece* self,
     uint flags)
    {
        hxk(self);
        if ((flags & 1) != 0)
        {
            delete(((void*)self),
             456);
        }

        return ((void*)self);
    }

    internal static MileLinGL.GLStackPiece** GetGLStackPiecePointer(wd* vector,
     int subscript)
    {
        return *(MileLinGL.GLStackPiece***)vector + subscript;
    }

    internal static MileLinGL.GLStackPiece** GetGLStackPieceAt(wd* vector,
     int* subscript)
    {
        return *(MileLinGL.GLStackPiece***)vector + *subscript;
    }

    internal static void* PlacementNew(ulong size,
     void* _Where,
     bg.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    internal static void* PlacementNew(ulong size,
     void* _Where,
     bx.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    internal static double AbsoluteValue(double _Xx)
    {
        return Math.Abs(_Xx);
    }

    /// <summary>
    /// Copies the managed name into an ANSI buffer in unmanaged memory and passes that buffer's
    /// address to fzl, which adds the finish type to the product.
    /// </summary>
    internal static AlsaRel.TipoFinitura* AddFinishType(AlsaRel.Product* self,
     string nome_)
    {
        IntPtr nativeName = Marshal.StringToHGlobalAnsi(nome_);
        return fzl(self, (sbyte*)nativeName.ToPointer());
    }

    /// <summary>
    /// The first field is a StringBly pointer. When it is set, hnl runs on the string before the
    /// string's block is deleted, and a null name is skipped.
    /// </summary>
    internal static void ReleaseTipoFinitura(AlsaRel.TipoFinitura* self)
    {
        StringBly* name = *(StringBly**)self;
        if (name != null)
        {
            hnl(name);
            delete((void*)name, 24);
        }
    }

    internal static AlsaRel.TipoFinitura** GetTipoFinituraAt(wo* vector,
     int* subscript)
    {
        return *(AlsaRel.TipoFinitura***)vector + *subscript;
    }

    internal static AlsaRel.Product** GetProductAt(NativeProductList* vector,
     int* subscript)
    {
        return *(AlsaRel.Product***)vector + *subscript;
    }

    internal static FacciaBly** GetFacciaBlyBegin(lm* vector)
    {
        return *(FacciaBly***)vector;
    }

    /// <summary>
    /// Releases the name through ReleaseTipoFinitura, then frees the object only when bit 0 of
    /// flags is set.
    /// </summary>
    internal static void* DestroyTipoFinitura(AlsaRel.TipoFinitura* self,
     uint flags)
    {
        ReleaseTipoFinitura(self);
        if ((flags & 1) != 0)
        {
            delete(((void*)self),
             40);
        }

        return ((void*)self);
    }

    /// <summary>
    /// Runs fzo on the product, then follows the same flags rule for freeing its storage.
    /// </summary>
    internal static void* DestroyProduct(AlsaRel.Product* self,
     uint flags)
    {
        fzo(self);
        if ((flags & 1) != 0)
        {
            delete(((void*)self),
             16);
        }

        return ((void*)self);
    }

    internal static void* PlacementNew(ulong size,
     void* _Where,
     g.__clr_placement_new_t tag)
    {
        return (_Where);
    }

    internal static sbyte* FindChar(sbyte* _String, int _Ch)
    {
        return kfr(_String, _Ch);
    }

    /// <summary>
    /// Same name-release steps as ReleaseTipoFinitura, applied to a ToSub whose first field is also
    /// a StringBly pointer.
    /// </summary>
    internal static void ReleaseToSub(ToSub* self)
    {
        StringBly* name = *(StringBly**)self;
        if (name != null)
        {
            hnl(name);
            delete((void*)name, 24);
        }
    }

    /// <summary>
    /// True only when UGII_BASE_DIR is set and names a directory that exists; an unset variable or
    /// a missing directory both give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NXInstalled()
    {
        string baseDir = Environment.GetEnvironmentVariable("UGII_BASE_DIR");
        return baseDir != null && Directory.Exists(baseDir);
    }

    internal static void* DestroyStringBuilderBly(StringBuilderBly* self,
     uint flags)
    {
        hyc(self);
        if ((flags & 1) != 0)
        {
            delete(((void*)self),
             16);
        }

        return ((void*)self);
    }

    /// <summary>
    /// If the plain folder exists and the _HT folder does not, the plain folder is renamed to the
    /// _HT name. Otherwise, if the _HT folder exists, each plain-folder file that shares a name
    /// with a file in _HT is deleted. For example, with a.txt in both M4 and M4_HT, M4\a.txt goes
    /// and M4_HT\a.txt stays. When neither folder exists, nothing happens.
    /// </summary>
    internal static void DeleteFileDoppi(string PathMx_HT,string PathMx)
    {
        if (Directory.Exists(PathMx) && !Directory.Exists(PathMx_HT)) Directory.Move(PathMx, PathMx_HT);
        else if (Directory.Exists(PathMx_HT))
        {
            foreach (string f in Directory.GetFiles(PathMx_HT))
            {
                string destFile = Path.Combine(PathMx, Path.GetFileName(f));
                if (File.Exists(destFile))
                {
                    // A delete that fails is skipped so the remaining files are still processed.
                    try
                    {
                        File.Delete(destFile);
                    }
                    catch (Exception err) { }
                }
            }
        }
    }

    /// <summary>
    /// Runs the pairing for M4/M4_HT and M5/M5_HT under startPath, and does nothing when startPath
    /// is missing.
    /// </summary>
    internal static void FixM4M5(string startPath)
    {
        if (Directory.Exists(startPath))
        {
            string M_4_HT = Path.Combine(startPath, "M4_HT");
            string M_5_HT = Path.Combine(startPath, "M5_HT");

            string M_4 = Path.Combine(startPath, "M4");
            string M_5 = Path.Combine(startPath, "M5");

            DeleteFileDoppi(M_4_HT, M_4);
            DeleteFileDoppi(M_5_HT, M_5);
        }
    }

    /// <summary>
    /// Moves top-level .txt files from the application's Misc folder into FCSSystem\data. Any file
    /// with the same name already in the destination is replaced, and the moved file's last-write
    /// time is set to the current time.
    /// </summary>
    internal static void FixTxtPosition(string appPath, string FCSSystem)
    {
        string MiscFolder = Path.Combine(appPath, "Misc");
        if (Directory.Exists(MiscFolder))
        {
            string DestFolder = Path.Combine(FCSSystem, "data");
            string[] files = Directory.GetFiles(MiscFolder, "*.txt", SearchOption.TopDirectoryOnly);
            foreach (string f in files)
            {
                string name = Path.GetFileName(f).ToLower();
                // The name is lowercased first, so both checks ignore case; any file whose name
                // contains "synchrofolder" stays in Misc.
                if (name.EndsWith(".txt") && !name.Contains("synchrofolder"))
                {
                    string destFile = Path.Combine(DestFolder, Path.GetFileName(f));
                    if (File.Exists(destFile)) File.Delete(destFile);
                    try
                    {
                        // Moves only when the destination is free, which the delete just above
                        // arranged; a move that fails is swallowed and the file stays in Misc.
                        if (!File.Exists(destFile))
                        {
                            File.Move(f, destFile);
                            DateTime dt = DateTime.Now;
                            File.SetLastWriteTime(destFile, dt);
                        }
                    }
                    catch (Exception err) { }
                }
            }
        }
    }

    /// <summary>
    /// All paths are resolved against the directory of the running executable. The M4/M5 folders
    /// are fixed under FCSSystem and Custom before the text files are moved into FCSSystem\data.
    /// </summary>
    internal static void Fix402()
    {
        string appPath = Path.GetDirectoryName(Application.ExecutablePath);
        string FCSSystem = Path.Combine(appPath, "FCSSystem");
        FixM4M5(FCSSystem);
        FixM4M5(Path.Combine(appPath, "Custom"));
        FixTxtPosition(appPath, FCSSystem);
    }

    /// <summary>
    /// Replaces the caller's variable with a newly created item, so any item it held before is no
    /// longer referenced through it.
    /// </summary>
    internal static void CompileToolStripMenu(ref System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1, string Testo, string Name, System.Drawing.Image I)
    {
        toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
        toolStripMenuItem1.Image = I;
        toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.SizeToFit;
        toolStripMenuItem1.Name = Name;
        // The size is fixed at 55 by 55, and the image is scaled to fit within that.
        toolStripMenuItem1.Size = new System.Drawing.Size(55, 55);
        toolStripMenuItem1.Text = Testo;
        // The background comes from the shared SymeNixL2.BlyColor, so every item built here
        // follows that colour, with white text.
        toolStripMenuItem1.BackColor = SymeNixL2.BlyColor;
        toolStripMenuItem1.ForeColor = Color.White;
        // Margin and padding are zero, so adjacent items touch.
        toolStripMenuItem1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        toolStripMenuItem1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
    }
}
