// Stand-in for CATIA V5's application (COM server "Catia.Application"): the session, its documents
// and settings. Documents are files of the stand-in's own plain text format (see Document.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using INFITF;
using Application = INFITF.Application;

namespace CatiaStandIn
{
    /// <summary>
    /// A CATIA session. The documents the user has open in CATIA are the files listed, one path a
    /// line, in the session file (CATIA_SESSION, or CatiaStandIn.session in the temp folder); the
    /// last one is active. The stand-in is CATIA V5 R28 SP2.
    /// </summary>
    [ProgId("Catia.Application"), ComVisible(true)]
    public class CatiaApplication : Application
    {
        internal readonly List<Doc> docs = new List<Doc>();
        internal Doc active;
        readonly DocumentList documents;
        readonly Settings settings = new Settings();

        public CatiaApplication()
        {
            documents = new DocumentList(this);
            string session = Environment.GetEnvironmentVariable("CATIA_SESSION");
            if (string.IsNullOrEmpty(session)) session = Path.Combine(Path.GetTempPath(), "CatiaStandIn.session");
            if (File.Exists(session))
                foreach (string line in File.ReadAllLines(session).Where(l => l.Trim().Length > 0))
                    Open(line.Trim());
        }

        public string Name => "CNEXT";
        public object Parent => this;
        public Documents Documents => documents;
        public Document ActiveDocument => active;
        public bool Visible { get; set; }
        public bool DisplayFileAlerts { get; set; }
        public bool Interactive { get; set; }
        public bool RefreshDisplay { get; set; }
        public SystemConfiguration SystemConfiguration { get; } = new Configuration();
        public SettingControllers SettingControllers => settings;
        public Window ActiveWindow => active == null ? null : new GeomWindow();

        /// <summary>Opens a document, or activates it when it is already open.</summary>
        internal Doc Open(string path)
        {
            string full = Path.GetFullPath(path);
            Doc d = docs.FirstOrDefault(x => x.FullName == full) ?? Doc.Load(this, full);
            if (!docs.Contains(d)) docs.Add(d);
            return active = d;
        }

        internal void Closed(Doc d)
        {
            docs.Remove(d);
            if (active == d) active = docs.LastOrDefault();
        }

        /// <summary>"CATProductToPartCmdHeader": shows the "Generate CATPart from Product" dialog;
        /// confirmed (OK or Enter), it makes a CATPart holding the bodies and curves of every part
        /// of the selected product, saved beside the product as &lt;name&gt;_AllCATPart.</summary>
        public void StartCommand(ref string iCommandId)
        {
            if (iCommandId != "CATProductToPartCmdHeader" || !(active is ProductDoc)) return;
            ProductDoc prod = (ProductDoc)active;
            ProductItem root = prod.Sel.Items.OfType<ProductItem>().FirstOrDefault() ?? prod.Root;
            string name = Path.Combine(Path.GetDirectoryName(prod.FullName) ?? "", Path.GetFileNameWithoutExtension(prod.FullName) + "_AllCATPart.CATPart");
            Form dialog = new Form { Text = "Generate CATPart from Product", Width = 360, Height = 140, FormBorderStyle = FormBorderStyle.FixedDialog };
            Button ok = new Button { Text = "OK", Left = 150, Top = 60 }, cancel = new Button { Text = "Cancel", Left = 240, Top = 60 };
            dialog.Controls.Add(new Label { Text = "New part number: " + Path.GetFileNameWithoutExtension(name), Left = 10, Top = 20, Width = 320 });
            dialog.Controls.AddRange(new Control[] { ok, cancel });
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
            // Enter confirms also where no message loop runs the dialog (keys dispatched by DoEvents,
            // as SendKeys.SendWait does, skip the dialog keys).
            dialog.KeyPreview = true;
            dialog.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ok.PerformClick(); };
            cancel.Click += (s, e) => dialog.Close();
            ok.Click += (s, e) =>
            {
                PartDoc part = new PartDoc(this, name);
                foreach (PartDoc p in root.Parts())
                    foreach (Feature f in p.Features.Where(x => x.Kind == "BODY" || x.Kind == "CURVE"))
                        part.Features.Add(new Feature(part, f.Kind, p.Root.PartNumber + "\\" + f.Name, f.Layer, ""));
                part.Save();
                docs.Add(part);
                active = part;
                dialog.Close();
            };
            dialog.Show();
        }

