/*
 * Converts NX positions to and from a flat 16-element matrix, and performs assembly and modeling
 * operations on NX components and bodies. getmat16 packs an origin and rotation into that array;
 * getMatrixString and RepositionComponent build on it, and getPointMat unpacks it. The scale
 * factor multiplies translations on the way out and divides them on the way in. The remaining
 * methods check two bodies for interference, create WAVE linked bodies and find their sources, and
 * subtract tool bodies from a target. All NX calls go through the two shared static sessions, and
 * most failures are logged through Macro.g_f_f.
 */
using System;
using System.IO;
using NXOpen;
using NXOpen.UF;
using NXOpen.Utilities;
using NXOpen.Features;
using NXOpen.Assemblies;
using NXOpen.GeometricAnalysis;
using Any2GL;
using NX2NormelioLib2cpp;
using MileLin;


namespace NX2GL
{
    public class GlobalMembersNXClamp
    {
        /// <summary>
        /// Both sessions are read from NX2GL_ once, when this class is initialized, so NX2GL_ must
        /// hold them before this class is first used.
        /// </summary>
        private static UFSession nxus = NX2GL_.nxus;
        private static Session nxs = NX2GL_.nxs;

        /// <summary>
        /// The layout is row-major: indices 0-2, 4-6 and 8-10 hold the X, Y and Z rows, 12-14 hold
        /// the origin, 3, 7 and 11 are 0, and 15 is 1. The caller supplies an array of at least 16
        /// elements.
        /// </summary>
        public static void getmat16(Point3d origin, Matrix3x3 mat, double[] mat16)
        {
            mat16[0] = mat.Xx;
            mat16[1] = mat.Xy;
            mat16[2] = mat.Xz;
            mat16[3] = 0;
            mat16[4] = mat.Yx;
            mat16[5] = mat.Yy;
            mat16[6] = mat.Yz;
            mat16[7] = 0;
            mat16[8] = mat.Zx;
            mat16[9] = mat.Zy;
            mat16[10] = mat.Zz;
            mat16[11] = 0;
            mat16[12] = origin.X;
            mat16[13] = origin.Y;
            mat16[14] = origin.Z;
            mat16[15] = 1;
        }

        /// <summary>
        /// When transpose is true, the inverse is written into the caller's resMat, which must
        /// already hold 16 elements. Otherwise resMat is replaced by the local array. Scale is
        /// applied only to the text, not to resMat. For example, an origin X of 10 with a scale of
        /// 0.001 gives element 12 as 0.01. The 16 values are joined with "|" and formatted in the
        /// current culture.
        /// </summary>
        public static void getMatrixString(Point3d origin, Matrix3x3 mat, bool transpose, ref double[] resMat, ref string matrixString, double scale)
        {
            double[] mat16 = new double[16];

            getmat16(origin, mat, mat16);
            if (transpose)
                Any2GL.Clamp.invertMatrix(mat16, resMat);
            else
                resMat = mat16;
            matrixString = resMat[0].ToString();
            for (int j = 1; j < 16; j++)
                matrixString += "|" + (resMat[j] * ((j == 12 || j == 13 || j == 14) ? scale : 1.0)).ToString();
        }

        /// <summary>
        /// This reverses getmat16 and ignores elements 3, 7, 11 and 15. Each translation is divided
        /// by scale, so 0.01 with a scale of 0.001 gives 10, and a scale of 0 gives infinite or NaN
        /// coordinates.
        /// </summary>
        public static void getPointMat(double[] mat16, ref Point3d origin, ref Matrix3x3 mat, double scale)
        {
            mat.Xx = mat16[0];
            mat.Xy = mat16[1];
            mat.Xz = mat16[2];
            mat.Yx = mat16[4];
            mat.Yy = mat16[5];
            mat.Yz = mat16[6];
            mat.Zx = mat16[8];
            mat.Zy = mat16[9];
            mat.Zz = mat16[10];

            origin.X = mat16[12] / scale;
            origin.Y = mat16[13] / scale;
            origin.Z = mat16[14] / scale;
        }

