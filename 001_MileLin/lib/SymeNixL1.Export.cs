using System.IO;
using System.Windows.Forms;

namespace MileLin
{
    public partial class SymeNixL1
    {
        /// <summary>
        /// Asks for the STEP file and its options (the ExportStep dialog) and has the engine write
        /// it: "ExportTo:STEP|file|flatten;explode;body;curve;blank", each option 1 or 0.
        /// </summary>
        internal void ExportStep()
        {
            if (R == null || R.Assy == null || !RenderC.FileSystemAccess(true))
                return;
            using (var ES = new VelsaNo.Input.ExportStep())
            {
                ES.fileNameTextBox.Text = Path.ChangeExtension(R.Assy.GetSaveNameW(), ".stp");
                if (ES.ShowDialog(this) != DialogResult.OK)
                    return;
                CheckBox[] options = { ES.flatternCheckBox, ES.explodeCheckBox, ES.bodyCheckBox, ES.curveCheckBox, ES.blankCheckBox };
                string flags = string.Join(";", System.Array.ConvertAll(options, c => c.Checked ? "1" : "0"));
                RenderC.ExecuteCommand("ExportTo:STEP|" + ES.fileNameTextBox.Text + "|" + flags);
            }
        }
    }
}