        public void Quit()
        {
            docs.Clear();
            active = null;
        }
    }

    class DocumentList : Documents
    {
        readonly CatiaApplication app;
        public DocumentList(CatiaApplication app) { this.app = app; }
        public string Name => "Documents";
        public object Parent => app;
        public int Count => app.docs.Count;
        public IEnumerator GetEnumerator() => app.docs.GetEnumerator();
        public Document Open(ref string iFileName) => app.Open(iFileName);

        /// <summary>By position from 1, or by document name.</summary>
        public Document Item(ref object iIndex)
        {
            object i = iIndex;
            Doc d = i is int n ? app.docs[n - 1] : app.docs.FirstOrDefault(x => x.Name == (string)i);
            if (d == null) throw new COMException("No document " + i);
            return d;
        }

        /// <summary>A new, unsaved document: "Product" or "Part".</summary>
        public Document Add(ref string docType)
        {
            int n = app.docs.Count + 1;
            Doc d = docType == "Product" ? (Doc)new ProductDoc(app, "Product" + n + ".CATProduct") : new PartDoc(app, "Part" + n + ".CATPart");
            app.docs.Add(d);
            return app.active = d;
        }
    }

    class Configuration : SystemConfiguration
    {
        public string Name => "SystemConfiguration";
        public object Parent => null;
        public int Version => 5;
        public int Release => 28;
        public int ServicePack => 2;
    }

    class GeomWindow : SpecsAndGeomWindow, Viewer3D, Viewpoint3D
    {
        public string Name => "Window";
        public object Parent => null;
        public Viewer ActiveViewer => this;
        public Viewpoint3D Viewpoint3D => this;
        public void Reframe() { }
    }

    /// <summary>The setting controllers, kept for the session.</summary>
    class Settings : SettingControllers
    {
        readonly Dictionary<string, Setting> all = new Dictionary<string, Setting>();
        public string Name => "SettingControllers";
        public object Parent => null;
        public int Count => all.Count;
        public IEnumerator GetEnumerator() => all.Values.GetEnumerator();

        public SettingController Item(string iIndex)
        {
            if (!all.TryGetValue(iIndex, out Setting s))
                all[iIndex] = s = iIndex == "CATSdeStepSettingCtrl" ? new StepSetting()
                    : iIndex == "CATMmuPartInfrastructureSettingCtrl" ? new PartInfrastructureSetting()
                    : iIndex.Contains("License") ? new LicenseSetting()
                    : iIndex == "CATCafDocumentationSettingCtrl" ? new DocumentationSetting()
                    : new Setting();
            return s;
        }
    }

    class Setting : SettingController
    {
        public string Name => GetType().Name;
        public object Parent => null;
        public void SaveRepository() { }
    }

    /// <summary>STEP export settings: AP 214 by default, visible layers, no unblank.</summary>
    class StepSetting : Setting, CATSdeSetting.StepSettingAtt
    {
        public short AttAP { get; set; } = 2;
        public short AttASM { get; set; } = 1;
        public short AttComposites { get; set; }
        public short AttLayersFilters { get; set; }
        public short AttShow { get; set; }
    }

    class PartInfrastructureSetting : Setting, MECMOD.PartInfrastructureSettingAtt
    {
        public bool HybridDesignMode { get; set; }
        public bool ColorSynchronizationMode { get; set; }
    }

    /// <summary>No licence is granted by the stand-in: every licence reads "NotRequested" and a
    /// request changes nothing.</summary>
    class LicenseSetting : Setting, LicenseSettingAtt, DynLicenseSettingAtt
    {
        public void GetLicensesList(int iType) { }
        public string GetLicense(string iName) => "NotRequested";
        public void SetLicense(string iName, string iValue) { }
    }

    class DocumentationSetting : Setting, MECMODINTERFACESLib.DocumentationSettingAtt
    {
        public int DocLanguage => 0;
    }
}
