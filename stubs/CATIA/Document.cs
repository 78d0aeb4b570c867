// Stand-in for CATIA V5's documents: parts and products kept in the stand-in's own plain text
// format, with selection, search, visibility and STEP export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using INFITF;
using KnowledgewareTypeLib;
using MECMOD;
using ProductStructureTypeLib;

namespace CatiaStandIn
{
    /// <summary>
    /// A document file: UTF-8 text, tab-separated records, one a line:
    ///   CATIA	Part  (or CATIA	Product)        first line
    ///   &lt;Version&gt;5/&lt;Version&gt;, &lt;Release&gt;28/&lt;Release&gt;, &lt;ServicePack&gt;2/&lt;ServicePack&gt;
    ///                                          the CATIA version that saved it, one a line
    ///   PROP	&lt;PartNumber|Revision|Definition|Nomenclature|DescriptionRef&gt;	&lt;value&gt;
    ///   USER	&lt;name&gt;	&lt;value&gt;              a user property
    ///   BODY|CURVE|SKETCH|PAD|DRAFT|REMOVE	&lt;name&gt;	&lt;layer&gt;	[&lt;body&gt;	&lt;data&gt;]
    ///                                          a part's features (bodies and curves are geometry)
    ///   COMP	&lt;instance&gt;	&lt;file&gt;	&lt;12 numbers a|b|...&gt;
    ///                                          a product's component: its document (relative to
    ///                                          the product's folder) and placement (3x3 rotation,
    ///                                          then translation)
    /// </summary>
    abstract class Doc : Document
    {
        internal readonly CatiaApplication App;
        internal readonly Sel Sel;
        internal readonly Dictionary<string, string> Props = new Dictionary<string, string>();
        internal readonly List<string[]> User = new List<string[]>();
        internal ProductItem Root;

        protected Doc(CatiaApplication app, string fullName)
        {
            App = app;
            FullName = fullName;
            Sel = new Sel(this);
            Root = new ProductItem(this, null, null, null);
        }

        public string FullName { get; private set; }
        public string Name => Path.GetFileName(FullName);
        public object Parent => App;
        public Selection Selection => Sel;

        internal static Doc Load(CatiaApplication app, string full)
        {
            if (!File.Exists(full)) throw new COMException("The file " + full + " does not exist");
            string[] lines = File.ReadAllLines(full);
            string kind = lines.Length > 0 ? lines[0] : "";
            Doc d = kind == "CATIA\tPart" ? new PartDoc(app, full) : kind == "CATIA\tProduct" ? (Doc)new ProductDoc(app, full) : null;
            if (d == null) throw new COMException("The file " + full + " is no CATIA document");
            foreach (string[] f in lines.Skip(1).Select(l => l.Split('\t')))
            {
                if (f[0] == "PROP" && f.Length > 2) d.Props[f[1]] = f[2];
                else if (f[0] == "USER" && f.Length > 2) d.User.Add(new[] { f[1], f[2] });
                else d.Read(f);
            }
            return d;
        }

        protected abstract void Read(string[] f);
        protected abstract IEnumerable<string> Records();

        public void Save()
        {
            var lines = new List<string> { this is PartDoc ? "CATIA\tPart" : "CATIA\tProduct", "<Version>5/<Version>", "<Release>28/<Release>", "<ServicePack>2/<ServicePack>" };
            lines.AddRange(Props.Select(p => "PROP\t" + p.Key + "\t" + p.Value));
            lines.AddRange(User.Select(u => "USER\t" + u[0] + "\t" + u[1]));
            lines.AddRange(Records());
            File.WriteAllLines(FullName, lines);
        }

        public void SaveAs(ref string fileName)
        {
            FullName = Path.GetFullPath(fileName);
            Save();
        }

        public void Close() => App.Closed(this);

