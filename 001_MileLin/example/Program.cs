using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MileLin;

namespace ViewerExample
{
    /// <summary>
    /// ViewerExample.exe cnc program.h out.xml | excel book.xlsx | window model.bly, where window is
    /// quote, markup, notes, attributes, animations, docgen, Distance, Angle or FaceInfo: the viewer opens the model and the
    /// window as a caller of MileLin opens it (menu:itemName clicks an item of the main window's
    /// context menu). Markups are kept in model.markups.xml.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "cnc")
            {
                var code = CNC2Bly.Cnc2Bly.ConvertCnc2Bly(args[1], args[2], null);
                Console.WriteLine(code);
                return code == CNC2Bly.Cnc2Bly.ErrorCode.Ok ? 0 : 1;
            }
            if (args.Length == 2 && args[0] == "excel")
            {
                foreach (DataTable t in ExcelUtility.LeggiFileExcel(args[1]).Tables)
                    foreach (DataRow r in t.Rows)
                        Console.WriteLine(t.TableName + ": " + string.Join(";", r.ItemArray));
                return 0;
            }
            if (args.Length != 2) { Console.WriteLine("ViewerExample.exe cnc program.h out.xml | excel book.xlsx | quote|markup|notes|attributes|animations|docgen|Distance|Angle|FaceInfo|menu:item model.bly"); return 1; }
            string store = Path.ChangeExtension(Path.GetFullPath(args[1]), ".markups.xml");
            MarKup3DSelection.storeInDB = (m3dA, m3d) => StoreMarkup(store, m3d);
            MarKup3DSelection.getFromDB = (m3dA, name) => ReadMarkups(store, m3dA, name);
            Application.EnableVisualStyles();
            SymeNixL3 F = MileLin.Program.CreateWindow(new[] { args[1] });
            F.Shown += (s, e) => F.BeginInvoke((Action)(() => Open(F.R, args[0])));
            Application.Run(F);
            return 0;
        }

        static void Open(RenderC R, string window)
        {
            if (window == "quote") new Quote_Form(R).Show(R.F);
            else if (window == "markup") new MarKup3DSelection(R, null).Show(R.F);
            else if (window == "notes") new MileLin.VelsaNo.Extra.LabelForms.EditNotePanels(R, null).Show(R.F);
            else if (window == "attributes") { new AttributesForm(R); R.Attr.Show(R.F); }
            else if (window == "animations") new Animations(R).Show(R.F);
            else if (window == "docgen") new DocGen(R).Show(R.F);
            else if (window == "Distance") new Distance(R).Show(R.F);
            else if (window == "Angle") new Angle(R).Show(R.F);
            else if (window == "FaceInfo") new FaceInfo(R).Show(R.F);
            else if (window.StartsWith("menu:"))   // an item of the main window's context menu, also those it keeps hidden
                ((ToolStripItem)typeof(SymeNixL1).GetField(window.Substring(5), BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(R.F)).PerformClick();
        }

        static DataTable Table(string store)
        {
            var t = new DataTable("Markups");
            foreach (string c in new[] { "Serialized", "FileName", "username" }) t.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "idproj", "id" }) t.Columns.Add(c, typeof(int));
            t.Columns.Add("LastModificationDate", typeof(long));
            if (File.Exists(store)) t.ReadXml(store);
            return t;
        }

        /// <summary>Adds the markup as a row of the store, or replaces its row (same id).</summary>
        static void StoreMarkup(string store, MarKup3D m3d)
        {
            DataTable t = Table(store);
            if (m3d.id < 0) m3d.id = t.Rows.Count + 1;
            foreach (DataRow old in t.Select("id = " + m3d.id)) t.Rows.Remove(old);
            t.Rows.Add(Utility2.Serialize(m3d), Path.GetFileNameWithoutExtension(store).Replace(".markups", ""), Environment.UserName, 1, m3d.id, DateTime.Now.ToBinary());
            t.WriteXml(store, XmlWriteMode.WriteSchema);
        }

        static void ReadMarkups(string store, MarKup3DA m3dA, string name)
        {
            foreach (DataRow r in Table(store).Rows)
                if ((string)r["FileName"] == name) MarKup3D.CreateFromDataRow(m3dA, r);
        }
    }
}
