// Stand-in for CATIA V5's part design objects: bodies, sketches, pads, drafts and removes, kept as
// the feature records of a part document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using INFITF;
using KnowledgewareTypeLib;
using MECMOD;
using PARTITF;

namespace CatiaStandIn
{
    /// <summary>A feature of a part: one record of the document (Kind, Name, Layer, Body, Data).</summary>
    class Feature : Shape
    {
        internal readonly PartDoc Doc;
        internal readonly string Kind;
        internal string Body;
        internal int Layer;
        internal bool Shown = true;
        readonly string raw;

        public Feature(PartDoc doc, string kind, string name, int layer, string body, string raw = "")
        {
            Doc = doc; Kind = kind; Name = name; Layer = layer; Body = body; this.raw = raw;
        }

        internal static Feature Make(PartDoc doc, string kind, string name, int layer, string body, string raw) =>
            kind == "BODY" ? new BodyObj(doc, name, layer) : kind == "REMOVE" ? new RemoveObj(doc, name, layer, body) : new Feature(doc, kind, name, layer, body, raw);

        public string Name { get; protected set; }
        public object Parent => Doc.Part;
        internal bool IsCurve => Kind == "CURVE" || Kind == "SKETCH";
        internal bool IsGeometry => Kind == "BODY" || IsCurve;
        internal virtual string Data() => raw;
        internal static string N(double v) => v.ToString("R", CultureInfo.InvariantCulture);
    }

    class BodyObj : Feature, Body, Bodies, Sketches
    {
        public BodyObj(PartDoc doc, string name, int layer) : base(doc, "BODY", name, layer, "") { }
        internal IEnumerable<Feature> Own => Doc.Features.Where(f => f.Body == Name);
        public MECMOD.Sketches Sketches => this;
        public Shapes Shapes => new FeatureList(Own.Where(f => f.Kind != "SKETCH"));
        public HybridBodies HybridBodies => new FeatureList(new Feature[0]);
        public HybridShapes HybridShapes => new FeatureList(new Feature[0]);
        // As the sketches of this body:
        public int Count => Own.Count(f => f.Kind == "SKETCH");
        public IEnumerator GetEnumerator() => Own.Where(f => f.Kind == "SKETCH").GetEnumerator();
        public Sketch Add(Reference iPlane) => Doc.Add(new SketchObj(Doc, Doc.Next("Sketch"), Name, iPlane));
        // As the bodies of the part (Part.Bodies):
        Body Bodies.Add() => Doc.Add(new BodyObj(Doc, Doc.Next("Body"), 0));
        int Collection.Count => Doc.Features.Count(f => f.Kind == "BODY");
        IEnumerator IEnumerable.GetEnumerator() => Doc.Features.Where(f => f.Kind == "BODY").GetEnumerator();
    }

    class FeatureList : Shapes, HybridBodies, HybridShapes, OrderedGeometricalSets
    {
        readonly List<Feature> items;
        public FeatureList(IEnumerable<Feature> items) { this.items = items.ToList(); }
        public string Name => "Shapes";
        public object Parent => null;
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public Shape Item(ref object iIndex)
        {
            object i = iIndex;
            Feature f = i is int n ? items[n - 1] : items.FirstOrDefault(x => x.Name == (string)i);
            return f ?? throw new COMException("No feature " + i);
        }
    }

    class RemoveObj : Feature, Remove
    {
        public RemoveObj(PartDoc doc, string name, int layer, string body) : base(doc, "REMOVE", name, layer, body) { }
        string Remove.get_Name() => Name;
        void Remove.set_Name(ref string oNameBSTR) => Name = oNameBSTR;
    }

