/*
 * Connects to the CAD application through COM, subscribes to its ready and close events, and
 * exports document attributes to an XML file. InitializeE must run first: it obtains the
 * application, DI and PDM handles, advises the event sink and records the paths of documents
 * already open. extractAttribute then builds a Parts root and passes the document to
 * generaxmlParte or generaxmlAssieme, which append one Part element per visited file, recursing
 * over related files for assemblies. Utility.isValidCimatron decides both whether aDM and aDI are
 * created and which attribute reader generaxmlParte calls. OnCimatronClose unadvises the sink and
 * nulls the shared COM references the other methods read.
 */
using interop.CIMMiscAPI;
using interop.CimatronE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using interop.CimNcAPI;
using ApiShell;
using MileLin;
using Cim2Bly;

namespace CimatronLib
{
    //interfaccia di callback che intercetta eventi di CimatronE
    internal class CimAppEvents : interop.CimatronE._IApplicationEvents
    {
        /// <summary>
        /// Target of every forwarded event; CimatronClass passes itself, so events land in its
        /// OnCimatronReady and OnCimatronClose.
        /// </summary>
        private ICimatronEventsReciever mCimatronEventsReciever;

        public CimAppEvents(ICimatronEventsReciever iCimatronEventsReciever)
        {
            mCimatronEventsReciever = iCimatronEventsReciever;
        }

        public void OnReady()
        {
            mCimatronEventsReciever.OnCimatronReady();
        }

        public void OnClose()
        {
            mCimatronEventsReciever.OnCimatronClose();
        }
    }

    public partial class CimatronClass : ICimatronEventsReciever
    {
        //Variabili membro
        public interop.CimatronE.IApplication mCimApp;
        public interop.CimNcAPI.NcModel mModel;
        public interop.CimatronE.IPdm mPdm;
        public interop.CIMMiscAPI.DI mDi;

        /// <summary>
        /// Kept so OnCimatronClose can call Unadvise with the same cookie that Advise returned in
        /// InitializeE.
        /// </summary>
        private IConnectionPointContainer mCnnctPtCont;
        public IConnectionPoint mCPCimatron;
        public int mCookieCimatron;

        //Variabili locali
        private List<string> ActiveDoc = new List<string>();
        private CimAppEvents mAppEvents;
        /// <summary>
        /// True when a process with that name was already running at InitializeE; closeCimatron
        /// then returns without exiting the application.
        /// </summary>
        public bool isExistingSession;