        /// <summary>Writes an ISO-10303-21 file (AP214) of the document: a PRODUCT for each
        /// document, a NEXT_ASSEMBLY_USAGE_OCCURRENCE and a placement for each component, and the shown bodies
        /// (MANIFOLD_SOLID_BREP) and curves (GEOMETRIC_CURVE_SET) of each part with their layers
        /// (all of them when the STEP setting AttShow is 1, "unblank all").</summary>
        public void ExportData(ref string fileName, ref string format)
        {
            // Only "stp" and "step" are accepted, and any other format raises a COMException;
            // CATIA's ExportData also writes other formats, such as IGES.
            if (!format.Equals("stp", StringComparison.OrdinalIgnoreCase) && !format.Equals("step", StringComparison.OrdinalIgnoreCase))
                throw new COMException("Format " + format + " is not supported");
            bool all = ((CATSdeSetting.StepSettingAtt)App.SettingControllers.Item("CATSdeStepSettingCtrl")).AttShow == 1;
            var data = new List<string> { "#1=APPLICATION_CONTEXT('automotive design');", "#2=PRODUCT_CONTEXT('',#1,'mechanical');", "#3=PRODUCT_DEFINITION_CONTEXT('part definition',#1,'design');", "#4=GEOMETRIC_REPRESENTATION_CONTEXT(3);",
                "#5=CARTESIAN_POINT('',(0.,0.,0.));", "#6=DIRECTION('',(0.,0.,1.));", "#7=DIRECTION('',(1.,0.,0.));", "#8=AXIS2_PLACEMENT_3D('',#5,#6,#7);" };
            var written = new Dictionary<Doc, int>();
            Step(data, written, all);
            string stamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            var text = new StringBuilder();
            text.Append("ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('CATIA V5 stand-in STEP export'),'2;1');\n");
            text.Append("FILE_NAME(" + Q(Path.GetFileName(fileName)) + ",'" + stamp + "',(''),(''),'CATIA stand-in','CATIA V5 R28','');\n");
            text.Append("FILE_SCHEMA(('AUTOMOTIVE_DESIGN { 1 0 10303 214 1 1 1 1 }'));\nENDSEC;\nDATA;\n");
            foreach (string e in data) text.Append(e).Append('\n');
            text.Append("ENDSEC;\nEND-ISO-10303-21;\n");
            File.WriteAllText(fileName, text.ToString());
        }

        internal static string Q(string s) => "'" + (s ?? "").Replace("'", "''") + "'";

        /// <summary>Writes the document's product once; returns its PRODUCT_DEFINITION's id.</summary>
        internal int Step(List<string> data, Dictionary<Doc, int> written, bool all)
        {
            if (written.TryGetValue(this, out int pd)) return pd;
            int n = data.Count + 1;
            data.Add("#" + n + "=PRODUCT(" + Q(Root.PartNumber) + "," + Q(Root.PartNumber) + ",'',(#2));");
            data.Add("#" + (n + 1) + "=PRODUCT_DEFINITION_FORMATION('','',#" + n + ");");
            data.Add("#" + (n + 2) + "=PRODUCT_DEFINITION('design','',#" + (n + 1) + ",#3);");
            data.Add("#" + (n + 3) + "=PRODUCT_DEFINITION_SHAPE('','',#" + (n + 2) + ");");
            written[this] = pd = n + 2;
            StepContent(data, written, all, pd);
            return pd;
        }

        /// <summary>The SHAPE_REPRESENTATION of the document in the STEP file being written.</summary>
        internal int StepShape;

        protected abstract void StepContent(List<string> data, Dictionary<Doc, int> written, bool all, int pd);
    }

    class PartDoc : Doc, PartDocument
    {
        internal readonly List<Feature> Features = new List<Feature>();
        readonly PartObj part;

        public PartDoc(CatiaApplication app, string fullName) : base(app, fullName) { part = new PartObj(this); }

        public Part Part => part;
        public Product Product => Root;
        public CATBaseDispatch GetItem(ref string IDName) { string n = IDName; return Features.FirstOrDefault(f => f.Name == n); }

        internal T Add<T>(T f) where T : Feature { Features.Add(f); return f; }
        internal string Next(string kind) => kind + "." + (Features.Count(f => f.Name.StartsWith(kind + ".")) + 1);

        protected override void Read(string[] f)
        {
            if (f.Length > 2 && "BODY CURVE SKETCH PAD DRAFT REMOVE".Split(' ').Contains(f[0]))
                Features.Add(Feature.Make(this, f[0], f[1], int.Parse(f[2]), f.Length > 3 ? f[3] : "", f.Length > 4 ? f[4] : ""));
        }

        protected override IEnumerable<string> Records() =>
            Features.Select(f => string.Join("\t", f.Kind, f.Name, f.Layer.ToString(), f.Body, f.Data()));