    class PartObj : Part, OriginElements, ShapeFactory
    {
        readonly PartDoc doc;
        BodyObj main;
        public PartObj(PartDoc doc) { this.doc = doc; }
        public string Name => doc.Root.PartNumber;
        public object Parent => doc;
        public Body MainBody
        {
            get => main ?? doc.Features.OfType<BodyObj>().FirstOrDefault() ?? doc.Add(new BodyObj(doc, "PartBody", 0));
            set => main = (BodyObj)value;
        }
        public AnyObject InWorkObject { get; set; }
        public Bodies Bodies => (BodyObj)MainBody;
        public HybridBodies HybridBodies => new FeatureList(new Feature[0]);
        public OrderedGeometricalSets OrderedGeometricalSets => new FeatureList(new Feature[0]);
        public Factory ShapeFactory => this;
        public OriginElements OriginElements => this;
        public AnyObject PlaneXY { get; } = new Ref("xy plane");
        public AnyObject PlaneYZ { get; } = new Ref("yz plane");
        public AnyObject PlaneZX { get; } = new Ref("zx plane");
        public Reference CreateReferenceFromName(ref string iLabel) => new Ref(iLabel);
        public Reference CreateReferenceFromObject(AnyObject iObject) => iObject as Reference ?? new Ref(iObject.Name, iObject);
        public Reference CreateReferenceFromBRepName(ref string iLabel, AnyObject iObjectContext) => new Ref(iLabel, iObjectContext);
        /// <summary>
        /// Update and UpdateObject do nothing in this stub, while CATIA rebuilds the part's
        /// features. Here pads, drafts and sketches keep only the values recorded on them.
        /// </summary>
        public void Update() { }
        public void UpdateObject(AnyObject iObject) { }

        public Pad AddNewPad(Sketch iSketch, double iHeight)
        {
            SketchObj s = (SketchObj)iSketch;
            return doc.Add(new PadObj(doc, doc.Next("Pad"), s, iHeight));
        }

        public Draft AddNewDraft(Reference iFaceToDraft, Reference iNeutral, CatDraftNeutralPropagationMode iNeutralMode, Reference iParting, double iDirX, double iDirY, double iDirZ, CatDraftMode iMode, double iAngle, CatDraftMultiselectionMode iMultiselectionMode)
        {
            // The face to draft, propagation mode, parting element, draft mode and multiselection
            // mode are ignored here, unlike CATIA's shape factory. Only the neutral element,
            // pulling direction and angle are kept, on a draft placed in the body of the in-work
            // feature or else the main body.
            BodyObj body = (BodyObj)(InWorkObject is Feature f ? doc.Features.OfType<BodyObj>().First(b => b.Name == f.Body) : MainBody);
            return doc.Add(new DraftObj(doc, doc.Next("Draft"), body.Name, iAngle, iNeutral, new[] { iDirX, iDirY, iDirZ }));
        }

        /// <summary>
        /// AddNewRemove ignores iBodyToRemove and always records a remove in the main body, whereas
        /// CATIA removes the given body.
        /// </summary>
        public Remove AddNewRemove(Body iBodyToRemove) => doc.Add(new RemoveObj(doc, doc.Next("Remove"), 0, MainBody.Name));
    }

    /// <summary>A reference to a plane, a face or an object.</summary>
    class Ref : HybridShapeTypeLib.HybridShapePlaneExplicit
    {
        public Ref(string name, object parent = null) { Name = name; Parent = parent; }
        public string Name { get; }
        public object Parent { get; }
    }