        /// <summary>
        /// The current position is compared with matrix element by element, each difference rounded
        /// to 8 decimals. If every element matches, the method returns without repositioning.
        /// </summary>
        public static void RepositionComponent(Component C, double[] matrix, double scale)
        {
            Point3d trans;
            Matrix3x3 rota;

            C.GetPosition(out trans, out rota);
            double[] mat16 = new double[16];

            getmat16(trans, rota, mat16);
            bool selected = false;
            for (int j = 0; j < 16; j++)
                if (Math.Round(mat16[j] - matrix[j], 8) != 0)
                { selected = true; break; }

            if (!selected) return;

            // Only the X and Y rows are passed as orientation, six values in all, while
            // translation is divided by scale before it is applied to the component's instance.
            double[] translation = new double[3];
            double[] orientation = new double[6];
            for (int j = 0; j < 3; j++)
            {
                orientation[j] = matrix[j];
                orientation[3 + j] = matrix[4 + j];
                translation[j] = matrix[12 + j] / scale;
            }
            nxus.Assem.RepositionInstance(nxus.Assem.AskInstOfPartOcc(C.Tag), translation, orientation);
        }

        /// <summary>
        /// The undo mark is set before the analysis object is created and rolled back after it is
        /// destroyed, so the check leaves nothing in the part. Solid interference, interference of
        /// edges or faces only, and touching all count as interference.
        /// </summary>
        public static bool ExistInterference(Body B1, Body B2)
        {
            NXOpen.Session.UndoMarkId undo1 = nxs.SetUndoMark(NXOpen.Session.MarkVisibility.Visible, "Interference");
            NXOpen.GeometricAnalysis.SimpleInterference s1 = nxs.Parts.Display.AnalysisManager.CreateSimpleInterferenceObject();
            s1.InterferenceType = NXOpen.GeometricAnalysis.SimpleInterference.InterferenceMethod.InterferenceSolid;
            s1.FaceInterferenceType = NXOpen.GeometricAnalysis.SimpleInterference.FaceInterferenceMethod.FirstPairOnly;

            nxs.SetUndoMarkName(undo1, "Simple Interference Dialog");
            s1.FirstBody.Value = B1;
            s1.SecondBody.Value = B2;

            NXOpen.GeometricAnalysis.SimpleInterference.Result R1 = s1.PerformCheck();
            s1.Destroy();
            nxs.UndoToMark(undo1, "Interference");
            return R1 == NXOpen.GeometricAnalysis.SimpleInterference.Result.InterferenceExists || R1 == NXOpen.GeometricAnalysis.SimpleInterference.Result.OnlyEdgesOrFacesInterfere || R1 == NXOpen.GeometricAnalysis.SimpleInterference.Result.Touching;
        }

        /// <summary>
        /// linked_f is set to 0 first, so it holds a defined value if a call fails before the link
        /// exists.
        /// </summary>
        public static Tag CreaLinkedBodyUsingTags(Tag fromOcc, Tag toOcc, Tag body, out Tag linked_f)
        {
            linked_f = (Tag)0;
            try
            {
                Tag ret;
                Tag part = nxus.Part.AskDisplayPart();
                // With no target occurrence, the display part receives the link and the assembly
                // context is created without a target.
                if (toOcc != 0) part = nxus.Assem.AskPrototypeOfOcc(toOcc);

                Tag xform;

                if (toOcc == 0)
                    nxus.So.CreateXformAssyCtxt(part, fromOcc, 0, out xform);
                else
                    nxus.So.CreateXformAssyCtxt(part, fromOcc, toOcc, out xform);

                nxus.Wave.CreateLinkedBody(body, xform, part, false, out linked_f);

                nxus.Obj.SetName(linked_f, "GL_LINKED_BODY");

                // The body of the new link feature is returned. On an exception the tag is 0, but
                // linked_f may already hold a created feature.
                nxus.Modl.AskFeatBody(linked_f, out ret);
                return ret;
            }
            catch (Exception ex)
            {
                Macro.g_f_f(ex.Message);
                Macro.g_f_f(ex.StackTrace);
                return (Tag)0;
            }
        }

