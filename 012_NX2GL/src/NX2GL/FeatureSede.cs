using System.Collections.Generic;

namespace NX2GL
{
    /// <summary>A seat: the linked body of a clamp component's tool in the piece, and the subtract
    /// booleans it made (NXComponente.RimuoviSede deletes them).</summary>
    public class FeatureSede
    {
        public class Booleana
        {
            public NXOpen.Features.Feature boolFeat;
            public NXOpen.Body Target;

            public Booleana(NXOpen.Features.Feature boolFeat_, NXOpen.Body Target_)
            {
                boolFeat = boolFeat_;
                Target = Target_;
            }
        }

        public NXOpen.Features.Feature LinkedF;
        public List<Booleana> Booleane = new List<Booleana>();

        public FeatureSede(NXOpen.Features.Feature LinkedF_)
        {
            LinkedF = LinkedF_;
        }
    }
}
