/*
 * Holds a PridaRoC reference and a public border width, and copies the label and checked state of
 * twelve checkboxes on a PDFImage into the first twelve ImagePDF entries of a list, from checkBox1
 * at index 0 to checkBox12 at index 11.
 */
using PridaRo;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;


namespace AlsaRel
{
    class PDFWRITER
    {
        PridaRoC F1;
        /// <summary>
        /// Public and null until a caller assigns it; nothing shown here reads it.
        /// </summary>
        public CodeChanger Changer = null;
        public int fullborder = 15;
        public PDFWRITER(PridaRoC F1)
        {
            this.F1 = F1;
        }
        /// <summary>
        /// The list must already hold at least twelve entries, or the indexer throws partway and
        /// leaves earlier entries updated. ImagePDF must be a reference type for these member
        /// assignments to compile, so the entries are changed in place.
        /// </summary>
        unsafe private void AddChooseImages(List<ImagePDF>* Images, PDFImage C)
        {
            (*Images)[0].Name = C.checkBox1.Text;
            (*Images)[0].show = C.checkBox1.Checked;
            (*Images)[1].Name = C.checkBox2.Text;
            (*Images)[1].show = C.checkBox2.Checked;
            (*Images)[2].Name = C.checkBox3.Text;
            (*Images)[2].show = C.checkBox3.Checked;
            (*Images)[3].Name = C.checkBox4.Text;
            (*Images)[3].show = C.checkBox4.Checked;

            (*Images)[4].Name = C.checkBox5.Text;
            (*Images)[4].show = C.checkBox5.Checked;
            (*Images)[5].Name = C.checkBox6.Text;
            (*Images)[5].show = C.checkBox6.Checked;
            (*Images)[6].Name = C.checkBox7.Text;
            (*Images)[6].show = C.checkBox7.Checked;
            (*Images)[7].Name = C.checkBox8.Text;
            (*Images)[7].show = C.checkBox8.Checked;
            (*Images)[8].Name = C.checkBox9.Text;
            (*Images)[8].show = C.checkBox9.Checked;
            (*Images)[9].Name = C.checkBox10.Text;
            (*Images)[9].show = C.checkBox10.Checked;
            (*Images)[10].Name = C.checkBox11.Text;
            (*Images)[10].show = C.checkBox11.Checked;
            (*Images)[11].Name = C.checkBox12.Text;
            (*Images)[11].show = C.checkBox12.Checked;
            // Keeps this instance reachable by the garbage collector until this point.
            GC.KeepAlive(this);
        }
    }
}
