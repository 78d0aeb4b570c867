/*
 * Wraps native profile, machining and drill pointers in managed objects, and provides helpers for
 * building reports. SolutionCollection owns a list of SolidWrapper objects and finds the wrapper
 * that matches a native solid or machining pointer by comparing addresses. DrillSublavW ties a
 * native drill pointer to its parent MachiningWrapper and can add a checked tree node that points
 * back to itself. CodeChanger builds a lower-case lookup table from an alias text file plus fixed
 * entries, and uses it to rename codes. ImagePDF turns a System.Drawing image into an iTextSharp
 * image, either as is or scaled down to fit a box.
 */
using MELNOTOR3DClassic;
using MileLinGL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace AlsaRel
{
    public partial class SolutionCollection : IDisposable
    {
        public List<SolidWrapper> Solutions;
        public SolutionCollection(GLProForm SF)
        {
            this.Solutions = new List<SolidWrapper>();
            this.AggiornaAlberoSolutions(SF);
        }

        /// <summary>
        /// Leaves the list empty without touching a form, so solutions can be added by hand later.
        /// </summary>
        public SolutionCollection()
        {
            this.Solutions = new List<SolidWrapper>();
        }

        /// <summary>
        /// Disposes every non-null wrapper and then empties the list, so that later pointer lookups
        /// cannot return a wrapper that has already been disposed.
        /// </summary>
        private void ReleaseSolutions()
        {
            int num = 0;
            if (0 < this.Solutions.Count)
            {
                do
                {
                    SolidWrapper solidWrapper = this.Solutions[num];
                    if (solidWrapper != null)
                    {
                        solidWrapper.Dispose();
                    }
                    num++;
                }
                while (num < this.Solutions.Count);
            }
            this.Solutions.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Finds a wrapper by comparing native addresses, not contents. It returns null when the
        /// list is null or no wrapper's NativeSol equals sol. If two wrappers share a pointer, the
        /// first one in list order wins.
        /// </summary>
        public unsafe SolidWrapper GetGLProSolW(GLProfileSolid* sol)
        {
            List<SolidWrapper> solutions = this.Solutions;
            if (solutions != null)
            {
                for (int num = 0; num < solutions.Count && num < this.Solutions.Count; num++)
                {
                    if (this.Solutions[num].NativeSol == sol)
                    {
                        SolidWrapper solidWrapper = this.Solutions[num];
                        GC.KeepAlive(this);
                        return solidWrapper;
                    }
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Does a linear search of solw.LavList for the entry whose NativeLav address equals lav,
        /// and returns null when none matches. The search is limited to the given solid, so the
        /// caller must first find the right SolidWrapper, for example with GetGLProSolW.
        /// </summary>
        public unsafe MachiningWrapper GetGLProLavW(SolidWrapper solw, GLProLavNative* lav)
        {
            for (int num1 = 0; num1 < solw.LavList.Count; num1++)
            {
                if (solw.LavList[num1].NativeLav == lav)
                {
                    MachiningWrapper machiningWrapper = solw.LavList[num1];
                    GC.KeepAlive(this);
                    return machiningWrapper;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true. With false, nothing is released,
        /// because this class has no native resources of its own to free.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseSolutions();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class DrillSublavW : IDisposable
    {
        /// <summary>
        /// Passing null Nodes creates the wrapper without any tree node, which leaves node null.
        /// </summary>
        public unsafe DrillSublavW(MachiningWrapper LavW, DrillSublav* DrillPP, TreeNodeCollection Nodes)
        {
            this.Machining = LavW;
            this.DrillPP = DrillPP;
            if (Nodes != null)
            {
                // Reads the first field of the native struct as a char pointer and copies the
                // null-terminated UTF-16 text it points to. That text becomes the node label.
                this.node = new TreeNode(new string(*(char**)DrillPP));
                this.node.Checked = true;
                // Tag links the node back to this wrapper, so code that handles a tree node can
                // reach the native drill pointer and its machining.
                this.node.Tag = this;
                Nodes.Add(this.node);
            }
            GC.KeepAlive(this);
        }

        private void ReleaseResources()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        public MachiningWrapper Machining;

        public unsafe DrillSublav* DrillPP;

        public TreeNode node;
    }

    public class CodeChanger
    {
        /// <summary>
        /// Builds the lookup from the alias file. Lines starting with '#' and lines with no '=' are
        /// skipped. The key is the text before the first '=', lower-cased but not trimmed, and the
        /// value is everything after it. For example, "ABC=Foo=1" maps "abc" to "Foo=1".
        /// Dictionary.Add throws if a key appears twice, whether in the file or between the file
        /// and PopulateDict.
        /// </summary>
        public CodeChanger()
        {
            this.Lines = null;
            if (this.Lines == null)
            {
                // File.ReadAllLines throws if neither candidate path from DefaultPath exists.
                this.Lines = File.ReadAllLines(CodeChanger.DefaultPath());
            }
            this.SMDict = new Dictionary<string, string>();
            for (int i = 0; i < this.Lines.Length; i++)
            {
                string text = this.Lines[i];
                if (!text.StartsWith("#"))
                {
                    int num = text.IndexOf('=');
                    if (num >= 0)
                    {
                        string text2 = text.Substring(num + 1);
                        text = text.Substring(0, num);
                        this.SMDict.Add(text.ToLower(), text2);
                    }
                }
            }
            CodeChanger.PopulateDict(ref this.SMDict);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Lookup ignores case because both the stored keys and the input are lower-cased. With
        /// trim, TrimStart removes every leading 'c', not just one: "CCab" becomes "ab" before the
        /// lookup. On a miss, the original Code is returned unchanged, including its case.
        /// </summary>
        public string ChangeCode(string Code, [MarshalAs(UnmanagedType.U1)] bool trim)
        {
            string s = Code.ToLower();
            if (trim)
            {
                s = s.TrimStart("c".ToCharArray());
            }
            string result = null;
            if (this.SMDict.TryGetValue(s, out result))
            {
                GC.KeepAlive(this);
                return result;
            }
            return Code;
        }

        public string ChangeCode(string Code)
        {
            return this.ChangeCode(Code, true);
        }

        /// <summary>
        /// The path is worked out once and cached in DefaultPath_. It prefers Data\Alias.txt under
        /// the software folder. If that file does not exist, it uses Misc\Alias.txt in the parent
        /// of the folder holding the executing assembly, because GetDirectoryName is applied twice.
        /// The fallback path is not checked for existence.
        /// </summary>
        private unsafe static string DefaultPath()
        {
            if (CodeChanger.DefaultPath_ == null)
            {
                CodeChanger.DefaultPath_ = Path.Combine(new string(SoftwareInfo.Folder(*MtdAccess.__imp_GL)), "Data\\Alias.txt");
                if (!File.Exists(CodeChanger.DefaultPath_))
                {
                    CodeChanger.DefaultPath_ = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), "Misc\\Alias.txt");
                }
            }
            GC.KeepAlive(CodeChanger.DefaultPath_);
            return CodeChanger.DefaultPath_;
        }

        /// <summary>
        /// Adds fixed aliases after the file entries, so none of these keys may also appear in the
        /// alias file.
        /// </summary>
        private static void PopulateDict(ref Dictionary<string, string> SMDict)
        {
            SMDict.Add("m4_rod_d4_h0_c0004_00001", "Screw M4x25");
            SMDict.Add("m4_rod_d4_h5_c0004_00002", "Screw M4x30");
            SMDict.Add("m4_rod_d4_h10_c0004_00003", "Screw M4x35");
            SMDict.Add("m4_rod_d4_h15_c0004_00004", "Screw M4x40");
            SMDict.Add("m4_rod_d5_h0_c0005_00001", "Screw M5x30");
            SMDict.Add("m4_rod_d5_h5_c0005_00002", "Screw M5x35");
            SMDict.Add("m4_rod_d5_h10_c0005_00003", "Screw M5x40");
            SMDict.Add("m4_rod_d5_h15_c0005_00004", "Screw M5x45");
            SMDict.Add("m4_rod_d6_h0_c0006_00001", "Screw M6x30");
            SMDict.Add("m4_rod_d6_h5_c0006_00002", "Screw M6x35");
            SMDict.Add("m4_rod_d6_h10_c0006_00003", "Screw M6x40");
            SMDict.Add("m4_rod_d6_h15_c0006_00004", "Screw M6x45");
            SMDict.Add("m4_rod_d4_h0_0004_00001", "Screw M4x25");
            SMDict.Add("m4_rod_d4_h5_0004_00002", "Screw M4x30");
            SMDict.Add("m4_rod_d4_h10_0004_00003", "Screw M4x35");
            SMDict.Add("m4_rod_d4_h15_0004_00004", "Screw M4x40");
            SMDict.Add("m4_rod_d5_h0_0005_00001", "Screw M5x30");
            SMDict.Add("m4_rod_d5_h5_0005_00002", "Screw M5x35");
            SMDict.Add("m4_rod_d5_h10_0005_00003", "Screw M5x40");
            SMDict.Add("m4_rod_d5_h15_0005_00004", "Screw M5x45");
            SMDict.Add("m4_rod_d6_h0_0006_00001", "Screw M6x30");
            SMDict.Add("m4_rod_d6_h5_0006_00002", "Screw M6x35");
            SMDict.Add("m4_rod_d6_h10_0006_00003", "Screw M6x40");
            SMDict.Add("m4_rod_d6_h15_0006_00004", "Screw M6x45");
        }

        private Dictionary<string, string> SMDict;

        private string[] Lines;

        private static string DefaultPath_ = null;
    }

    public class ImagePDF
    {
        private iTextSharp.text.Image Pdf_IMG_;
        public string Name;
        public System.Drawing.Image IMG;
        public bool show;
        /// <summary>
        /// Shrinks the target box to 80% and scales the image uniformly by the smaller of the width
        /// and height ratios, so it fits inside that box. For example, with W=500 and H=1000 the
        /// box is 400x800; a 200x100 image gives ratios 2 and 8, so it uses 2 and returns 400x200.
        /// Small images are scaled up, not left as they are.
        /// </summary>
        private System.Drawing.Bitmap ResizeImage(System.Drawing.Image image, int width, int height)
        {
            width = (int)((float)width * 0.8f);
            height = (int)((float)height * 0.8f);
            float num = (float)width;
            float num2 = (double)num / (double)(float)image.Width < (double)height / (double)(float)image.Height ? (float)((double)num / (double)(float)image.Width) : (float)((double)((float)height) / (double)(float)image.Height);
            int destWidth = (int)((float)image.Width * num2);
            int destHeight = (int)((float)image.Height * num2);
            Rectangle rectangle = new Rectangle(0, 0, destWidth, destHeight);
            Bitmap bitmap = new Bitmap(destWidth, destHeight);
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            ImageAttributes imageAttributes = new ImageAttributes();
            // TileFlipXY mirrors the edge pixels during sampling, so bicubic filtering does not
            // blend in a dark border along the edges.
            imageAttributes.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
            graphics.DrawImage(image, rectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
            GC.KeepAlive(this);

            return bitmap;

        }
        /// <summary>
        /// Replaces IMG with the resized bitmap and rebuilds the cached PDF image. A second call
        /// therefore resizes the already resized bitmap, and a later Pdf_IMG call returns this
        /// resized instance.
        /// </summary>
        public iTextSharp.text.Image Pdf_IMG_Resized(int W, int H)
        {
            this.IMG = this.ResizeImage(this.IMG, W, H);
            this.Pdf_IMG_ = iTextSharp.text.Image.GetInstance(Module1.ImageToBytes(this.IMG));

            GC.KeepAlive(this);
            return this.Pdf_IMG_;
        }

        /// <summary>
        /// Converts lazily and caches the result, so changes made to IMG after the first call are
        /// not seen unless Pdf_IMG_Resized rebuilds the cache.
        /// </summary>
        public iTextSharp.text.Image Pdf_IMG()
        {
            if (this.Pdf_IMG_ == null)
            {
                this.Pdf_IMG_ = iTextSharp.text.Image.GetInstance(Module1.ImageToBytes(this.IMG));
            }
            GC.KeepAlive(this);
            return this.Pdf_IMG_;
        }

        public ImagePDF()
        {
            this.Pdf_IMG_ = null;
            this.show = true;
        }
    }
}
