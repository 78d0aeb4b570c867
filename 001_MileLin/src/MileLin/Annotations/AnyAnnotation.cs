/*
 * Notes adds note text, a visibility flag and a source file name to the CurveParteBly base,
 * reached through the CurveParteGarteria alias, and BTQuotes fills all four fields from its
 * constructor.
 */
using CurveParteGarteria = MileLin.CurveParteBly;
using System.Windows.Forms;
using MileLin;

namespace MileLin.Annotations
{
    public class Notes : CurveParteGarteria
    {
        internal string I;
        public string NoteText;
        public bool isVisible;
        public string FileOrigin;
    }
    public class BTQuotes : Notes
    {
       


        public BTQuotes(string I_, string NoteText_, bool isVisible_, string FileOrigin_)
        {
            I = I_;
            NoteText = NoteText_;
            isVisible = isVisible_;
            FileOrigin = FileOrigin_;
        }
    }

   
    
}
