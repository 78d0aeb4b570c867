using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MileLin
{
    /// <summary>Helpers of the viewer: XML serialization, images and window docking.</summary>
    public static class Utility2
    {
        public static string Serialize<T>(T o)
        {
            var xs = new XmlSerializer(o == null ? typeof(T) : o.GetType());
            using (var sw = new StringWriter())
            {
                xs.Serialize(sw, o);
                return sw.ToString();
            }
        }

        public static T Deserialize<T>(string S)
        {
            var xs = new XmlSerializer(typeof(T));
            using (var sr = new StringReader(S))
                return (T)xs.Deserialize(sr);
        }

        /// <summary>The image with every pixel set to the grey level "level", keeping its alpha.</summary>
        public static Image ConvertWhite(Image image, int level)
        {
            if (image == null) return null;
            var bmp = new Bitmap(image);
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    bmp.SetPixel(x, y, Color.FromArgb(bmp.GetPixel(x, y).A, level, level, level));
            return bmp;
        }

        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var bmp = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (var g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
            }
            return bmp;
        }

        public static string ImageToBase64(Image image)
        {
            using (var m = new MemoryStream())
            {
                image.Save(m, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(m.ToArray());
            }
        }

        public static Image Base64ToImage(string S)
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(S)));
        }

        /// <summary>The name of the plugin folder beside the executable: "x64" or "x86".</summary>
        public static string Architecture()
        {
            return IntPtr.Size == 8 ? "x64" : "x86";
        }

        [DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>Shows the window borderless inside the parent window, keeping the old parent.</summary>
        public static void DockInParent(Form F, IntPtr ParentHandle, ref IntPtr OriginalParent, int w, int h)
        {
            F.FormBorderStyle = FormBorderStyle.None;
            OriginalParent = SetParent(F.Handle, ParentHandle);
            SymeNixL1.MoveWindow(F.Handle, 0, 0, w, h, true);
        }
    }

    /// <summary>The files the viewer opened, most recent first (recent.txt in the settings folder).</summary>
    public static class RecentDocsHelpers
    {
        public static int MaxFiles = 20;

        public static string ListPath => Path.Combine(Settaggi.WritingPath, "recent.txt");

        public static void AddFile(string path)
        {
            var l = new System.Collections.Generic.List<string>(GetFiles());
            l.RemoveAll(x => string.Equals(x, path, StringComparison.OrdinalIgnoreCase));
            l.Insert(0, path);
            if (l.Count > MaxFiles) l.RemoveRange(MaxFiles, l.Count - MaxFiles);
            Directory.CreateDirectory(Settaggi.WritingPath);
            File.WriteAllLines(ListPath, l);
        }

        public static string[] GetFiles()
        {
            return File.Exists(ListPath) ? File.ReadAllLines(ListPath) : new string[0];
        }
    }

    /// <summary>Unzips an archive that the engine names ("Unzip:archive" with the target folder).</summary>
    public static class ZipUnzip
    {
        public static void UnzipFile(string zipFile, string toDir)
        {
            Directory.CreateDirectory(toDir);
            using (var z = System.IO.Compression.ZipFile.OpenRead(zipFile))
                foreach (var e in z.Entries)
                {
                    string dest = Path.Combine(toDir, e.FullName);
                    if (e.Name.Length == 0) { Directory.CreateDirectory(dest); continue; }
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    e.ExtractToFile(dest, true);
                }
        }
    }

    /// <summary>Which components an export writes.</summary>
    public enum ExportOptions { ExportAll = 0, ExportSelected = 1 }

    /// <summary>The kinds of data a column of the tree or the parts list holds.</summary>
    public class DataSetMelnotorFiles
    {
        public enum FieldType { TEXT, NUMBER, BOOL, DATE }
    }

    /// <summary>The viewer's colours shared by its controls.</summary>
    public static partial class Program
    {
        public static Color BarColor = SymeNixL2.BlyColor;
    }
}