    /// <summary>A sketch holding one circle, placed by SetAbsoluteAxisData.</summary>
    class SketchObj : Feature, Sketch, Factory2D, GeometricElements, Constraints, Axis2D, Circle2D, Length
    {
        internal double[] Axis = { 0, 0, 0, 1, 0, 0, 0, 1, 0 };
        internal double Radius;
        public SketchObj(PartDoc doc, string name, string body, Reference plane) : base(doc, "SKETCH", name, 0, body) { Plane = plane?.Name; }
        internal readonly string Plane;
        internal override string Data() => "plane=" + Plane + ";axis=" + string.Join(",", Axis.Select(N)) + ";circle=" + N(Radius);
        public GeometricElements GeometricElements => this;
        public Constraints Constraints => this;
        public void SetAbsoluteAxisData(Array iAxisData) => Axis = iAxisData.Cast<object>().Select(Convert.ToDouble).ToArray();
        public Factory2D OpenEdition() => this;
        /// <summary>
        /// CloseEdition does nothing here, whereas CATIA ends the sketch's edition with it.
        /// </summary>
        public void CloseEdition() { }
        /// <summary>
        /// GeometricElements holds only the sketch itself in this stub: Count is always 1 and Item
        /// ignores its index. In CATIA, a sketch's geometric elements also include its absolute
        /// axis and every curve drawn in it.
        /// </summary>
        public int Count => 1;
        public IEnumerator GetEnumerator() { yield return this; }
        public GeometricElement Item(ref object iIndex) => this;
        public int ReportName { get; set; }
        public AnyObject GetItem(ref string iName) => new Line(iName, this);
        public Circle2D CreateClosedCircle(double iCenterX, double iCenterY, double iRadius) { Radius = iRadius; return this; }
        /// <summary>
        /// AddMonoEltCst ignores the constraint type and the element it is given, and always
        /// returns a radius constraint whose dimension is the sketch's one circle radius. CATIA
        /// builds the constraint of the type it is asked for.
        /// </summary>
        public Constraint AddMonoEltCst(CatConstraintType iType, Reference iElem) => new RadiusConstraint(this);
        public string ValueAsString() => N(Radius);
        public double Value { get => Radius; set => Radius = value; }
    }

    class Line : Line2D
    {
        public Line(string name, object parent) { Name = name; Parent = parent; }
        public string Name { get; }
        public object Parent { get; }
        public int ReportName { get; set; }
    }

    class RadiusConstraint : Constraint
    {
        readonly SketchObj s;
        public RadiusConstraint(SketchObj s) { this.s = s; }
        public string Name => "Radius";
        public object Parent => s;
        public CatConstraintMode Mode { get; set; }
        public Length Dimension => s;
    }

    /// <summary>A pad of a sketch: its height (first limit) and its second limit.</summary>
    class PadObj : Feature, Pad, Limit, Length
    {
        internal readonly SketchObj Sketch;
        internal double Height;
        readonly SecondLimit second = new SecondLimit();
        public PadObj(PartDoc doc, string name, SketchObj sketch, double height) : base(doc, "PAD", name, 0, sketch.Body) { Sketch = sketch; Height = height; }
        internal override string Data() => "sketch=" + Sketch.Name + ";height=" + N(Height) + ";second=" + second.LimitMode + ":" + second.LimitingElement?.Name;
        public Limit FirstLimit => this;
        public Limit SecondLimit => second;
        public CatLimitMode LimitMode { get; set; }
        public Length Dimension => this;
        public Reference LimitingElement { get; set; }
        public string ValueAsString() => N(Height);
        public double Value { get => Height; set => Height = value; }
    }

    class SecondLimit : Limit
    {
        public string Name => "SecondLimit";
        public object Parent => null;
        public CatLimitMode LimitMode { get; set; }
        /// <summary>
        /// A limit's Dimension is null for the second limit in this stub, while CATIA gives a
        /// Length for it.
        /// </summary>
        public Length Dimension => null;
        public Reference LimitingElement { get; set; }
    }

    /// <summary>A draft: its angle, neutral element, pulling direction and drafted faces.</summary>
    class DraftObj : Feature, Draft, DraftDomains, DraftDomain
    {
        readonly double angle;
        readonly string neutral;
        double[] pulling;
        readonly List<string> faces = new List<string>();
        public DraftObj(PartDoc doc, string name, string body, double angle, Reference neutral, double[] dir) : base(doc, "DRAFT", name, 0, body)
        {
            this.angle = angle; this.neutral = neutral?.Name; pulling = dir;
        }
        internal override string Data() => "angle=" + N(angle) + ";neutral=" + neutral + ";pulling=" + string.Join(",", pulling.Select(N)) + ";faces=" + string.Join("|", faces);
        public DraftDomains DraftDomains => this;
        public int Count => 1;
        public IEnumerator GetEnumerator() { yield return this; }
        public DraftDomain Item(ref object iIndex) => this;
        public void SetPullingDirection(double iX, double iY, double iZ) => pulling = new[] { iX, iY, iZ };
        public Reference PullingDirectionElement { get; set; }
        public void AddFaceToDraft(Reference iFace) => faces.Add(iFace.Name);
    }
}
