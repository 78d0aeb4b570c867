// Stand-in for NX's bodies, layers, views and attributes (NXOpen.Body, NXOpen.Layer, NXOpen.View):
// the bodies and attributes a part file lists (format at the top of Parts.cs), and the state of
// each of a part's 256 layers.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen
{
    public partial class Body : DisplayableObject
    {
        internal Body(BasePart owner, string name, int layer)
        {
            OwningPart = owner;
            Name = name;
            Layer = layer;
        }

        public BasePart OwningPart { get; }

        public int Layer { get; }
    }

    public class BodyCollection : IEnumerable<Body>
    {
        readonly List<Body> bodies = new List<Body>();

        internal void Add(Body b) { bodies.Add(b); }

        internal void Remove(Body b) { bodies.Remove(b); }

        public IEnumerator<Body> GetEnumerator() => bodies.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class View : NXObject { }

    public class ModelingView : View { }

    public class ModelingViewCollection
    {
        /// <summary>The stand-in keeps one view, the work view.</summary>
        public ModelingView WorkView { get; } = new ModelingView();
    }

    public partial class NXObject
    {
        /// <summary>A string attribute of an object.</summary>
        public struct AttributeInformation
        {
            public string Title;
            public string StringValue;
            public AttributeType Type;
        }

        internal readonly List<AttributeInformation> Attributes = new List<AttributeInformation>();

        string name;

        public virtual string Name { get => name; protected internal set => name = value; }

        public AttributeInformation[] GetUserAttributes() => Attributes.ToArray();
    }
}

namespace NXOpen
{
    /// <summary>Layers: their states, and each part's layer manager.</summary>
    public static class Layer
    {
        public enum State { WorkLayer, Selectable, Visible, Hidden }

        public struct StateInfo
        {
            public int Layer;
            public State State;
        }

        /// <summary>A part's layers: layer 1 is the work layer, the others selectable, until changed.</summary>
        public class LayerManager
        {
            readonly State[] states = Enumerable.Range(1, 256).Select(l => l == 1 ? State.WorkLayer : State.Selectable).ToArray();

            public State GetState(int layer) => states[layer - 1];

            /// <summary>Sets the given layers' states; one layer is the work layer at a time, so a
            /// new work layer makes the old one selectable.</summary>
            public void SetObjectsVisibilityOnLayer(View view, StateInfo[] stateArray, bool updateDisplay)
            {
                foreach (StateInfo s in stateArray)
                {
                    if (s.State == State.WorkLayer)
                        for (int i = 0; i < 256; i++)
                            if (states[i] == State.WorkLayer) states[i] = State.Selectable;
                    states[s.Layer - 1] = s.State;
                }
            }
        }
    }
}
