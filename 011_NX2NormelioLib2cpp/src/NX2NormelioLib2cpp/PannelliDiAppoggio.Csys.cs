using System;
using System.Runtime.InteropServices;
using NXOpen;
using NXOpen.UF;

namespace NX2NormelioLib2cpp
{
    public partial class PannelliDiAppoggio
    {
        /// <summary>
        /// Asks the user for a coordinate system and makes it the export's placement
        /// (NX2Bly_.tranformMat, 4x4 with the axes in its rows and the origin in 12..14).
        /// </summary>
        private void SpecifyCSYS_Click_1(object sender, EventArgs e)
        {
            double[] matrix = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
            double[] origin = new double[3];
            int method = 0;
            Tag csys;
            int response;
            UFSession.GetUFSession().Ui.SpecifyCsys("Specify CSYS", ref method, matrix, origin, out csys, out response);
            if (response != UFConstants.UF_UI_OK) return;
            unsafe
            {
                if (NX2Bly_.tranformMat == null)
                    NX2Bly_.tranformMat = (double*)Marshal.AllocHGlobal(16 * sizeof(double));
                for (int r = 0; r < 3; r++)
                {
                    for (int c = 0; c < 3; c++) NX2Bly_.tranformMat[r * 4 + c] = matrix[r * 3 + c];
                    NX2Bly_.tranformMat[r * 4 + 3] = 0;
                    NX2Bly_.tranformMat[12 + r] = origin[r];
                }
                NX2Bly_.tranformMat[15] = 1;
            }
            label1.Text = label1.Text.Replace("Not Set", "Specified");
        }
    }
}
