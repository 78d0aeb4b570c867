using System;
using System.Collections.Generic;
using System.IO;
using INFITF;
using MECMOD;
using ProductStructureTypeLib;
using GL2CATIA;

namespace GL2CATIA.Example
{
    /// <summary>
    /// Drives GL2CATIA's public calls on CATIA (the stand-in here): reads GuideLine lines, places a
    /// clamp component, draws a cylindrical and a conical pillar, removes the old GL hole of a
    /// piece and makes a CATPart from the product. Usage: GL2CATIA.Example.exe [work folder]
    /// </summary>
    static class Program
    {
        static void Doc(string dir, string name, string records) =>
            File.WriteAllText(Path.Combine(dir, name), "CATIA\tPart\n<Version>5/<Version>\n<Release>28/<Release>\n<ServicePack>2/<ServicePack>\n" + records);

        static int Main(string[] args)
        {
            string dir = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "gl2catia-example"));
            Directory.CreateDirectory(dir);
            Doc(dir, "JAW_Tool.CATPart", "PROP\tPartNumber\tJAW\nBODY\tPartBody\t0\n");
            Doc(dir, "PILLARS.CATPart", "PROP\tPartNumber\tPILLARS\nBODY\tPartBody\t0\n");
            Doc(dir, "PIECE.CATPart", "PROP\tPartNumber\tPIECE\nBODY\tPartBody\t0\nREMOVE\tGL_Remove\t0\tPartBody\t\n");

            // The GuideLine lines.
            string msg = "", line = "  " + Path.Combine(dir, "JAW.prt") + ";1|0|0|0|1|0|0|0|1|50|20|0;1  ";
            CatiaUtility.extractDataAndPartName2(ref line, false, true, ref msg, out string[] data, out string partName);
            Console.WriteLine("extractDataAndPartName2: " + partName + " (" + data.Length + " fields) " + msg);
            string line1 = "Cube: JAW;1|0|0|0|1|0|0|0|1|5|5|5";
            CatiaUtility.extractDataAndPartName(ref line1, 5, false, false, ref msg, out string[] data1, out string partName1);
            Console.WriteLine("extractDataAndPartName: " + partName1 + " (" + data1.Length + " fields)");
            CatiaUtility.extractPillarData("P1;20|5|3|40;1|0|0|0|1|0|0|0|1|10|20|0", out string id, out double dia, out double height, out double angle, out double offset, out object[] matrix);
            Console.WriteLine("extractPillarData: " + id + " diameter " + dia + " height " + height + " angle " + angle + " offset " + offset);

            List<string> open = new List<string>();
            Application catia = CatiaLib.Utility.initCat(false, ref open, out bool existing);

            // A clamp product with the jaw, moved where the line places it.
            ProductDocument product = (ProductDocument)catia.Documents.Add("Product");
            product.Product.Products.AddComponentsFromFiles(new object[] { partName }, "All");
            CatiaUtility.moveComponent(data, 1, product.Product.Products);
            product.SaveAs(Path.Combine(dir, "CLAMP.CATProduct"));
            Show(dir, "CLAMP.CATProduct");

            // Pillars on an open part.
            catia.Documents.Open(Path.Combine(dir, "PILLARS.CATPart"));
            CatiaUtility.drawCylindricalPillar(catia, "PILLARS.CATPart", dia / 2, height, matrix);
            CatiaUtility.drawConicalPillar(catia, "PILLARS.CATPart", dia / 2, height, angle, matrix);
            Show(dir, "PILLARS.CATPart");

            // The piece's previous GL hole.
            CatiaUtility.RemovePreviusGLHole(catia, Path.Combine(dir, "PIECE.CATPart"), ref msg);
            Console.WriteLine(msg);
            Show(dir, "PIECE.CATPart");

            // A CATPart from the clamp product: CATIA's command opens its "Generate CATPart from
            // Product" dialog, found by its title, brought forward and confirmed with Enter (on
            // Mono among the program's own windows: the stand-in runs in this process).
            catia.Documents.Open(Path.Combine(dir, "CLAMP.CATProduct"));
            try { CatiaUtility.GenerateCATPartFromProduct(catia, product); }
            catch (Exception ex) { Console.WriteLine("GenerateCATPartFromProduct: " + ex.GetType().Name + ": " + ex.Message); }
            if (File.Exists(Path.Combine(dir, "CLAMP_AllCATPart.CATPart"))) Show(dir, "CLAMP_AllCATPart.CATPart");

            CatiaLib.Utility.QuitCatia(catia, existing, ref open);
            return 0;
        }

        static void Show(string dir, string name)
        {
            Console.WriteLine("--- " + name);
            Console.WriteLine(File.ReadAllText(Path.Combine(dir, name)));
        }
    }
}
