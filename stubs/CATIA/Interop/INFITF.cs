// Stand-in for CATIA V5's automation library INFITF: the interfaces and members that the CATIA
// tools call and the first commit does not declare (its own part is 004_GARRORIA/src/INFITF).
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace INFITF
{
    [ComImport, Guid("EA20171E-97B6-4CD3-9CCE-60165DE38E96")] public interface CATBaseDispatch { }
    [ComImport, Guid("3899D981-0EC9-4C64-9CBA-002A245D0206")] public interface AnyObject : CATBaseDispatch { string Name { get; } object Parent { get; } }
    [ComImport, Guid("B5CECA76-CA29-4916-8F38-AF5C6BA26713")] public interface Collection : CATBaseDispatch, IEnumerable { int Count { get; } }

    public partial interface Application
    {
        bool Visible { get; set; }
        bool DisplayFileAlerts { get; set; }
        bool Interactive { get; set; }
        bool RefreshDisplay { get; set; }
        SystemConfiguration SystemConfiguration { get; }
        SettingControllers SettingControllers { get; }
        Window ActiveWindow { get; }
        void StartCommand([In] ref string iCommandId);
        void Quit();
    }
    public partial interface Document { void Save(); void SaveAs([In] ref string fileName); }
    public partial interface Documents
    {
        Document Item([In] ref object iIndex);
        Document Add([In] ref string docType);
    }

    [ComImport, Guid("639777A6-CFDF-4B5A-AE6C-469508D3B003")]
    public interface Selection : AnyObject
    {
        int Count { get; }
        VisPropertySet VisProperties { get; }
        void Clear();
        void Search([In] ref string iStringBSTR);
        void Add([In] AnyObject iObject);
        void Delete();
    }
    [ComImport, Guid("3F96C24C-28CD-4BF0-8DD1-DF83182E37AD")] public interface VisPropertySet : AnyObject { void SetShow([In] CatVisPropertyShow iShow); }
    [ComImport, Guid("2D63316B-EB6D-4637-88FD-26A67BD0127B")] public interface Reference : AnyObject { }
    [ComImport, Guid("04ECB19D-2BF5-4FB4-8A3C-8753110D753B")] public interface Move : AnyObject { void Apply([In] Array iTransformation); }
    [ComImport, Guid("002BBFAF-D436-4CDA-B724-F317662385B6")] public interface SystemConfiguration : AnyObject { int Version { get; } int Release { get; } int ServicePack { get; } }
    [ComImport, Guid("C7278DFD-525A-4A20-9A6B-B1AF45A3AD16")] public interface SettingControllers : Collection { SettingController Item([In] string iIndex); }
    [ComImport, Guid("A8B3629A-3325-410D-AEA4-348F6424B07D")] public interface SettingController : AnyObject { void SaveRepository(); }
    [ComImport, Guid("D120761F-FDB3-40AF-907B-B1590CC4A526")]
    public interface LicenseSettingAtt : SettingController
    {
        void GetLicensesList([In] int iType);
        string GetLicense([In] string iName);
        void SetLicense([In] string iName, [In] string iValue);
    }
    [ComImport, Guid("F950A5B0-CC82-41D9-BE78-FA15B67244F3")] public interface DynLicenseSettingAtt : SettingController { string GetLicense([In] string iName); }
    [ComImport, Guid("682CFA68-45E1-4764-AD0B-89E685E37B65")] public interface Window : AnyObject { }
    [ComImport, Guid("70E41BD1-902F-431F-BC00-BA75EC71B591")] public interface SpecsAndGeomWindow : Window { Viewer ActiveViewer { get; } }
    [ComImport, Guid("DA2437A7-40F7-4045-ABBE-053F25C09E9A")] public interface Viewer : AnyObject { }
    [ComImport, Guid("566FE216-40F1-46EB-8968-88CC70175A98")] public interface Viewer3D : Viewer { Viewpoint3D Viewpoint3D { get; } void Reframe(); }
    [ComImport, Guid("591AED83-83A8-48E1-BCF2-FA05D50EE3DC")] public interface Viewpoint3D : AnyObject { }
}

namespace MECMODINTERFACESLib
{
    [ComImport, Guid("BBEA6095-0BB3-446E-B6FD-C86508431A83")] public interface DocumentationSettingAtt : INFITF.SettingController { int DocLanguage { get; } }
}

namespace CATSdeSetting
{
    [ComImport, Guid("1487CA4E-1123-4C71-8AEA-FA18455B278E")]
    public interface StepSettingAtt : INFITF.SettingController
    {
        short AttAP { get; set; }
        short AttASM { get; set; }
        short AttComposites { get; set; }
        short AttLayersFilters { get; set; }
        short AttShow { get; set; }
    }
}

namespace KnowledgewareTypeLib
{
    [ComImport, Guid("834D5789-A74F-412A-888D-00468A9F2D8A")] public interface Parameters : INFITF.Collection { }
    [ComImport, Guid("52FE11DD-699A-4E6F-9138-0466893474E4")] public interface Parameter : INFITF.AnyObject { string ValueAsString(); }
    [ComImport, Guid("84E9996E-9117-444D-943D-213057AF52D3")] public interface Length : Parameter { double Value { get; set; } }
}