        protected override void StepContent(List<string> data, Dictionary<Doc, int> written, bool all, int pd)
        {
            var items = new List<KeyValuePair<int, Feature>>();
            foreach (Feature f in Features.Where(x => (x.Shown || all) && x.IsGeometry))
            {
                // Each body is written as a MANIFOLD_SOLID_BREP with no shell ($), and each curve
                // as an empty GEOMETRIC_CURVE_SET, so the file carries only names, layers and the
                // assembly structure. CATIA exports the actual shapes.
                data.Add("#" + (data.Count + 1) + "=" + (f.Kind == "BODY" ? "MANIFOLD_SOLID_BREP(" + Q(f.Name) + ",$);" : "GEOMETRIC_CURVE_SET(" + Q(f.Name) + ",());"));
                items.Add(new KeyValuePair<int, Feature>(data.Count, f));
            }
            int sr = data.Count + 1;
            data.Add("#" + sr + "=SHAPE_REPRESENTATION(" + Q(Root.PartNumber) + ",(" + string.Join(",", items.Select(i => "#" + i.Key)) + "),#4);");
            data.Add("#" + (sr + 1) + "=SHAPE_DEFINITION_REPRESENTATION(#" + (pd + 1) + ",#" + sr + ");");
            StepShape = sr;
            foreach (var layer in items.GroupBy(i => i.Value.Layer))
                data.Add("#" + (data.Count + 1) + "=PRESENTATION_LAYER_ASSIGNMENT('" + layer.Key + "','',(" + string.Join(",", layer.Select(i => "#" + i.Key)) + "));");
        }
    }

    class ProductDoc : Doc, ProductDocument
    {
        public ProductDoc(CatiaApplication app, string fullName) : base(app, fullName) { }

        public Product Product => Root;

        protected override void Read(string[] f)
        {
            if (f[0] != "COMP" || f.Length < 3) return;
            string file = Path.Combine(Path.GetDirectoryName(FullName), f[2]);
            Doc child = App.docs.FirstOrDefault(x => x.FullName == Path.GetFullPath(file)) ?? Load(App, Path.GetFullPath(file));
            if (!App.docs.Contains(child)) App.docs.Add(child);
            ProductItem c = Root.Children.Add(child, f[1]);
            if (f.Length > 3) c.Matrix = f[3].Split('|').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        protected override IEnumerable<string> Records() =>
            Root.Children.Items.Select(c => string.Join("\t", "COMP", c.Name, RelativePath(c.Ref.Doc.FullName), string.Join("|", c.Matrix.Select(v => v.ToString("R", CultureInfo.InvariantCulture)))));

        string RelativePath(string file)
        {
            string dir = Path.GetDirectoryName(FullName) + Path.DirectorySeparatorChar;
            return file.StartsWith(dir) ? file.Substring(dir.Length) : file;
        }

        /// <summary>Each component: its occurrence, and its placement as the transformation of a
        /// CONTEXT_DEPENDENT_SHAPE_REPRESENTATION (x axis m0-m2, z axis m6-m8, origin m9-m11).</summary>
        protected override void StepContent(List<string> data, Dictionary<Doc, int> written, bool all, int pd)
        {
            int sr = data.Count + 1;
            data.Add("#" + sr + "=SHAPE_REPRESENTATION(" + Q(Root.PartNumber) + ",(),#4);");
            data.Add("#" + (sr + 1) + "=SHAPE_DEFINITION_REPRESENTATION(#" + (pd + 1) + ",#" + sr + ");");
            StepShape = sr;
            foreach (ProductItem c in Root.Children.Items)
            {
                Doc child = c.Ref.Doc;
                int cpd = child.Step(data, written, all), n = data.Count + 1;
                Func<int, string> v = i => string.Join(",", c.Matrix.Skip(i).Take(3).Select(x => x.ToString("0.0##########", CultureInfo.InvariantCulture)));
                data.Add("#" + n + "=CARTESIAN_POINT('',(" + v(9) + "));");
                data.Add("#" + (n + 1) + "=DIRECTION('',(" + v(6) + "));");
                data.Add("#" + (n + 2) + "=DIRECTION('',(" + v(0) + "));");
                data.Add("#" + (n + 3) + "=AXIS2_PLACEMENT_3D('',#" + n + ",#" + (n + 1) + ",#" + (n + 2) + ");");
                data.Add("#" + (n + 4) + "=ITEM_DEFINED_TRANSFORMATION('','',#8,#" + (n + 3) + ");");
                data.Add("#" + (n + 5) + "=(REPRESENTATION_RELATIONSHIP('','',#" + child.StepShape + ",#" + sr + ")REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#" + (n + 4) + ")SHAPE_REPRESENTATION_RELATIONSHIP());");
                data.Add("#" + (n + 6) + "=NEXT_ASSEMBLY_USAGE_OCCURRENCE(" + Q(c.Name) + "," + Q(c.Name) + ",'',#" + pd + ",#" + cpd + ",$);");
                data.Add("#" + (n + 7) + "=PRODUCT_DEFINITION_SHAPE('','',#" + (n + 6) + ");");
                data.Add("#" + (n + 8) + "=CONTEXT_DEPENDENT_SHAPE_REPRESENTATION(#" + (n + 5) + ",#" + (n + 7) + ");");
            }
        }
    }

