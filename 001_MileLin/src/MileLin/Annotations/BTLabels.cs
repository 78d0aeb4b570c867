/*
 * Creates a Notes-derived label by copying four constructor arguments, unchanged, into members
 * that this class does not declare.
 */
using MileLin.Models;
namespace MileLin.Annotations
{
    public class BTLabels : Notes
    {
        public BTLabels(string I_, string NoteText_, bool isVisible_, string FileOrigin_)
        {
            this.I = I_;
            this.NoteText = NoteText_;
            this.isVisible = isVisible_;
            this.FileOrigin = FileOrigin_;
        }
    }
}