        public static void AskLinkedSource(Component toComp, Feature F, out Component C, out Body B)
        {
            C = null;
            B = null;
            try
            {
                Tag xform, srcobj = (Tag)0;
                // The target component's part is loaded fully before the link's transform and
                // source are queried.
                if (toComp != null) toComp.OwningPart.LoadFully();
                nxus.Wave.AskLinkXform(F.Tag, out xform);
                Tag blg;

                nxus.Wave.AskLinkSource(F.Tag, true, out blg);

                // If the context lookup fails, srcobj stays 0, so C stays null while B can still
                // be set. With no toComp, the display part's root component is used as the
                // context.
                try
                {
                    nxus.So.AskAssyCtxtPartOcc(xform, toComp != null ? toComp.Tag : nxs.Parts.Display.ComponentAssembly.RootComponent.Tag, out srcobj);
                }
                catch (Exception) { }

                if (srcobj != 0) C = (Component)NXObjectManager.Get(srcobj);
                if (blg != 0) B = (Body)NXObjectManager.Get(blg);
            }
            catch (Exception ex)
            {
                Macro.g_f_f(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns null for a null target, a null or empty tool list, a failed minimum check, or an
        /// NX error raised before Commit.
        /// </summary>
        public static Feature CreaBooleana(Body[] toolBodyA, Body targetBody, bool keepTool, bool checkMinimum)
        {
            NXObject restFeat = null;
            if (targetBody == null || toolBodyA == null || toolBodyA.Length == 0) return null;
            double tol = 0.01;
            try
            {
                if (targetBody.IsOccurrence)
                    targetBody = (Body)targetBody.Prototype;

                // For each tool, if its part uses the display part's units, that part becomes the
                // work part. Otherwise that part is made the display part.
                foreach (Body tB in toolBodyA)
                {
                    if (tB != null)
                    {
                        Body tBp;
                        if (tB.IsOccurrence)
                            tBp = (Body)tB.Prototype;
                        else
                            tBp = tB;

                        if (nxs.Parts.Display.PartUnits == tBp.OwningPart.PartUnits)
                        {
                            if (nxs.Parts.Work != tBp.OwningPart) nxs.Parts.SetWork(tBp.OwningPart);
                        }
                        else if (nxs.Parts.Display != tBp.OwningPart)
                        {
                            PartLoadStatus loadStatus1;
                            nxs.Parts.SetDisplay(tBp.OwningPart, false, true, out loadStatus1);
                        }
                    }
                }

                // targetBody was already resolved to its prototype, so the builder belongs to the
                // part that owns the target body.
                BooleanBuilder B1 = ((Part)targetBody.OwningPart).Features.CreateBooleanBuilder(null);

                B1.Tolerance = tol;
                B1.Operation = Feature.BooleanType.Subtract;
                Macro.g_f_f("CopyTools=" + keepTool);
                B1.CopyTools = keepTool;
                B1.Targets.Add(targetBody);

                foreach (Body tB in toolBodyA)
                {
                    if (tB == null) continue;
                    Body tBp;
                    if (tB.IsOccurrence)
                        tBp = (Body)tB.Prototype;
                    else
                        tBp = tB;

                    B1.Tools.Add(tBp);
                }
                // The check uses only the first tool, and it runs after the builder is filled, so
                // a miss returns before anything is committed.
                if (checkMinimum && !ExistInterference(toolBodyA[0], targetBody))
                {
                    return null;
                }
                NXOpen.Session.UndoMarkId undoMark2;
                undoMark2 = nxs.SetUndoMark(Session.MarkVisibility.Visible, "Subtract");
                restFeat = B1.Commit();

                nxus.Obj.SetName(restFeat.Tag, "GL_SUBTRACT");
                // The undo mark is deleted after Commit, so the subtraction stays and no separate
                // undo step named Subtract is left.
                nxs.DeleteUndoMark(undoMark2, null);
                B1.Destroy();
            }
            catch (NXOpen.NXException ex)
            {
                Macro.g_f_f(ex.ErrorCode);
                // Error 670030 is only logged by its code. Other errors show a message box naming
                // the target part, by full path when NX2Bly_.isactive is set and by file name
                // without extension otherwise.
                if (ex.ErrorCode != 670030)
                {
                    System.Windows.Forms.MessageBox.Show("Error:  "
                         + ex.Message + "\r\nSubtracting Tool From " + (NX2Bly_.isactive ? targetBody.OwningPart.FullPath : Path.GetFileNameWithoutExtension(targetBody.OwningPart.FullPath)), "Error");
                    Macro.g_f_f(ex.Message);
                    Macro.g_f_f(ex.StackTrace);
                }
            }
            return (Feature)restFeat;
        }
    }
}