    /// <summary>A selection: filled by Search or Add, acted on by VisProperties and Delete.</summary>
    class Sel : Selection, VisPropertySet
    {
        readonly Doc doc;
        internal readonly List<AnyObject> Items = new List<AnyObject>();
        public Sel(Doc doc) { this.doc = doc; }
        public string Name => "Selection";
        public object Parent => this;
        public int Count => Items.Count;
        public VisPropertySet VisProperties => this;
        public void Clear() => Items.Clear();
        public void Add(AnyObject iObject) { if (iObject != null && !Items.Contains(iObject)) Items.Add(iObject); }

        /// <summary>
        /// The search language, plainly: "Name=X" finds features by name; otherwise "BodyFeature"
        /// finds bodies, "Curve" curves and sketches, "GeometricFeature" both, narrowed by a
        /// layer expression in parentheses ("Layer=1+Layer=4": any of them; "Layer!=1&amp;Layer!=4":
        /// all of them). ",all" searches the whole document, a product's parts too.
        /// </summary>
        public void Search(ref string iStringBSTR)
        {
            // Every search covers all parts under the document's root, whatever scope the query
            // names, and only name, type and layer terms are understood. CATIA's query language
            // has more terms and scopes, such as searching within the current selection.
            string q = iStringBSTR;
            IEnumerable<Feature> all = doc.Root.Parts().SelectMany(p => p.Features);
            Match name = Regex.Match(q, @"Name=([^,)]+)");
            Match layers = Regex.Match(q, @"\(([^()]*Layer[^()]*)\)");
            Items.AddRange(all.Where(f =>
                name.Success ? f.Name == name.Groups[1].Value.Trim()
                : ((q.Contains("GeometricFeature") && f.IsGeometry) || (q.Contains("BodyFeature") && f.Kind == "BODY") || (q.Contains("Curve") && f.IsCurve))
                  && (!layers.Success || layers.Groups[1].Value.Split('+').Any(or => or.Split('&').All(a => OnLayer(a.Trim(), f.Layer))))));
        }

        static bool OnLayer(string atom, int layer)
        {
            Match m = Regex.Match(atom, @"^Layer(!?=)(\d+)$");
            if (!m.Success) throw new COMException("Bad search: " + atom);
            return (m.Groups[1].Value == "=") == (layer == int.Parse(m.Groups[2].Value));
        }

        public void SetShow(CatVisPropertyShow iShow)
        {
            foreach (Feature f in Items.OfType<Feature>()) f.Shown = iShow == CatVisPropertyShow.catVisPropertyShowAttr;
        }

        public void Delete()
        {
            // Only selected features are removed; selected products stay in place. In CATIA,
            // Delete removes any selected object.
            foreach (Feature f in Items.OfType<Feature>()) f.Doc.Features.Remove(f);
            Items.Clear();
        }
    }

    /// <summary>A product: a document's root (Instance null) or a component instance of it.</summary>
    class ProductItem : Product
    {
        internal readonly Doc Doc;
        internal readonly ProductItem Ref;
        readonly ProductList owner;
        readonly string instance;
        internal readonly ProductList Children;
        internal double[] Matrix = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };

        public ProductItem(Doc doc, ProductItem reference, ProductList owner, string instance)
        {
            Doc = doc;
            Ref = reference ?? this;
            this.owner = owner;
            this.instance = instance;
            Children = reference == null ? new ProductList(this) : reference.Children;
        }

