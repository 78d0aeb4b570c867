/*
 * Parses semicolon-separated input lines into CATIA part paths, and '|'-separated transform
 * strings into the 12-value rotation-plus-translation arrays used for moves and sketch placement.
 * The CATIA methods then work in a running session: they move the last product of a collection,
 * model a cylindrical or drafted pillar in an already open part and save it, delete GL_Remove
 * features from a part file, and confirm the product-to-part dialog with a keystroke. Most CATIA
 * methods catch exceptions and only write them to the Macro log, so callers get no failure signal;
 * RemovePreviusGLHole and GenerateCATPartFromProduct do not catch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using INFITF;
using MECMOD;
using HybridShapeTypeLib;
using KnowledgewareTypeLib;
using PARTITF;
using MileLin;
using UtilityWin;
using ProductStructureTypeLib;
using Application = INFITF.Application;

namespace GL2CATIA
{
    class CatiaUtility
    {
        /// <summary>
        /// Trims the line (the caller's variable is updated through ref) and splits it on ';'. For
        /// a piece component, the first field becomes a backslash path with a .CATPart extension.
        /// Otherwise the last field is read as an integer. Below 2 the result is
        /// &lt;dir&gt;\&lt;name&gt;_Tool.CATPart; from 2 up, the _Tool_2 file is used if it exists,
        /// else _Tool. Example: "C:\p\a.stp;x;3" gives C:\p\a_Tool_2.CATPart if that file exists,
        /// else C:\p\a_Tool.CATPart. A non-integer last field throws FormatException, which is not
        /// caught here.
        /// </summary>
        public static void extractDataAndPartName2(ref string line, bool isPieceComponent, bool useProgress, ref string convertingMessage, out string[] data, out string partName)
        {
            string sToolsUpdated = "_Tool";
            string sCATParts = ".CATPart";
            string sToolsUpdated2 = "_Tool_2";

            line = line.Trim();
            var clearedLine = line.Trim();
            data = clearedLine.Split(';');

            if (isPieceComponent)
            {
                partName = data[0].Trim().Replace('/', '\\');
                partName = Path.ChangeExtension(partName, ".CATPart");
            }
            else
            {
                partName = data[0].Trim();
                string sPath = Path.GetDirectoryName(partName);
                partName = Path.GetFileNameWithoutExtension(partName);

                int dim = Convert.ToInt32(data[data.Length - 1]);

                if (dim < 2)
                {
                    partName += sToolsUpdated + sCATParts;
                    partName = System.IO.Path.Combine(sPath, partName);
                }
                else
                {
                    string sNewName = partName + sToolsUpdated2;
                    sNewName += sCATParts;

                    string sFullName = Path.Combine(sPath, sNewName);
                    // The existence check reads the file system, so the chosen name depends on
                    // what is on disk when the line is parsed.
                    if(File.Exists(sFullName))
                    {
                        partName = sFullName;
                    }
                    else
                    {
                        partName += sToolsUpdated + sCATParts;
                        partName = System.IO.Path.Combine(sPath, partName);
                    }
                }
            }

            // convertingMessage is ref, so when useProgress is false the caller's previous text
            // stays as it was; only the file name, not the folder, is shown.
            if (useProgress)
            {
                convertingMessage = "Processing file: " + Path.GetFileName(partName);
            }
        }

        /// <summary>
        /// Does the same split as extractDataAndPartName2, but first drops numCharToRemove leading
        /// characters of the trimmed line; a shorter line throws ArgumentOutOfRangeException. A
        /// non-piece name is used as is with .CATPart appended, with no folder or _Tool handling,
        /// so "abc;..." gives abc.CATPart.
        /// </summary>
        public static void extractDataAndPartName(ref string line, int numCharToRemove, bool isPieceComponent, bool useProgress, ref string convertingMessage, out string[] data, out string partName)
        {
            line = line.Trim();
            line = line.Remove(0, numCharToRemove);
            string clearedLine = line.Trim();
            data = clearedLine.Split(';');

            if (isPieceComponent)
            {
                partName = data[0].Trim().Replace('/', '\\');
                partName = Path.ChangeExtension(partName, ".CATPart");
            }
            else
            {
                partName = data[0].Trim() + ".CATPart";
            }

            if (useProgress)
            {
                // The message here shows the full partName, including any folder.
                convertingMessage = "Processing file: " + partName;
            }
        }

        /// <summary>
        /// Inverts a rigid transform stored as 16 values, with rotation rows at 0-2, 4-6 and 8-10
        /// and the translation at 12-14. The rotation is transposed, and each new translation
        /// component is minus the old translation dotted with one rotation row. This is a true
        /// inverse only when the 3x3 part is orthonormal. Example: identity rotation with
        /// translation (1,2,3) gives translation (-1,-2,-3).
        /// </summary>
        public static void invertMatrix(double[] orig, double[] inverse)
        {
            // transponiraj 3*3 dele
            double[] m = new double[16];
            m[0] = orig[0];
            m[1] = orig[4];
            m[2] = orig[8];
            m[3] = 0;

            m[4] = orig[1];
            m[5] = orig[5];
            m[6] = orig[9];
            m[7] = 0;

            m[8] = orig[2];
            m[9] = orig[6];
            m[10] = orig[10];
            m[11] = 0;
            // spremeni vektor
            for (int i = 0; i < 3; i++)
                m[12 + i] = -orig[12] * orig[0 + i * 4] - orig[13] * orig[1 + i * 4] - orig[14] * orig[2 + i * 4];
            m[15] = 1;
            // Results are built in the local buffer m first, so orig and inverse may be the same
            // array without input being overwritten mid-computation.
            for (int i = 0; i < 16; i++)
                inverse[i] = m[i];
        }

        public static void getMAtrix16(string input, out double[] Matrix, out object[] invertMatrix12)
        {
            string configurationFile = input;
            string[] configLines = configurationFile.Split('|');
            Matrix = new double[16];

            for (int i = 0; i < 16; i++)
            {
                Matrix[i] = Convert.ToDouble(configLines[i]);
            }

            double[] inverse = new double[16];
            CatiaUtility.invertMatrix(Matrix, inverse);
            invertMatrix12 = new object[12];
            invertMatrix12[0] = Convert.ToDouble(inverse[0]);
            invertMatrix12[1] = Convert.ToDouble(inverse[1]);
            invertMatrix12[2] = Convert.ToDouble(inverse[2]);
            invertMatrix12[3] = Convert.ToDouble(inverse[4]);
            invertMatrix12[4] = Convert.ToDouble(inverse[5]);

            invertMatrix12[5] = Convert.ToDouble(inverse[6]);
            invertMatrix12[6] = Convert.ToDouble(inverse[8]);
            invertMatrix12[7] = Convert.ToDouble(inverse[9]);
            invertMatrix12[8] = Convert.ToDouble(inverse[10]);

            invertMatrix12[9] = Convert.ToDouble(inverse[12]);
            invertMatrix12[10] = Convert.ToDouble(inverse[13]);
            invertMatrix12[11] = Convert.ToDouble(inverse[14]);
        }

        /// <summary>
        /// Exactly 12 fields are copied as they are. Any other count is read as a row-major 4x4
        /// with the fourth column (fields 3, 7, 11, 15) skipped, so 16 fields put fields 12-14 into
        /// Matrix[9..11]. A count of 13 or 14, or below 12, throws IndexOutOfRangeException.
        /// </summary>
        public static void getMatrix(string input, out object[] Matrix)
        {
            string configurationFile = input;
            string[] configLines = configurationFile.Split('|');
            Matrix = new object[12];

            if (configLines.Length == 12)
            {
                for (int i = 0; i < 12; i++)
                {
                    Matrix[i] = Convert.ToDouble(configLines[i]);
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    Matrix[i] = Convert.ToDouble(configLines[i]);
                    Matrix[i + 3] = Convert.ToDouble(configLines[i + 4]);
                    Matrix[i + 6] = Convert.ToDouble(configLines[i + 8]);
                    Matrix[i + 9] = Convert.ToDouble(configLines[i + 12]);
                }
            }
        }

        /// <summary>
        /// Same parsing as the object[] overload, returned as double[]; keep the two in step if the
        /// layout changes.
        /// </summary>
        public static void getMatrix(string input, out double[] Matrix)
        {
            string configurationFile = input;
            string[] configLines = configurationFile.Split('|');
            Matrix = new double[12];

            if (configLines.Length == 12)
            {
                for (int i = 0; i < 12; i++)
                {
                    Matrix[i] = Convert.ToDouble(configLines[i]);
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    Matrix[i] = Convert.ToDouble(configLines[i]);
                    Matrix[i + 3] = Convert.ToDouble(configLines[i + 4]);
                    Matrix[i + 6] = Convert.ToDouble(configLines[i + 8]);
                    Matrix[i + 9] = Convert.ToDouble(configLines[i + 12]);
                }
            }
        }

        /// <summary>
        /// Parses data[matrixIndex] with getMatrix and applies it to the last product in the
        /// collection; CATIA collections are 1-based, so Item(Count) is the final item. Any
        /// failure, such as an empty collection or a bad matrix string, is logged and swallowed.
        /// </summary>
        public static void moveComponent(string[] data, int matrixIndex, Products ClampProduct)
        {
            try
            {
                object[] Matrix12;
                getMatrix(data[matrixIndex], out Matrix12);
                object index = ClampProduct.Count;
                Product selectedProduct = ClampProduct.Item(ref index);
                selectedProduct.Move.Apply(Matrix12.ToArray());
            }
            catch (Exception exc)
            {
                Macro.g_f_f(exc.Message + " " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Splits a record on ';' into ID, a '|' list ordered diameter, offset, angle, height, and
        /// a matrix string for getMatrix. Outputs get defaults first, so they are assigned even
        /// when the catch runs; a throw part way leaves earlier fields filled. A record without
        /// exactly 3 fields yields an empty ID and a null Matrix. Example: "P1;10|2|5|40;&lt;12
        /// numbers&gt;" gives Diamater 10, Offset 2, Angle 5, Height 40.
        /// </summary>
        public static void extractPillarData(string inputLine, out string ID, out double Diamater, out double Height, out double Angle, out double Offset, out object[] Matrix)
        {
            ID = null;
            Diamater = 0;
            Height = 0;
            Angle = 0;
            Offset = 0;
            Matrix = null;

            try
            {
                string configurationFile = inputLine;
                string[] configLines = configurationFile.Split(';');
                Macro.g_f_f("Data.Length: " + configLines.Length);

                if (configLines.Length == 3)
                {
                    ID = configLines[0];
                    string[] data = configLines[1].Split('|');
                    Diamater = Convert.ToDouble(data[0]);
                    Offset = Convert.ToDouble(data[1]);
                    Angle = Convert.ToDouble(data[2]);
                    Height = Convert.ToDouble(data[3]);
                    getMatrix(configLines[2], out Matrix);
                    Macro.g_f_f("ID: " + ID + " Diameter: " + Diamater.ToString() + " Offset: " + Offset.ToString() + " Angle: " + Angle.ToString() + " Height: " + Height.ToString());
                }
                else
                {
                    ID = String.Empty;
                    Diamater = 0;
                    Offset = 0;
                    Angle = 0;
                    Height = 0;
                    Matrix = null;
                }
            }
            catch(Exception exc)
            {
                Macro.g_f_f(exc.Message + " " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds a new body with a sketch on the XY plane whose origin is moved to the translation
        /// Matrix[9..11]; its axes stay parallel to global X and Y, so the matrix rotation is not
        /// applied. The sketch holds one circle of Radius at its origin with a driving radius
        /// constraint. It is padded by Height, with the second limit up to the XY plane. pad1 stays
        /// null if any step throws, and the exception is only logged.
        /// </summary>
        private static void createCilynderSketch(Application Catia, double Radius, double Height, PartDocument partDocument1, object[] Matrix, out Pad pad1)
        {
            pad1 = null;

            try
            {
                Selection sel1 = null;
                sel1 = partDocument1.Selection;
                VisPropertySet vps1 = null;
                vps1 = sel1.VisProperties;

                Part part1 = null;
                part1 = partDocument1.Part;

                OriginElements originElements1 = null;
                originElements1 = part1.OriginElements;

                HybridShapePlaneExplicit reference1 = null;
                reference1 = (HybridShapePlaneExplicit)originElements1.PlaneXY;
                // The three origin planes are selected so the show attribute set below applies to
                // them; the selection is then cleared.
                sel1.Add(reference1);

                HybridShapePlaneExplicit reference2 = null;
                reference2 = (HybridShapePlaneExplicit)originElements1.PlaneYZ;
                sel1.Add(reference2);

                HybridShapePlaneExplicit reference3 = (HybridShapePlaneExplicit)originElements1.PlaneZX;
                sel1.Add(reference3);

                vps1 = vps1.Parent as VisPropertySet;
                vps1.SetShow(CatVisPropertyShow.catVisPropertyShowAttr);
                sel1.Clear();

                Bodies bodies1 = null;
                bodies1 = part1.Bodies;

                Body body1 = null;
                body1 = bodies1.Add();

                Sketches sketches1 = null;
                sketches1 = body1.Sketches;

                Reference reference4 = null;
                reference4 = originElements1.PlaneXY as Reference;

                Sketch sketch1 = null;
                sketch1 = sketches1.Add(reference4);

                // Matrix needs at least 12 entries; only indices 9-11 are read here.
                sketch1.SetAbsoluteAxisData(new object[] { Convert.ToDouble(Matrix[9]),
                                                        Convert.ToDouble(Matrix[10]),
                                                        Convert.ToDouble(Matrix[11]), 
                                                        1.0, 0.0, 0.0, 
                                                        0.0, 1.0, 0.0 });

                part1.InWorkObject = sketch1;

                Factory2D factory2D1 = null;
                factory2D1 = sketch1.OpenEdition();

                GeometricElements geometricElements1 = null;
                geometricElements1 = sketch1.GeometricElements;

                object axisName = "AbsoluteAxis";
                Axis2D axis2D1 = null;
                axis2D1 = (Axis2D)geometricElements1.Item(ref axisName);

                string hDirectionName = "HDirection";
                Line2D line2D1 = null;
                line2D1 = (Line2D)axis2D1.GetItem(ref hDirectionName);
                line2D1.ReportName = 1;

                string vDirectionName = "VDirection";
                Line2D line2D2 = null;
                line2D2 = (Line2D)axis2D1.GetItem(ref vDirectionName);
                line2D2.ReportName = 2;

                Circle2D circle2D1 = null;
                circle2D1 = factory2D1.CreateClosedCircle(0, 0, Radius);
                circle2D1.ReportName = 3;

                Constraints constraints1 = null;
                constraints1 = sketch1.Constraints;

                Reference reference5 = null;
                reference5 = part1.CreateReferenceFromObject(circle2D1);

                Constraint constraint1 = null;
                constraint1 = constraints1.AddMonoEltCst(CatConstraintType.catCstTypeRadius, reference5);
                constraint1.Mode = CatConstraintMode.catCstModeDrivingDimension;

                Length length1 = null;
                length1 = (Length)constraint1.Dimension;
                length1.Value = Radius;
                // Edition is closed before the sketch is updated and used as the pad profile.
                sketch1.CloseEdition();

                part1.InWorkObject = sketch1;
                part1.UpdateObject(sketch1);

                ShapeFactory shapeFactory = null;
                shapeFactory = (ShapeFactory)part1.ShapeFactory;
                pad1 = shapeFactory.AddNewPad(sketch1, Height);

                Limit secondLimit = null;
                secondLimit = pad1.SecondLimit;
                // The second limit is bound to the XY plane (reference1), while the first limit
                // keeps the Height length.
                secondLimit.LimitMode  = CatLimitMode.catUpToSurfaceLimit;

                Reference reference6 = null;
                reference6 = part1.CreateReferenceFromObject(reference1);
                secondLimit.LimitingElement = reference6;

                Limit firstLimit = null;
                firstLimit = pad1.FirstLimit;

                Length length2 = null;
                length2 = firstLimit.Dimension;
                length2.Value = Height;
            }
            catch (Exception exc)
            {
                Macro.g_f_f(exc.Message + " " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Finds an already open document by the name partName, rather than opening a file path.
        /// Adds the cylinder, then updates and saves the part. Errors, including a document that is
        /// not open, are logged and not rethrown, and nothing is saved then.
        /// </summary>
        public static void drawCylindricalPillar(Application Catia, string partName, double Radius, double Height, object[] Matrix)
        {
            try
            {
                Documents documents1 = null;
                documents1 = Catia.Documents;
                object documentName = partName;
                PartDocument partDocument1 = null;
                partDocument1 = (PartDocument)documents1.Item(ref documentName);

                Pad pad1 = null;
                createCilynderSketch(Catia, Radius, Height, partDocument1, Matrix, out pad1);

                Part part1 = null;
                part1 = partDocument1.Part;

                part1.Update();
                part1.UpdateObject(pad1);
                partDocument1.Save();
            }
            catch(Exception exc)
            {
                Macro.g_f_f(exc.Message + " " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Negates elements 6-8 of the 12-value matrix, the third rotation row; for example (0,0,1)
        /// becomes (0,0,-1). Matrix needs at least 9 entries.
        /// </summary>
        public static void getPullingDirection(object[] Matrix, out double[] ReversedAxis)
        {
            double[] axis = {Convert.ToDouble(Matrix[6]), Convert.ToDouble(Matrix[7]), Convert.ToDouble(Matrix[8])};

            ReversedAxis = new double[axis.Length];
            for (int i = 0; i < axis.Length; i++)
                ReversedAxis[i] = axis[i] * (-1);
        }

        /// <summary>
        /// Builds the same pad as drawCylindricalPillar, then adds a draft of Angle to it. The
        /// draft starts with direction (0,0,1). Its first domain then gets the direction from
        /// getPullingDirection, a pulling element and a face to draft. Faces are picked by fixed
        /// BRep names resolved against pad1, so they depend on the feature names present in the
        /// part. Any failure is logged, and the part is then not saved.
        /// </summary>
        public static void drawConicalPillar(Application Catia, string partName, double Radius, double Height, double Angle, object[] Matrix)
        {
            try
            {
                Documents documents1 = null;
                documents1 = Catia.Documents;
                object documentName = partName;
                PartDocument partDocument1 = null;
                partDocument1 = (PartDocument)documents1.Item(ref documentName);

                Pad pad1 = null;
                createCilynderSketch(Catia, Radius, Height, partDocument1, Matrix, out pad1);

                //// Next create the draft angle feature.
                Part part1 = null;
                part1 = partDocument1.Part;

                ShapeFactory shapeFactory = null;
                shapeFactory = (ShapeFactory)part1.ShapeFactory;
                string emptyName = "";
                Reference reference1 = null;
                reference1 = part1.CreateReferenceFromName(ref emptyName);

                string neutralFaceName = "RSur:(Face:(Brp:(Pad.1;2);None:();Cf11:());WithTemporaryBody;WithoutBuildError;WithSelectingFeatureSupport;MFBRepVersion_CXR15)";
                Reference reference2 = part1.CreateReferenceFromBRepName(ref neutralFaceName, pad1);

                Draft draft1 = null;
                 draft1 = shapeFactory.AddNewDraft(reference1, reference2, CatDraftNeutralPropagationMode.catNoneDraftNeutralPropagationMode, reference1, 0.0, 0.0, 1.0, CatDraftMode.catStandardDraftMode, Angle, CatDraftMultiselectionMode.catNoneDraftMultiselectionMode);

                //// Prepare the pulling direction.
                DraftDomains draftDomains1 = null;
                draftDomains1 = draft1.DraftDomains;

                // DraftDomains is 1-based, so index 1 is the new draft's first domain.
                object domainIndex = 1;
                DraftDomain draftDomain1 = null;
                draftDomain1 = draftDomains1.Item(ref domainIndex);

                double[] vector = null;
                getPullingDirection(Matrix, out vector);
                draftDomain1.SetPullingDirection(vector[0], vector[1], vector[2]);

                string pullingFaceName = "RSur:(Face:(Brp:(Pad.1;2);None:();Cf11:());WithTemporaryBody;WithoutBuildError;WithSelectingFeatureSupport;MFBRepVersion_CXR15)";
                Reference reference3 = part1.CreateReferenceFromBRepName(ref pullingFaceName, pad1);
                draftDomain1.PullingDirectionElement = reference3;

                string draftFaceName = "RSur:(Face:(Brp:(Pad.1;0:(Brp:(Sketch.1;3)));None:();Cf11:());WithTemporaryBody;WithoutBuildError;WithSelectingFeatureSupport;MFBRepVersion_CXR15)";
                Reference reference4 = null;
                reference4 = part1.CreateReferenceFromBRepName(ref draftFaceName, pad1);
                draftDomain1.AddFaceToDraft(reference4);

                part1.Update();
                part1.UpdateObject(draft1);
                partDocument1.Save();
            }
            catch (Exception exc)
            {
                Macro.g_f_f(exc.Message + " " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Opens piecePart from disk and searches for objects named GL_Remove. If any are found, it
        /// deletes them, then updates, saves and closes the document whether or not anything was
        /// removed. Nothing is caught, so open, search or save errors reach the caller, and the
        /// document may stay open. convertingMessage is overwritten at each stage for progress
        /// display.
        /// </summary>
        public static void RemovePreviusGLHole(Application Catia, string piecePart, ref string convertingMessage)
        {
            convertingMessage = "Check Previus Hole...";

            Documents documents1 = null;
            documents1 = Catia.Documents;
            string documentPath = piecePart;
            Document document1 = null;
            document1 = documents1.Open(ref documentPath);

            PartDocument partDocument1 = null;
            partDocument1 = (PartDocument)document1;

            MECMOD.Part part1 = null;
            part1 = partDocument1.Part;

            Selection sel = null;
            sel = partDocument1.Selection;
            sel.Clear();

            string searchQuery = "Name=GL_Remove,all";
            sel.Search(ref searchQuery);
            if (sel.Count > 0)
            {
                convertingMessage = "Remove Previus Hole...";
                Selection sel2 = null;
                sel2 = partDocument1.Selection;

                Body body1 = null;
                body1 = part1.MainBody;

                Shapes shapes1 = null;
                shapes1 = body1.Shapes;

                // Each pass looks up the shape named GL_Remove in the main body's shapes and adds
                // it to the selection deleted below.
                for (int i = 1; i <= sel.Count; i++)
                {
                    object shapeName = "GL_Remove";
                    Remove remove1 = null;
                    remove1 = (Remove)shapes1.Item(ref shapeName);
                    sel2.Add(remove1);
                }

                sel2.Delete();
            }

            part1.Update();
            document1.Save();
            document1.Close();
        }

        /// <summary>
        /// Selects the root product of the active document and starts CATIA's product-to-part
        /// command by its header name. It then looks up a window by its dialog title and sends
        /// Enter to it.
        /// </summary>
        public static void GenerateCATPartFromProduct(Application Catia, ProductDocument productDocument1)
        {
            ProductDocument prd_doc = (ProductDocument)Catia.ActiveDocument;
            Product product1 = prd_doc.Product;

            prd_doc = (ProductDocument)Catia.ActiveDocument;
            Selection sel = productDocument1.Selection;
            sel.Clear();

            prd_doc = (ProductDocument)Catia.ActiveDocument;
            Selection sel2 = productDocument1.Selection;
            sel2.Add(product1);

            string commandName = "CATProductToPartCmdHeader";
            Catia.StartCommand(ref commandName);
            Catia.RefreshDisplay = true;
            var vnWinTitle = "Generate CATPart from Product";


            IntPtr hWnd;
            string sWin;
            DesktopWindowsStuff.FindWindowTitleMatch(vnWinTitle, out hWnd, out sWin);

            // If no window title matches, a warning box is shown and the method returns without
            // sending the keystroke.
            if (hWnd == IntPtr.Zero)
            {
                MessageBox.Show("Not matching window", "No Match", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // SendKeys goes to whichever window has focus, so the dialog is brought to the
            // foreground first.
            DesktopWindowsStuff.SetForegroundWindow(hWnd);
            SendKeys.SendWait("{Enter}");
        }
    }
}
