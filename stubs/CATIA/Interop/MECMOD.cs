// Stand-in for CATIA V5's automation libraries MECMOD, PARTITF, HybridShapeTypeLib and
// ProductStructureTypeLib: the interfaces and members that the CATIA tools call and the first
// commit does not declare (its own part is in 005_MECMOD/src and 008_PARTITF/src).
using System;
using System.Runtime.InteropServices;
using INFITF;

namespace MECMOD
{
    [ComImport, Guid("D8D27214-9A2A-4C01-B087-E7B451451432")] public interface Bodies : Collection { Body Add(); }
    [ComImport, Guid("2892F5B5-250A-4B15-8BC3-D6691DCE0E48")]
    public interface Body : AnyObject
    {
        Sketches Sketches { get; }
        Shapes Shapes { get; }
        HybridBodies HybridBodies { get; }
        HybridShapes HybridShapes { get; }
    }
    [ComImport, Guid("65449983-7005-4F0A-A695-1F808D76B247")] public interface HybridBodies : Collection { }
    [ComImport, Guid("0E357309-1B26-48F1-A714-124A47F3DE56")] public interface HybridBody : AnyObject { HybridBodies HybridBodies { get; } HybridShapes HybridShapes { get; } }
    [ComImport, Guid("41075EE5-7B4E-45F9-B619-5D4945A7D5BC")] public interface HybridShapes : Collection { }
    [ComImport, Guid("F26653A1-48C7-4BEE-A19A-2431D4B67C2F")] public interface Shape : AnyObject { }
    [ComImport, Guid("0848522E-E419-4F3C-AB34-DB1D7B9B9623")] public interface Factory : AnyObject { }
    [ComImport, Guid("D91170E8-6BD5-495F-B9B7-D6CF6AD59FDC")] public interface OriginElements : AnyObject { AnyObject PlaneXY { get; } AnyObject PlaneYZ { get; } AnyObject PlaneZX { get; } }
    [ComImport, Guid("53B828EC-FC8D-440B-85F4-D32354B8C27F")] public interface GeometricElements : Collection { GeometricElement Item([In] ref object iIndex); }
    [ComImport, Guid("062C0E04-E0E8-42EB-A19C-7FAB97801D65")] public interface GeometricElement : AnyObject { int ReportName { get; set; } }
    [ComImport, Guid("AA8177F3-6A89-48E5-A4B1-BDEA75BD0EB7")] public interface Axis2D : GeometricElement { AnyObject GetItem([In] ref string iName); }
    [ComImport, Guid("46B97942-75D4-4DFA-AAA8-21AAE2366D46")] public interface Line2D : GeometricElement { }
    [ComImport, Guid("0E89962D-A00E-4201-AC67-20FC16952FD1")] public interface Circle2D : GeometricElement { }
    [ComImport, Guid("E9D9DDC0-5175-4B38-BB5C-D8636C717905")] public interface Factory2D : Factory { Circle2D CreateClosedCircle([In] double iCenterX, [In] double iCenterY, [In] double iRadius); }
    [ComImport, Guid("368AE4C8-B756-457A-8941-A2EB93B00556")] public interface Constraints : Collection { Constraint AddMonoEltCst([In] CatConstraintType iType, [In] Reference iElem); }
    [ComImport, Guid("5FE731B6-60DC-44EB-A0D5-F825E9D4C243")] public interface Constraint : AnyObject { CatConstraintMode Mode { get; set; } KnowledgewareTypeLib.Length Dimension { get; } }
    /// <summary>
    /// These enumerations hold only the one member each that the tools use. CATIA's own
    /// enumerations have many more.
    /// </summary>
    public enum CatConstraintType { catCstTypeRadius = 14 }
    public enum CatConstraintMode { catCstModeDrivingDimension = 1 }
}

namespace PARTITF
{
    [ComImport, Guid("A78CB12A-D6D4-4959-92B2-4420C6BBE23D")] public interface Prism : MECMOD.Shape { }
    [ComImport, Guid("62744001-1FC5-4EED-8562-5A958EEA9648")] public interface BooleanShape : MECMOD.Shape { }
    [ComImport, Guid("E396A6F4-2F0A-480B-ACB0-4FDCAEB3633E")] public interface DressUpShape : MECMOD.Shape { }
}

namespace HybridShapeTypeLib
{
    [ComImport, Guid("AE16C3B2-C3E1-497F-83B6-7013DBD1F648")] public interface HybridShapePlaneExplicit : Reference { }
}

namespace ProductStructureTypeLib
{
    public partial interface Product : ProductProperties { }
    /// <summary>The product's descriptive properties, read as properties (Product itself declares
    /// get_PartNumber as a method, so they sit on a base of their own).</summary>
    [ComImport, Guid("A4AD2C92-28C8-4A4E-96D4-7F5D5BC40CC0")]
    public interface ProductProperties : AnyObject
    {
        Product ReferenceProduct { get; }
        string PartNumber { get; }
        string Revision { get; }
        string Definition { get; }
        string Nomenclature { get; }
        string DescriptionRef { get; }
        KnowledgewareTypeLib.Parameters UserRefProperties { get; }
    }
}

namespace MECMOD
{
    public partial interface PartDocument { ProductStructureTypeLib.Product Product { get; } }
}