        public CimatronClass()
        {
        }
        /// <summary>
        /// Methodo per l'inizializzazione di CimatronE
        /// </summary>
        public void InitializeE(ref System.Collections.Generic.List<string> ActiveDoc_, out bool isExistingSession_)
        {
            isExistingSession_ = false;
            try
            {
                // Only the private list is cleared; the caller's ActiveDoc_ is appended to and
                // then copied whole, so anything it already held also ends up in ActiveDoc.
                ActiveDoc.Clear();

                // The check runs before the connection attempt below, so it reflects what was
                // running before this method connected.
                if (System.Diagnostics.Process.GetProcessesByName("CimatronE").Count() > 0)
                {
                    isExistingSession_ = true;
                }

                isExistingSession = isExistingSession_;

                //Ricerca Cimatron Starter Kit (NovaPDM restituisce errore)
                interop.CimAppAccess.AppAccess starter =
                    (interop.CimAppAccess.AppAccess)CreateCimObject(
                    "FABE0B0E-DBCA-4150-8E36-10D9D19D7462", "CimAppAccess.AppAccess");
                mCimApp = starter.GetApplication();

                //Ricerca Cimatron utility
                if (mCimApp == null)
                {
                    // Fallback used only when the first access object returns no application; the
                    // result is cast through object to the interop interface type.
                    interop.CimAppAccess.CimUtilityApp utilAccess =
                        (interop.CimAppAccess.CimUtilityApp)CreateCimObject(
                        "EA2A1BE9-19D0-4394-8E65-256B78CECC1E", "CimAppAccess.CimUtilityApp");
                    mCimApp = (interop.CimatronE.IApplication)(object)utilAccess.GetIApplication();
                }

                //Inizializza PDM
                mDi = mCimApp.GetDI();

                //Connect to Cimatron for event if not using PEZ8
                mCnnctPtCont = (IConnectionPointContainer)mCimApp;
                mAppEvents = new CimAppEvents(this);
                Guid CimatronEAPPSinkInterfaceID = new Guid("44E2DCBB-F4FA-11D3-B77C-00105ACCAE9F");//_IApplicationEvents Interface ID
                // Looks up the event interface by its GUID, then Advise registers the sink and
                // returns the cookie later needed by Unadvise.
                mCnnctPtCont.FindConnectionPoint(ref CimatronEAPPSinkInterfaceID, out mCPCimatron);
                mCPCimatron.Advise(mAppEvents, out this.mCookieCimatron);

                mPdm = mCimApp.GetPdm();

                // aDM and aDI are created only here; leggiAttributi and generaxmlAssieme read aDM.
                if (Utility.isValidCimatron())
                {
                    //DM e iDI per Api Shell di Bitlybrick
                    aDM = new ApiShell.DM(mCimApp);
                    aDI = new ApiShell.iDI(mCimApp);
                }

                //Riempimento ActiveDoc passato come parametro
                object _docs = mPdm.GetOpenDocuments();
                if (_docs != null)
                {
                    // The result is nested: each outer element is itself enumerable and each inner
                    // element is taken as a path, e.g. {{"a.elt","b.elt"},{"c.elt"}} adds three
                    // paths; a non-string element is added as null by the as cast.
                    foreach (object array1 in (System.Collections.IEnumerable)_docs)
                    {
                        foreach (object doc in (System.Collections.IEnumerable)array1)
                        {
                            ActiveDoc_.Add(doc as string);
                        }
                    }
                    ActiveDoc.AddRange(ActiveDoc_);
                }

            }
            catch (Exception ex)
            {
                // Logged, then rethrown unchanged so the caller still sees the original exception.
                Utility.logEx(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one Part element with a Name child plus one child per non-empty PDM attribute and
        /// appends it to the root; parent must already have a DocumentElement, which
        /// extractAttribute creates. The Part is appended only at the end, so an exception part-way
        /// adds nothing to the document.
        /// </summary>
        public void leggiAttributiPerPez8(ICimDocument doc, string fullpartPath, ref XmlDocument parent)
        {
            try
            {

                XmlNode partNode = parent.CreateElement("Part");
                XmlNode partName = parent.CreateElement("Name");
                partName.InnerText = extractPartName(Path.GetFileNameWithoutExtension(fullpartPath));
                partNode.AppendChild(partName);

                object att = new object();
                // Attributes for doc.PID are returned through att by reference and then enumerated
                // as IDocAttribute items.
                this.mPdm.RetriveDocAttribute(doc.PID, ref att, "guest");
                var list = att as System.Collections.IEnumerable;

                XmlNode x;
                string sName = string.Empty;
                string sValue = string.Empty;
                foreach (interop.CimBaseAPI.IDocAttribute item in list)
                {
                    // Every attribute is logged as "Name->Value", including those skipped below.
                    Macro.g_f_f(item.Name + "->" + item.Value);
                    
                    if (!string.IsNullOrEmpty(Convert.ToString(item.Value)))
                    {
                        // "::" and spaces become underscores, e.g. "Part::Material Name" becomes
                        // "Part_Material_Name"; "#" is kept here. A name still not valid in XML
                        // makes CreateElement throw, which the catch logs and rethrows.
                        sName = item.Name.Replace("::", "_").Replace(" ", "_");
                        x = parent.CreateElement(sName);
 
                        x.InnerText = Convert.ToString(item.Value);
                        partNode.AppendChild(x);
                    }
                }

                parent.DocumentElement.AppendChild(partNode);

            }
            catch (Exception ex)
            {
                Utility.logEx(ex);
                throw;
            }
        }

        /// <summary>
        /// Replaces the first '#' with a space only when every character after it is a digit:
        /// "Plate#12" gives "Plate 12", "Plate#A1" and "a#1#2" stay unchanged, and "Plate#" gives
        /// "Plate " because the loop never runs. A null name throws inside the try, is logged, and
        /// null is returned.
        /// </summary>
        public static string extractPartName(string name)
        {
            try
            {
                bool extract = false;
                int pos = name.IndexOf('#');
                if (pos < 0)
                {
                    return name;
                }

                for (int i = pos + 1; i < name.Length; i++)
                {
                    if (!char.IsDigit(name[i]))
                    {
                        extract = true;
                        break;
                    }
                }

                if (extract)
                {
                    return name;
                }

                return name.Remove(pos, 1).Insert(pos, " ");
            }
            catch (Exception ex)
            {
                Utility.logEx(ex);
                return name;
            }
        }

        /// <summary>
        /// Same Part layout as leggiAttributiPerPez8, but values come from the dictionary aDM
        /// returns for the file path; a null dictionary yields a Part holding only Name.
        /// </summary>
        public void leggiAttributi(ICimDocument doc, string fullpartPath, ref XmlDocument parent)
        {
            try
            {

                XmlNode partNode = parent.CreateElement("Part");
                XmlNode partName = parent.CreateElement("Name");
                partName.InnerText = extractPartName(Path.GetFileNameWithoutExtension(fullpartPath));
                partNode.AppendChild(partName);

                var attributes = (Dictionary<string, object>)aDM.GetAttributesFromFile(fullpartPath);
                if (attributes != null)
                {
                    XmlNode x;
                    string sName = string.Empty;
                    string sValue = string.Empty;
                    foreach (KeyValuePair<string, dynamic> item in attributes)
                    {
                        sValue = Convert.ToString(item.Value);

                        if (!string.IsNullOrEmpty(sValue))
                        {
                            // Unlike the PDM route, '#' is also replaced, so "Ref#1" becomes
                            // "Ref_1".
                            sName = item.Key.Replace("::", "_").Replace(" ", "_").Replace("#", "_");
                            x = parent.CreateElement(sName);
                            x.InnerText = sValue;
                            partNode.AppendChild(x);
                        }
                    }
                }

                parent.DocumentElement.AppendChild(partNode);

            }
            catch (Exception ex)
            {
                Utility.logEx(ex);
                throw;
            }
        }

        /// <summary>
        /// Errors from either reader are logged and swallowed here, so a failing file contributes
        /// no Part and recursion over other files continues.
        /// </summary>
        public void generaxmlParte(ICimDocument doc, string fullpartPath, ref XmlDocument parent)
        {
            try
            {
                string machine = System.Environment.MachineName.ToLower();

                if (!Utility.isValidCimatron())
                {
                    leggiAttributiPerPez8(doc, fullpartPath, ref parent);
                }
                else
                {
                    leggiAttributi(doc, fullpartPath, ref parent);
                }
                
            }
            catch (Exception ex)
            {
                Utility.logEx(ex);
            }
        }

        /// <summary>
        /// Appends this document's Part first, then walks each related path depth-first, recursing
        /// through generaxmlAssieme for every one, parts included; each occurrence of a path is
        /// processed, so a path listed twice yields two Part elements.
        /// </summary>
        public void generaxmlAssieme(ICimDocument doc, string fullpartPath, ref XmlDocument parent)
        {
            generaxmlParte(doc, fullpartPath, ref parent);

            #region soluzione_PTE_12387674
            object relatedFiles = aDM.GetRelatedFiles(fullpartPath);
            if (relatedFiles != null)
            {
                var allfiles = relatedFiles as System.Collections.Generic.ICollection<object>;
                string fileName = string.Empty;
                ICimDocument cimDocument = null;
                ICollection<object> tempList = null;

                foreach (var relFiles in allfiles)
                {
                    if (relFiles != null)
                    {
                        tempList = relFiles as ICollection<object>;
                        if (tempList != null)
                        {
                            foreach (var f in tempList)
                            {
                                if (f != null)
                                {
                                    // "Modeler" and "Assembly" are stripped at the start or end of
                                    // the entry string, leaving the path.
                                    fileName = stripTypeWord(f.ToString());
                                    if (!string.IsNullOrEmpty(fileName))
                                    {
                                        cimDocument = this.mPdm.GetDocumentByPath(fileName);
                                        generaxmlAssieme(cimDocument, fileName, ref parent);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// For each word in order, strips at most one leading and one trailing occurrence,
        /// case-sensitively: "ModelerC:\a.elt" gives "C:\a.elt", and "AssemblyModeler" loses
        /// "Modeler" at the end and then "Assembly" at the start, leaving "" which the caller
        /// skips.
        /// </summary>
        private static string stripTypeWord(string s)
        {
            foreach (string w in new[] { "Modeler", "Assembly" })
            {
                if (s.StartsWith(w, StringComparison.Ordinal)) s = s.Substring(w.Length);
                if (s.EndsWith(w, StringComparison.Ordinal)) s = s.Substring(0, s.Length - w.Length);
            }
            return s;
        }

        /// <summary>
        /// Opens the input only if its exact path is not in ActiveDoc and then closes it
        /// afterwards; documents already open stay open.
        /// </summary>
        public void extractAttribute(string inputFilePath, string outPutPath)
        {
            try
            {
                bool isClosingCim = false;
                XmlDocument parent = new XmlDocument();
                XmlNode partsNode = parent.CreateElement("Parts");
                parent.AppendChild(partsNode);


                // Re-read because OnCimatronReady and OnCimatronClose both overwrite mPdm.
                mPdm = mCimApp.GetPdm();
                ICimDocument doc;
                if (!ActiveDoc.Contains(inputFilePath))
                {
                    doc = mPdm.OpenDocument(inputFilePath);
                    isClosingCim = true;
                }
                else
                {
                    doc = mPdm.GetDocumentByPath(inputFilePath);
                }


                // Document types other than part or assembly produce a file holding only an empty
                // Parts root.
                switch (doc.Type)
                {
                    case DocumentEnumType.cmPart: generaxmlParte(doc, inputFilePath, ref parent);
                        parent.Save(outPutPath);
                        break;
                    case DocumentEnumType.cmAssembly: generaxmlAssieme(doc, inputFilePath, ref parent);
                        break;
                    default: break;
                }

                parent.Save(outPutPath);

                // Reached only when nothing above threw, so after an exception a document opened
                // here stays open.
                if (isClosingCim)
                {
                    doc.Close(0);
                }
            }
            catch (Exception ex)
            {
                Utility.logEx(ex);
                throw;
            }
        }


        /// <summary>
        /// Interfaccia per il meccanismo di callback
        /// </summary>
        public void OnCimatronReady()
        {
            // Failures are shown in a message box rather than rethrown.
            try
            {
                mPdm = mCimApp.GetPdm();
                mDi = mCimApp.GetDI();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to get PDM Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Leaves a session that was already running at InitializeE open; otherwise runs the pool's
        /// "Application"/"Exit" command, doing nothing when the pool or command is null.
        /// </summary>
        public void closeCimatron()
        {
            if (isExistingSession)
            {
                return;
            }

            interop.CimatronE.IPoolCommands pcmd = mCimApp.GetPoolCommands();
            if (pcmd != null)
            {
                interop.CimatronE.ICimCommand cmd = pcmd.GetCommand("Application", "Exit");
                if (cmd != null)
                {
                    cmd.Execute();
                }
                pcmd = null;
            }
        }

        /// <summary>
        /// Unadvise runs only while mCPCimatron is set, and it is nulled after, so a second call
        /// does not unadvise again; afterwards mCimApp is null and methods using it fail until
        /// InitializeE runs again.
        /// </summary>
        public void OnCimatronClose()
        {
            if (mCPCimatron != null)
            {
                mCPCimatron.Unadvise(mCookieCimatron);
                mCPCimatron = null;
            }
            mCnnctPtCont = null;
            mModel = null;
            mPdm = null;
            mCimApp = null;
            mDi = null;
        }
    }
}