        string P(string key) => Ref.Doc.Props.TryGetValue(key, out string v) ? v : "";
        public string Name => instance ?? PartNumber;
        public object Parent => owner == null ? (object)Doc : owner;
        public Product ReferenceProduct => Ref;
        public string PartNumber => P("PartNumber") != "" ? P("PartNumber") : Path.GetFileNameWithoutExtension(Ref.Doc.FullName);
        public string Revision => P("Revision");
        public string Definition => P("Definition");
        public string Nomenclature => P("Nomenclature");
        public string DescriptionRef => P("DescriptionRef");
        public Parameters UserRefProperties => new Params(Ref.Doc);
        public Products Products => Children;
        public Move Move => new Mover(this);
        string Product.get_PartNumber() => PartNumber;
        void Product.set_PartNumber(ref string oPartNumber) => Ref.Doc.Props["PartNumber"] = oPartNumber;

        /// <summary>The part documents under this product, itself included.</summary>
        internal IEnumerable<PartDoc> Parts() =>
            Ref.Doc is PartDoc p ? new[] { p } : Children.Items.SelectMany(c => c.Parts()).Distinct();
    }

    class ProductList : Products
    {
        readonly ProductItem owner;
        internal readonly List<ProductItem> Items = new List<ProductItem>();
        public ProductList(ProductItem owner) { this.owner = owner; }
        public string Name => "Products";
        public object Parent => owner;
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        internal ProductItem Add(Doc doc, string instance)
        {
            ProductItem c = new ProductItem(doc, doc.Root, this, instance ?? doc.Root.PartNumber + "." + (Items.Count(i => i.Ref == doc.Root) + 1));
            Items.Add(c);
            return c;
        }

        public Product Item(ref object iIndex)
        {
            object i = iIndex;
            // An unknown name raises InvalidOperationException, and a bad position raises
            // ArgumentOutOfRangeException. CATIA reports both as a COMException.
            return i is int n ? Items[n - 1] : Items.First(c => c.Name == (string)i);
        }

        public Product AddNewComponent(ref string iDocumenType, ref string iPartNumber)
        {
            Doc d = iDocumenType == "Product" ? (Doc)new ProductDoc(owner.Doc.App, iPartNumber + ".CATProduct") : new PartDoc(owner.Doc.App, iPartNumber + ".CATPart");
            d.Props["PartNumber"] = iPartNumber;
            return Add(d, null);
        }

        public void AddComponentsFromFiles(Array iFilesList, ref string iMethod)
        {
            // iMethod is ignored here: each file is loaded and added as one component.
            foreach (object f in iFilesList)
            {
                CatiaApplication app = owner.Doc.App;
                Doc d = app.docs.FirstOrDefault(x => x.FullName == Path.GetFullPath((string)f)) ?? Doc.Load(app, Path.GetFullPath((string)f));
                if (!app.docs.Contains(d)) app.docs.Add(d);
                Add(d, null);
            }
        }

        public void Remove(ref object iIndex) => Items.Remove((ProductItem)Item(ref iIndex));
    }

    /// <summary>Moves a component: the 12 values (rotation, then translation) compose with its
    /// placement.</summary>
    class Mover : Move
    {
        readonly ProductItem p;
        public Mover(ProductItem p) { this.p = p; }
        public string Name => "Move";
        public object Parent => p;

        public void Apply(Array iTransformation)
        {
            double[] t = iTransformation.Cast<object>().Select(Convert.ToDouble).ToArray(), m = p.Matrix, r = new double[12];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r[i * 3 + j] = m[i * 3] * t[j] + m[i * 3 + 1] * t[3 + j] + m[i * 3 + 2] * t[6 + j];
            for (int j = 0; j < 3; j++)
                r[9 + j] = m[9] * t[j] + m[10] * t[3 + j] + m[11] * t[6 + j] + t[9 + j];
            p.Matrix = r;
        }
    }

    class Params : Parameters
    {
        readonly Doc doc;
        public Params(Doc doc) { this.doc = doc; }
        public string Name => "Parameters";
        public object Parent => doc;
        public int Count => doc.User.Count;
        public IEnumerator GetEnumerator() => doc.User.Select(u => (Parameter)new Param(doc, doc.Root.PartNumber + "\\Properties\\" + u[0], u[1])).GetEnumerator();
    }

    /// <summary>
    /// Every user property is exposed as a length, so reading Value on a non-numeric property
    /// throws FormatException. CATIA gives string properties as string parameters.
    /// </summary>
    class Param : Length
    {
        public Param(object parent, string name, string value) { Parent = parent; Name = name; Val = value; }
        string Val;
        public string Name { get; }
        public object Parent { get; }
        public string ValueAsString() => Val;
        public double Value { get => double.Parse(Val, CultureInfo.InvariantCulture); set => Val = value.ToString("R", CultureInfo.InvariantCulture); }
    }
}
