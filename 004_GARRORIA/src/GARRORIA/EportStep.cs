/*
 * Exports a CATIA document to a STEP file, and optionally to a .bly file linked to an XML file of
 * part attributes. exportDocument drives the run: it derives the output paths, opens the document
 * and applies STEP settings through Utility. It then hides geometry through selection searches (by
 * layer, bodies, curves) and runs ExportData on a task with an optional timeout. After that it
 * waits until the file is unlocked, checks the STEP trailer, writes attributes through
 * generaXMLAttributi, GetNextNode and extractParameters, and converts. setts.AttLayersFilters is
 * changed during a run and put back in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ProductStructureTypeLib;
using GARRORIA;
using System.Xml;
using MileLin;
using System.Windows.Forms;
using MECMOD;
using INFITF;
using CatiaLib;
using KnowledgewareTypeLib;
using Application = INFITF.Application;

namespace GARRORIA
{
    class EportStep
    {
        //struttura layers array di true e false
        
        //{false,false.....}
        public string getLayersFilter(bool[] list)
        {
            // Builds "(Layer=i+...)" from every true index, e.g. {true,false,true} gives
            // "Layer=0+Layer=2+", then "(Layer=0+Layer=2)".
            string layerFilter = string.Empty;

            for (int i = 0; i < list.Length; i++)
            {
                bool currentLayer = list[i];
                if (currentLayer)
                {
                    layerFilter += "Layer=" + i.ToString() + "+";
                }
            }

            // The last "+" is the trailing separator and is cut off; with no true entry pos is -1,
            // the length 0 is used and the result is "()".
            int pos = layerFilter.LastIndexOf("+");
            layerFilter = layerFilter.Substring(0, pos > -1 ? pos : layerFilter.Count());
            layerFilter = "(" + layerFilter + ")";

            return layerFilter;
        }

        /// <summary>
        /// Same shape as getLayersFilter but with "Layer!=" joined by "&" (all of them), e.g.
        /// {true,false,true} gives "(Layer!=0&Layer!=2)".
        /// </summary>
        public string getLayersToHide(bool[] list)
        {
            string otherLayer = string.Empty;
            for (int i = 0; i < list.Length; i++)
            {
                bool currentLayer = list[i];
                if (currentLayer)
                {
                    otherLayer += "Layer!=" + i.ToString() + "&";
                }

            }
            // As in getLayersFilter, an all-false array yields "()"; exportDocument hides what
            // this filter matches, i.e. geometry on none of the chosen layers.
            int pos = otherLayer.LastIndexOf("&");
            otherLayer = otherLayer.Substring(0, pos > -1 ? pos : otherLayer.Count());
            otherLayer = "(" + otherLayer + ")";

            return otherLayer;
        }

        /// <summary>
        /// Produces the same string as getLayersFilter; exportDocument uses it only to check that
        /// the chosen layers hold any geometric feature.
        /// </summary>
        public string getLayersToShow(bool[] list)
        {
            // set only displayed layers which will be exported
            string layerFilter = string.Empty;
            for (int i = 0; i < list.Length; i++)
            {
                bool currentLayer = list[i];
                if (currentLayer)
                {
                    layerFilter += "Layer=" + i.ToString() + "+";

                }
            }
            int pos = layerFilter.LastIndexOf("+");
            layerFilter = layerFilter.Substring(0, pos > -1 ? pos : layerFilter.Count());
            layerFilter = "(" + layerFilter + ")";
            return layerFilter;
        }

        /// <summary>
        /// Keeps the text after the last backslash, e.g. "A\B\C" gives "C"; a name without a
        /// backslash is returned whole.
        /// </summary>
        private string extractParameterName(Parameter parameter)
        {
            string name = parameter.Name;
            if (name.Contains('\\'))
            {
                string[] parts = name.Split('\\');
                return parts[parts.Count() - 1];
            }
            else
            {
                return name;
            }

        }
        /// <summary>
        /// Appends one Part element to the document root: Name is the file name of the reference
        /// product's document, and each optional field is written only when non-empty. Any
        /// exception is logged and that product is skipped.
        /// </summary>
        private void extractParameters(Product partProd, ref XmlDocument parent)
        {
            try
            {
                // A missing product or reference product adds nothing to the XML.
                if (partProd == null || partProd.ReferenceProduct == null)
                    return;

                // Get File Name
                String FullFileName = ((Document)partProd.ReferenceProduct.Parent).FullName;

                //Start part section
                XmlNode part = parent.CreateElement("Part");

                XmlNode name = parent.CreateElement("Name");
                name.InnerText = Path.GetFileName(FullFileName);
                part.AppendChild(name);

                if (!string.IsNullOrEmpty(partProd.PartNumber))
                {
                    XmlNode part_number = parent.CreateElement("Part_Number");
                    part_number.InnerText = partProd.PartNumber;
                    part.AppendChild(part_number);
                }
                if (!string.IsNullOrEmpty(partProd.Revision))
                {
                    XmlNode revision = parent.CreateElement("Revision");
                    revision.InnerText = partProd.Revision;
                    part.AppendChild(revision);
                }
                if (!string.IsNullOrEmpty(partProd.Definition))
                {
                    XmlNode definition = parent.CreateElement("Definition");
                    definition.InnerText = partProd.Definition;
                    part.AppendChild(definition);
                }
                if (!string.IsNullOrEmpty(partProd.Nomenclature))
                {
                    XmlNode nomenclature = parent.CreateElement("Nomenclature");
                    nomenclature.InnerText = partProd.Nomenclature;
                    part.AppendChild(nomenclature);
                }
                if (!string.IsNullOrEmpty(partProd.DescriptionRef))
                {
                    XmlNode description = parent.CreateElement("Description");
                    description.InnerText = partProd.DescriptionRef;
                    part.AppendChild(description);
                }

                // User properties with an empty value are left out; each other one becomes a child
                // element named after its short name, encoded as an XML name (a space is _x0020_).
                Parameters userParameters = partProd.ReferenceProduct.UserRefProperties;
                string pname = string.Empty;
                foreach (Parameter param in userParameters)
                {
                    if (!string.IsNullOrEmpty(param.ValueAsString()))
                    {
                        pname = extractParameterName(param);
                        XmlNode newChild = parent.CreateElement(XmlConvert.EncodeLocalName(pname));
                        newChild.InnerText = param.ValueAsString();
                        part.AppendChild(newChild);
                    }
                }
                // The Part is attached to the root only after all its children are built, so a
                // failure above leaves no partial entry.
                parent.DocumentElement.AppendChild(part);
            }
            catch (Exception)
            {
                Macro.g_f_f("extractParameters->Ghost Link Found, go to next element.");
            }
        }
        /// <summary>
        /// Depth-first walk of the product tree: each child is written before its own children, and
        /// the product passed in is not written itself. The Products collection is indexed from 1.
        /// </summary>
        private void GetNextNode(Application Catia, Product oCurrentProduct, ref XmlDocument xmlDoc)
        {
            Product child = null;

            for (int nChildNo = 1; nChildNo <= oCurrentProduct.Products.Count; nChildNo++)
            {
                // Item takes its index by ref as an object, so the int is boxed first.
                Object Index = nChildNo;

                child = oCurrentProduct.Products.Item(ref Index) as Product;

                extractParameters(child, ref xmlDoc);

                if (child.Products.Count > 0) GetNextNode(Catia, child, ref xmlDoc);
            }


        }
        /// <summary>
        /// Writes a &lt;Parts&gt; file: a part document gives one entry for its own product, and a
        /// product document gives entries for every descendant but not the root. Any other active
        /// document still saves an empty &lt;Parts&gt;.
        /// </summary>
        public void generaXMLAttributi(Application Catia, string outPutPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode rootElement = xmlDoc.CreateElement("Parts");
            xmlDoc.AppendChild(rootElement);

            if (Utility.isPartDoc(Catia.ActiveDocument))
            {
                PartDocument partDocument = (PartDocument)Catia.ActiveDocument;

                //Read the product(root) of all the products and Parts
                Product sRootProduct = partDocument.Product;
                extractParameters(sRootProduct, ref xmlDoc);
            }
            else if (Utility.isProductDoc(Catia.ActiveDocument))
            {
                ProductDocument productDocument = (ProductDocument)Catia.ActiveDocument;


                //Read the product(root) of all the products and Parts
                Product sRootProduct = productDocument.Product;

                GetNextNode(Catia, sRootProduct, ref xmlDoc);

            }
            //Save the Root Node of the Project
            xmlDoc.Save(outPutPath);

        }
        /// <summary>
        /// Clears the selection, searches the whole document for body features of the listed
        /// workbenches and hides every match. Errors are only logged, so the export goes on.
        /// </summary>
        private void hideBodies(Document D, Application Catia)
        {
            try
            {
                Selection Selection1 = D.Selection;
                Selection1.Clear();

                string strQueryBody = "((((CATStFreeStyleSearch.BodyFeature + CATPrtSearch.BodyFeature) + CATGmoSearch.BodyFeature) + CATSpdSearch.SpdBodyRef) + CATSpdSearch.BodyFeature), all";
                Selection1.Search(strQueryBody);

                if (Selection1.Count > 0)
                {
                    Selection1.VisProperties.SetShow(CatVisPropertyShow.catVisPropertyNoShowAttr);

                }


            }

            catch (Exception ex)
            {
                Macro.g_f_f(ex.Message + " " + Environment.NewLine + ex.StackTrace);

            }

        }
        /// <summary>
        /// Same as hideBodies, but the search matches 3D and 2D curve types.
        /// </summary>
        private void hideCurves(Document D, Application Catia)
        {

            try
            {
                Selection Selection1 = D.Selection;
                Selection1.Clear();

                string strQueryBody = "((((((CATStFreeStyleSearch.Curve + CAT2DLSearch.2DCurve) + CATSketchSearch.2DCurve) + CATDrwSearch.2DCurve) + CATPrtSearch.Curve) + CATGmoSearch.Curve) + CATSpdSearch.Curve),all";
                Selection1.Search(strQueryBody);

                if (Selection1.Count > 0)
                {
                    Selection1.VisProperties.SetShow(CatVisPropertyShow.catVisPropertyNoShowAttr);

                }


            }

            catch (Exception ex)
            {
                Macro.g_f_f(ex.Message + " " + Environment.NewLine + ex.StackTrace);
            }

        }

        /// <summary>
        /// Puts a layer filter into a search for geometric features over the whole document, e.g.
        /// "(Layer=0+Layer=2)" becomes "... GeometricFeature) &amp; (Layer=0+Layer=2) ))),all".
        /// </summary>
        private string getQueryLayer(string layerToShow, Application Catia)
        {
            string strQueryLayer = string.Empty;
            try
            {
                strQueryLayer = "((((((CATStFreeStyleSearch.GeometricFeature + CATPrtSearch.GeometricFeature) + CATGmoSearch.GeometricFeature) + CATSpdSearch.GeometricFeature) & " + layerToShow + " ))),all";
            }
            catch (Exception ex)
            {
                Macro.g_f_f(ex.Message + " " + Environment.NewLine + ex.StackTrace);
            }
            return strQueryLayer;


        }
        /// <summary>
        /// Returns false at once if the file is missing. Otherwise it tries once per second, for up
        /// to two minutes, to open the file for exclusive read/write; success means no other
        /// process still holds it.
        /// </summary>
        public static bool WaitForFile(string path)
        {
            bool IsFileCompleted = false;

            if (!File.Exists(path))
                return false;

            FileInfo check = new FileInfo(path);
            var timer = new Stopwatch();
            timer.Start();

            while (!IsFileCompleted && timer.Elapsed.TotalMinutes < 2)// Stop if TimeOut is expired
            {
                try
                {
                    // A file removed while waiting ends the loop with false.
                    if (!File.Exists(check.FullName))
                        break;

                    using (check.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        IsFileCompleted = true; //File is not ReadOnly and is closed by CreaThread
                    }
                }
                catch (IOException)
                {

                }
                if (!IsFileCompleted)
                    System.Threading.Thread.Sleep(1000);

            }
            timer.Stop();
            return IsFileCompleted;
        }
        /// <summary>
        /// Returns true only when the end is reached; every early exit and every caught exception
        /// returns false.
        /// </summary>
        public bool exportDocument(Application Catia, string fullPath, List<String> Activedoc, stepSettings setts, bool showMessage = true)
        {
            string msg = string.Empty;
            short layersFilters = setts.AttLayersFilters;
            try
            {
                bool bfilterLayers = false;

                // Value 2 means this method filters layers itself. It is reset to 0 before setts
                // reaches setStepSetting, and so is any value when bodies or curves are hidden;
                // the run's value is set back for the next document (finally below).
                if (setts.AttLayersFilters == 2)
                {
                    setts.AttLayersFilters = 0;
                    bfilterLayers = true;
                }

                if (setts.body == false || setts.curve == false)
                {
                    setts.AttLayersFilters = 0;
                }
                // Checked before any document is opened.
                if (!File.Exists(fullPath))
                {
                    msg = "File " + fullPath + " doesn't exist.";
                    Macro.g_f_f(msg);
                    Console.WriteLine(msg);
                    return false;
                }

                string fullPathAppo = string.Empty;
                bool resSetting = false;
                // With no outputpath the STEP file sits beside the source; otherwise it goes to
                // outputpath under outfilename or the source name. Example: "in\A.CATPart" with
                // outputpath "out" and no outfilename gives "out\A.stp".
                if (setts.outputpath == null)
                {
                    fullPathAppo = Path.ChangeExtension(fullPath, ".stp");

                }
                else
                {
                    if (setts.outfilename == null)
                    {
                        fullPathAppo = Path.ChangeExtension(Path.Combine(setts.outputpath, Path.GetFileName(fullPath)), ".stp");
                    }
                    else
                    {
                        fullPathAppo = Path.ChangeExtension(Path.Combine(setts.outputpath, setts.outfilename), ".stp");
                    }
                }

                // A version result of 0 stops the run before the document is opened.
                int vers = Utility.checkFileVersion(fullPath, Catia, Program.runFromCatia, true);
                if (vers == 0)
                    return false;

                // The .bly file shares folder and base name with the STEP file.
                string fullPathBly = Path.ChangeExtension(fullPathAppo, ".bly");

                Documents documents1;
                documents1 = Catia.Documents;
                Document D;

                // The opened document is closed at the end only if its file name is not in
                // Activedoc.
                D = documents1.Open(fullPath);

                // With nostepFile set, no settings, hiding or export happen, and a STEP file must
                // already exist at fullPathAppo or the run returns false.
                if (!setts.nostepFile)
                {


                    string layerToHide = string.Empty;
                    string layerToQuery = string.Empty;
                    string layerToShow = string.Empty;

                    // Its result decides whether settings and colour synchronization are put back
                    // at the end of a normal run.
                    resSetting = Utility.setStepSetting(Catia, false, ref setts);

                    Utility.setColorSynchronization(Catia, false);

                    Selection Selection1 = D.Selection;


                    // The search on the chosen layers only checks that something is there (with
                    // nothing, the export stops); geometry matching the getLayersToHide filter is
                    // then hidden.
                    if (bfilterLayers)
                    {

                        // Example: layers {true,false,true} give a search on "(Layer=0+Layer=2)".
                        layerToShow = getLayersToShow(setts.layers);
                        layerToQuery = getQueryLayer(layerToShow, Catia);

                        if (layerToQuery.Equals(string.Empty))
                        {
                            msg = "Nothing to export on selected Layers";
                            Macro.g_f_f(msg);
                            Console.WriteLine(msg);
                            return false;
                        }
                        Selection1.Clear();
                        Selection1.Search(layerToQuery);


                        if (Selection1.Count == 0)
                        {
                            msg = "Nothing to export on selected Layers";
                            Macro.g_f_f(msg);
                            Console.WriteLine(msg);
                            if (showMessage)
                            {
                                MessageBox.Show(msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // No export follows here, so settings and colour synchronization are
                            // put back before returning.
                            Utility.setStepSetting(Catia, true, ref setts);

                            Utility.setColorSynchronization(Catia, true);
                            return false;
                        }




                        Selection1.Clear();
                        // Example: {true,false,true} gives "(Layer!=0&Layer!=2)", matching
                        // geometric features on every other layer.
                        layerToHide = getLayersToHide(setts.layers);
                        layerToQuery = getQueryLayer(layerToHide, Catia);

                        if (layerToQuery.Equals(string.Empty))
                        {
                            msg = "Nothing to export on selected Layers";
                            Macro.g_f_f(msg);
                            Console.WriteLine(msg);
                            return false;
                        }
                        Selection1.Search(layerToQuery);

                        if (Selection1.Count > 0)
                        {

                            Selection1.VisProperties.SetShow(CatVisPropertyShow.catVisPropertyNoShowAttr);
                        }

                    }

                    if (setts.body == false)
                    {
                        hideBodies(D, Catia);
                    }

                    if (setts.curve == false)
                    {

                        hideCurves(D, Catia);
                    }
                    Macro.g_f_f("todelete " + fullPathAppo);
                    // An existing output is removed first, so the checks after export only see a
                    // file written by this run.
                    if (File.Exists(fullPathAppo))
                    {
                        File.Delete(fullPathAppo);
                    }

                    //Export
                    CancellationTokenSource cancellationSource = new CancellationTokenSource();
                    CancellationToken cancellationToken = cancellationSource.Token;

                    // Task.Run only observes the token before the delegate starts; once ExportData
                    // is running, the timeout branch ends the export by quitting CATIA.
                    Task task = Task.Run(() => D.ExportData(fullPathAppo, "stp"), cancellationToken);

                    // setts.timeout is in minutes, e.g. 5 waits up to five minutes; 0 means wait
                    // with no limit.
                    TimeSpan timeout = TimeSpan.FromMinutes(setts.timeout);
                    bool useTimeout = timeout != TimeSpan.Zero;

                    // When useTimeout is false, && skips the bounded wait and the else branch
                    // waits without limit.
                    if (useTimeout && task.Wait(timeout))
                    {
                        msg = "Step Conversion finished within timeout.";
                        Macro.g_f_f(msg);
                        Console.WriteLine(msg);
                    }
                    else
                    {
                        if (useTimeout)
                        {
                            msg = "Step Conversion stopped -> timeout exceeded.";
                            Macro.g_f_f(msg);
                            Console.WriteLine(msg);

                            if (cancellationSource != null) cancellationSource.Cancel();

                            // On timeout CATIA is quit and Program.Catia is cleared before
                            // returning false.
                            Utility.QuitCatia(Catia, false, ref Program.ActiveDoc);
                            Program.Catia = null;
                            return false;
                        }
                        else
                        {
                            msg = "timeout = 0";
                            Macro.g_f_f(msg);
                            Console.WriteLine(msg);
                            // Wait rethrows a failure of ExportData as an AggregateException,
                            // which the catch below turns into false.
                            task.Wait();
                        }
                    }

                    // Its result is not used; the existence check below decides whether the run
                    // goes on.
                    WaitForFile(fullPathAppo);
                }

                // Reached after an export and also when nostepFile skipped the export.
                if (!File.Exists(fullPathAppo))
                {
                    msg = "Step file " + fullPathAppo + " not exist-> skip File";
                    Macro.g_f_f(msg);
                    Console.WriteLine(msg);

                    return false;
                }

                string fileAttrName = string.Empty;
                // The attribute XML sits beside the STEP file under the same base name.
                fileAttrName = Path.ChangeExtension(fullPathAppo, ".xml");

                // Extract attributes
                if (setts.addattributes)
                {
                    Macro.g_f_f("start ExtractAttributes");
                    Macro.g_f_f(fileAttrName);
                    // generaXMLAttributi reads Catia.ActiveDocument, not D.
                    generaXMLAttributi(Catia, fileAttrName);
                    Macro.g_f_f("end ExtractAttributes");

                }

                if (setts.convert2Bly)
                {
                    // The STEP file must end with a valid trailer before it is converted.
                    if (!IsLastLineEndsWithString(fullPathAppo))
                    {
                        msg = "Error during bly conversion. Step File " + fullPathAppo + " is not Valid";
                        Macro.g_f_f(msg);
                        Console.WriteLine(msg);

                        return false;
                    }

                    Program.ConvertToBly(fullPathAppo, fullPathBly);


                    Macro.g_f_f("start AssociaAttributi");

                    // The XML is linked whenever it exists at that path, whether or not it was
                    // written in this run.
                    if (File.Exists(fileAttrName))
                    {
                        Program.AssociaAttributi(fullPathBly, fileAttrName);
                    }
                    Macro.g_f_f("end AssociaAttributi");
                }
                if (resSetting)
                {
                    //Reset settings
                    Utility.setStepSetting(Catia, true, ref setts);
                    Utility.setColorSynchronization(Catia, true);
                }

                // Activedoc is compared by file name only, without folder.
                if (!Activedoc.Contains(Path.GetFileName(fullPath)))
                {
                    D.Close();
                }

                // Without savestep the STEP file is deleted, and only the .bly and .xml outputs
                // remain.
                if (!setts.savestep && File.Exists(fullPathAppo))
                    File.Delete(fullPathAppo);


            }
            catch (Exception exn)
            {

                // Any failure is logged to both the log and the console.
                msg = exn.Message + " " + Environment.NewLine + exn.StackTrace;
                Macro.g_f_f(msg);
                Console.WriteLine(msg);

                return false;
            }
            finally
            {
                setts.AttLayersFilters = layersFilters;
            }
            Console.WriteLine("Success");
            return true;
        }

        /// <summary>
        /// Reads the last 20 bytes and looks for either STEP (ISO 10303-21) trailer. Example: a
        /// file ending "END-ISO-10303-21;\r\n" has those 19 bytes inside the window, so it passes.
        /// A file shorter than 20 bytes fails.
        /// </summary>
        private static bool IsLastLineEndsWithString(string filePath)
        {
            string s1 = "ENDSEC;";
            string s2 = "END-ISO-10303-21;";

            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath)) return false;
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                int _post = 20;
                if (stream.Length < _post) return false;
                byte[] buffer = new byte[_post];
                stream.Seek(-_post, SeekOrigin.End);
                stream.Read(buffer, 0, _post);
                string s = Encoding.Default.GetString(buffer);
                return s.Contains(s1) || s.Contains(s2);
            }
        }
    }
}
