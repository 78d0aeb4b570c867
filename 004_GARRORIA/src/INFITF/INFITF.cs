/*
 * Declares the CATIA automation interfaces this program calls. Application exposes the Documents
 * collection and the active document; Document gives its path, selection, data export and close;
 * Documents opens files. Each member is a COM call routed by its DispId, with strings passed as
 * BSTRs.
 */
namespace INFITF {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// COM interface of the shared CATIA.Interop assembly (not embedded: the tools pass it to one
    /// another). Dispatch ids must match the CATIA type library.
    /// </summary>
    [Guid("7D2C8116-DC44-0000-0280-030BA6000000")]
    [ComImport()]
    public partial interface Application : INFITF.AnyObject {
        
        [DispId(1610940416)]
        INFITF.Documents Documents {
            [DispId(1610940416)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Can be null when nothing is open, which Main2 checks before reading FullName.
        /// </summary>
        [DispId(1610940417)]
        INFITF.Document ActiveDocument {
            [DispId(1610940417)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// The numeric values are passed to CATIA as they stand, so 0 and 1 must stay as declared.
    /// </summary>
    public enum CatVisPropertyShow {
        
        catVisPropertyShowAttr = 0,
        
        catVisPropertyNoShowAttr = 1,
    }
    
    [Guid("7FBD9D5A-CFBA-0000-0280-030BA6000000")]
    [ComImport()]
    public partial interface Document : INFITF.AnyObject {
        
        /// <summary>
        /// Full path on disk; Main2 tests it with File.Exists and uses its folder as the default
        /// output path.
        /// </summary>
        [DispId(1610940416)]
        string FullName {
            [DispId(1610940416)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610940423)]
        INFITF.Selection Selection {
            [DispId(1610940423)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Both strings are BSTRs passed by reference, so callers must pass variables rather than
        /// literals.
        /// </summary>
        [DispId(1610940437)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExportData([In()] [MarshalAs(UnmanagedType.BStr)] ref string fileName, [In()] [MarshalAs(UnmanagedType.BStr)] ref string format);
        
        [DispId(1610940438)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }
    
    [Guid("7FBD9BE6-3CBE-0000-0280-030BA6000000")]
    [ComImport()]
    public partial interface Documents : INFITF.Collection {
        
        /// <summary>
        /// The file name is passed by reference as a BSTR, and the opened document comes back as an
        /// interface.
        /// </summary>
        [DispId(1610940418)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INFITF.Document Open([In()] [MarshalAs(UnmanagedType.BStr)] ref string iFileName);
    }
}
