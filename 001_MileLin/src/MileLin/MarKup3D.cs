/*
 * Holds a project's 3D markups: a MarKup3DA set owns MarKup3D entries, and each entry has a
 * snapshot image, a text note and SphereMarkup markers tied to model components. Entries come from
 * a database row by XML deserialization (CreateFromDataRow) or from a binary stream (ReadData),
 * and then a Complete pass links each sphere back to its markup and set and sends the sphere to
 * the renderer as a command. Each WriteBytes/ReadData pair must keep the same field order and
 * length prefixes. CurrentSphere is shared state: setting it notifies the selection object, and
 * the Complete methods set it for each sphere in turn.
 */
using ComponenteGarteriaR = MileLin.ComponenteBlyR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using MileLin;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;

namespace MileLin
{
    /// <summary>
    /// la serie dei dati 3D di MarKup3D
    /// </summary>
    public class MarKup3DA
    {
        /// <summary>
        /// May be null, in which case the CurrentSphere setter skips the notification.
        /// </summary>
        internal MarKup3DSelection marKup3DSelection;

        
        /// <summary>
        /// CreateFromDataRow appends deserialized markups here; BindingList raises ListChanged on
        /// each add.
        /// </summary>
        public BindingList<MarKup3D> MarKup3DL = new BindingList<MarKup3D>();

        /// <summary>
        /// id del progetto che contiene dati 3Dmarkup
        /// </summary>
        public int idproj = -1;

        public MarKup3DA(MarKup3DSelection marKup3DSelection_)
        {
            marKup3DSelection = marKup3DSelection_;
        }
        SphereMarkup CurrentSphere_;
        internal SphereMarkup CurrentSphere
        {
            get
            {
                return CurrentSphere_;
            }

            // Each assignment calls SetSphereData, even when the same sphere is set again. After a
            // Complete pass, the last sphere processed is the current one.
            set
            {
                CurrentSphere_=value;
                if (marKup3DSelection != null)
                {
                    marKup3DSelection.SetSphereData();
                }

            }
        }
    }

    /// <summary>
    /// la singola istanza dei dati 3D di MarKup3D serializzabile su db e su archivio
    /// </summary>
    [Serializable]
    public class MarKup3D
    {
        /// <summary>
        /// This is null after XML deserialization until Complete sets it, so sphereList writes
        /// false as the current flag for every sphere.
        /// </summary>
        [XmlIgnore]
        public MarKup3DA m3DA=null;

        [XmlIgnore]
        public Image M3dImage;

        internal DateTime LastModificationDate;
        [XmlIgnore]
        internal string username;

        [XmlIgnore]
        public string simpleFileName;

        /// <summary>
        /// nome del singolo 3DMarkup
        /// </summary>
        public String MarKup3DName
        {
            get;set;
        }

        /// <summary>
        /// immagine 3D
        /// </summary>       
        public String b64Image
        {
            get 
            {
                if (M3dImage==null)
                {
                    return null;
                }
                // Both sides are scaled by the same factor, so the area becomes about 16384 pixels
                // with the aspect ratio kept. A 256x256 image gives ratio 0.5 and becomes 128x128,
                // and 1024x512 gives about 0.177 and becomes 181x90. A 64x64 image gives ratio 2,
                // so small images are enlarged.
                double ratio = Math.Sqrt(16384d / (M3dImage.Width * M3dImage.Height));
                return Utility2.ImageToBase64(Utility2.ResizeImage(M3dImage, (int)(M3dImage.Width * ratio), (int)(M3dImage.Height * ratio))); 
            }

            set
            {
                // A null or empty value leaves the current image in place.
                if (!String.IsNullOrEmpty(value))
                {
                    M3dImage = Utility2.Base64ToImage(value);
                }
               
            }
        }

        /// <summary>
        /// lista delle sfere markup
        /// </summary>
        public BindingList<SphereMarkup> sphereL { get; set; } = new BindingList<SphereMarkup>();



        /// <summary>
        /// Produces Base64 of a binary block: an int count, then for each sphere an int index, the
        /// radius and centre as floats, a constant true, a current-sphere flag, and an int-prefixed
        /// text.
        /// </summary>
        internal string sphereList
        {
            get
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bGarteria = new BinaryWriter(ms))
                    {
                        int id = 0;
                        bGarteria.Write(sphereL.Count);
                        foreach (SphereMarkup sp in sphereL)
                        {
                            // This is the sphere's position in sphereL, starting at 0 on every
                            // call, and not the database id.
                            bGarteria.Write(id++);
                            bGarteria.Write((float)sp.radius);
                            bGarteria.Write((float)sp.center[0]);
                            bGarteria.Write((float)sp.center[1]);
                            bGarteria.Write((float)sp.center[2]);
                            bGarteria.Write(true);

                            bGarteria.Write(m3DA != null && m3DA.CurrentSphere != null && sp == m3DA.CurrentSphere);
                            if (String.IsNullOrEmpty(sp.sphereText))
                            {
                                // The length prefix here is an int, unlike the ushort prefixes
                                // used by the WriteBytes methods.
                                bGarteria.Write((int)0);
                            }
                            else
                            {
                                bGarteria.Write((int)(sp.sphereText.Length));
                                bGarteria.Write(sp.sphereText.ToCharArray());
                            }

                        }
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// testo associato al markup
        /// </summary>
        public TextMarkup text { get; set; } = new TextMarkup();

        /// <summary>
        /// id del progetto di questo markup3D
        /// </summary>
        [XmlIgnore]
        public int idproj=-1;

        /// <summary>
        /// id su database
        /// </summary>
        [XmlIgnore]
        public int id = -1;

        public MarKup3D()
        {

        }

        public MarKup3D(MarKup3DA m3DA_, String Name_)
        {
            m3DA = m3DA_;
            MarKup3DName = Name_;
        }

   

        /// <summary>
        /// stato di Markup3D in appena caricato
        /// </summary>
        public bool completed = false;
        /// <summary>
        /// m3DA must be assigned before the loop, because SphereMarkup.Complete reads
        /// marKup3D.m3DA. Each sphere also needs its back link set before its own Complete runs.
        /// </summary>
        public void Complete(MarKup3DA m3dA_)
        {
            completed = true;
            m3DA = m3dA_;
            foreach (SphereMarkup sp in sphereL)
            {
                m3DA.CurrentSphere = sp;
                sp.marKup3D = this;
                // CRNameA_2 holds the names that the XML deserializer passed to the CRNameA_
                // setter. If it is null, every component of the sphere is marked hidden.
                sp.Complete(sp.CRNameA_2);
            }
        }

        /// <summary>
        /// Components are reset and reapplied one sphere at a time. If a component belongs to
        /// several spheres, the last sphere in sphereL decides its isVisible.
        /// </summary>
        internal void UpdateVisibility()
        {
            if (sphereL.Count > 0)
            {
                RenderC.ExecuteCommand("Markup3D:HideAll");
            }
            foreach(SphereMarkup sp in sphereL)
            {
                foreach (SphereMarkupCR spcr in sp.sphereCRL)
                {
                    spcr.CR.isVisible_ = false;
                }
                sp.SetVisibility();
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue for DBNull or for any value that cannot be converted.
        /// </summary>
        public static DateTime GetTime(object o)
        {
            try
            {
                if(!(o is DBNull))
                {
                    // Unboxing needs a boxed long; a boxed int or a string throws, and the catch
                    // turns that into MinValue.
                    return DateTime.FromBinary((long)o);
                }
            }
            catch
            {

            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// aggiunge a m3dA un nuovo MarKup3D deserializzando Serialized, da row per L'id del progetto e la data dell'ultima modifica
        /// </summary>
        /// <param name="m3dA"></param>
        /// <param name="row"></param>
        public static void CreateFromDataRow(MarKup3DA m3dA, System.Data.DataRow row)
        {

            // Returns without adding anything when the column is DBNull, empty, or not a string.
            if (row["Serialized"] is System.DBNull) return ;
              string Serialized = row["Serialized"] as string; if  (String.IsNullOrEmpty(Serialized)) return ;
              // The new markup is left with m3DA null and completed false; Complete links it to
              // its set.
              MarKup3D m3D = Utility2.Deserialize<MarKup3D>(Serialized);
              // Direct casts throw if these columns are DBNull or not boxed ints.
              m3D.idproj = (int)row["idproj"];
              m3D.id = (int)row["id"];
              m3D.LastModificationDate = GetTime(row["LastModificationDate"]);
              m3D.username = row["username"] as string;
              m3dA.MarKup3DL.Add(m3D);
              m3D.simpleFileName = row["FileName"] as string;
        }



    }

    /// <summary>
    /// Stores a component's part name and origin. CR is set only by the two-argument constructor.
    /// </summary>
    [Serializable]
    public class CompoInfo
    {
        internal ComponenteGarteriaR CR;

        /// <summary>
        /// nome della parte
        /// </summary>
        public String CName { get; set; }


        /// <summary>
        /// ROrigin del componente
        /// </summary>
        public double[] CROrigin { get; set; } = new double[3];

        public CompoInfo()
        {

        }

        /// <summary>
        /// contrusttore standard
        /// </summary>
        /// <param name="cR"></param>
        /// <param name="cROrigin_"></param>
        public CompoInfo(ComponenteGarteriaR cR,double[] CROrigin_)
        {
            CR = cR;
            CName = CR.Part.partName;
            // Copies the values into this object's own 3-element array, so an input longer than 3
            // throws ArgumentException.
            CROrigin_.CopyTo(CROrigin, 0);
        }

        /// <summary>
        /// legge i dati da FileStream
        /// </summary>
        /// <param name="reader"></param>
        public void ReadData(BinaryReader reader)
        {
            int n;
            // A ushort length followed by the characters, which matches WriteBytes.
            n = (int)reader.ReadUInt16();
            CName = n == 0 ? "" : new string(reader.ReadChars(n));
            for (int i = 0; i < 3; i++)
            {
                CROrigin[i] = reader.ReadSingle();
            }

        }

        /// <summary>
        /// scrive su stream BinaryForm
        /// </summary>
        /// <param name="bGarteria"></param>
        internal void WriteBytes(BinaryWriter bGarteria)
        {


            // A null or empty name is written with length 0 and read back as "". ReadData never
            // sets CR.
            if (String.IsNullOrEmpty(CName))
            {
                bGarteria.Write((ushort)0);
            }
            else
            {
                bGarteria.Write((ushort)(CName.Length));
                bGarteria.Write(CName.ToCharArray());
            }
            // The doubles are narrowed to float, so a round trip keeps only float precision; 0.1
            // comes back as about 0.100000001490116.
            bGarteria.Write((float)CROrigin[0]);
            bGarteria.Write((float)CROrigin[1]);
            bGarteria.Write((float)CROrigin[2]);

        }

     }

    /// <summary>
    /// Text note of a markup: its size, a 3-float position and the text, kept in a binary layout
    /// shared by the reading constructor and WriteBytes.
    /// </summary>
    [Serializable]
    public class TextMarkup
    {

        public float size { get; set; }

        public float[] lastPos { get; set; } = new float[3];

        public string testoMarkup { get; set; } = "";

        public TextMarkup()
        {

        }



        /// <summary>
        /// setta da filestream
        /// </summary>
        /// <param name="marKup3D"></param>
        /// <param name="reader"></param>
        /// <param name="version"></param>
        public TextMarkup(MarKup3D marKup3D, BinaryReader reader, UInt16 version)
        {
            // Reads in the same order WriteBytes writes: a ushort length, the text, the size, then
            // lastPos x, y, z.
            int n = reader.ReadUInt16();
            testoMarkup = new string(reader.ReadChars(n));
            size = reader.ReadSingle();
            lastPos[0] = reader.ReadSingle();
            lastPos[1] = reader.ReadSingle();
            lastPos[2] = reader.ReadSingle();

        }

        /// <summary>
        /// crea il filestream
        /// </summary>
        /// <param name="marKup3D"></param>
        /// <param name="bGarteria"></param>
        internal void WriteBytes(MarKup3D marKup3D, BinaryWriter bGarteria)
        {

            bGarteria.Write((ushort)(testoMarkup.Length));
            bGarteria.Write(testoMarkup.ToCharArray());
            bGarteria.Write((float)size);
            bGarteria.Write((float)lastPos[0]);
            bGarteria.Write((float)lastPos[1]);
            bGarteria.Write((float)lastPos[2]);


        }
    }

    /// <summary>
    /// Pairs a component with the visibility a sphere wants for it; SetVisibility copies the flag
    /// to the component.
    /// </summary>
    public class SphereMarkupCR
    {
        internal ComponenteGarteriaR CR;

        /// <summary>
        /// true se la parte è visibile
        /// </summary>
        internal bool isVisible; 

        internal SphereMarkupCR(ComponenteGarteriaR CR_, bool isVisible_)
        {
            CR = CR_;
            isVisible = isVisible_;
        }

    }

    /// <summary>
    /// singola sfera di markup affiancato a markup3D
    /// </summary>
    [Serializable]
    public class SphereMarkup
    {

        internal System.Windows.Forms.TreeNode node;


        
        internal MarKup3D marKup3D;


        

        /// <summary>
        /// Complete and WriteBytes both dereference this, so it must be set before either is
        /// called.
        /// </summary>
        public CompoInfo CI { get; set; }


        /// <summary>
        /// raggio della sfera
        /// </summary>
        public double radius { get; set; } = .1;
        /// <summary>
        /// centro della sfera
        /// </summary>
        public double[] centerInCompoPart { get; set; } = new double[3];

        public double[] center { get; set; } = new double[3];

        /// <summary>
        /// nome della sfera
        /// </summary>
        public String sphereName { get; set; } = "";

        /// <summary>
        /// lista delle parti con visibilità delle parti markup
        /// </summary>
        internal List<SphereMarkupCR> sphereCRL=new List<SphereMarkupCR> ();

        /// <summary>
        /// Holds the names given to the CRNameA_ setter, for later use by Complete; it does not
        /// change sphereCRL.
        /// </summary>
        public string[] CRNameA_2;
        /// <summary>
        /// lista dei nomi delle parti associate alla sfera
        /// </summary>
        public string[] CRNameA_
        {
            // Returns only the part names whose entry is marked visible, so XML serialization
            // stores just the visible parts.
            get
            {
                var l = new List<string>();
                for (int i = 0; i<sphereCRL.Count();i++)
                {
                    if(sphereCRL[i].isVisible)
                        l.Add(sphereCRL[i].CR.Part.partName);
                }
                return l.ToArray(); 
            }

            set
            {
                CRNameA_2 = value;
            }
        }

        /// <summary>
        /// testo descrittivo del singolo SphereMarckup
        /// </summary>
        public string sphereText { get; set; } = "";

        /// <summary>
        /// colore della sfera
        /// </summary>
        [NonSerialized]
        public Color colore=Color.Yellow;

        /// <summary>
        /// Carries the colour as an ARGB int for serialization; Yellow is 0xFFFFFF00, which is -256
        /// as an int.
        /// </summary>
        public int ColorString
        {
            get { return colore.ToArgb(); }
            set { colore =Color.FromArgb(value) ; }
        }

        public SphereMarkup ()
        {

        }

   

        /// <summary>
        /// The arrays are copied element by element, so an input longer than 3 throws.
        /// </summary>
        public SphereMarkup(MarKup3D marKup3D, String Name_, double[] center_, double[] centerInCompoPart_)
        {
            this.marKup3D = marKup3D;
            sphereName = Name_;
            center_.CopyTo(center, 0);
            centerInCompoPart_.CopyTo(centerInCompoPart, 0);
        }

        public SphereMarkup(MarKup3D marKup3D)
        {
            this.marKup3D = marKup3D;
        }

        /// <summary>
        /// Reads one sphere in the order WriteBytes writes it, then passes the stored part names to
        /// Complete.
        /// </summary>
        public void ReadData(RenderC R,MarKup3D marKup3D, BinaryReader reader, UInt16 version)
        {

            int n;

            n = (int)reader.ReadUInt16();
            sphereName = new string(reader.ReadChars(n));

            n = (int)reader.ReadUInt16();
            sphereText = new string(reader.ReadChars(n));

            radius = reader.ReadSingle();
            for (int i=0;i<3;i++)
            {
                center[i] = reader.ReadSingle();
            }
            for (int i = 0; i < 3; i++)
            {
                centerInCompoPart[i] = reader.ReadSingle();
            }

            CI = new CompoInfo();
            CI.ReadData(reader);

            // The count is read as uint, which matches the uint that WriteBytes writes.
            int m=(int)reader.ReadUInt32();
            sphereCRL.Clear();
            string[] results;
            string[] nomePartiStr = new string[m];
            for (int i=0;i<m;i++)
            {

                n = reader.ReadUInt16();
                string ss =new string( reader.ReadChars(n));
                // Keeps only the part name and drops the "|" suffix that WriteBytes adds after it.
                results = ss.Split('|');
                nomePartiStr[i] = results[0];

            }
            // Complete dereferences marKup3D.m3DA, so the markup must already be linked to its
            // set.
            Complete(nomePartiStr);
        }

        /// <summary>
        /// completa la lettura dei dati serializzati
        /// </summary>
        /// <param name="CRNameA">nomi dei componenti visibili per il markup</param>
        internal void Complete(string[] CRNameA)
        {
            // This fires SetSphereData before the command is sent.
            marKup3D.m3DA.CurrentSphere = this;
            StringBuilder cName3d = new StringBuilder(50);
            cName3d.Append(CI.CName);
            cName3d.Append("|");
            // StringBuilder.Append(double) formats with the current culture, so the decimal
            // separator changes with the locale.
            cName3d.Append(CI.CROrigin[0]);
            cName3d.Append(";");
            cName3d.Append(CI.CROrigin[1]);
            cName3d.Append(";");
            cName3d.Append(CI.CROrigin[2]);
            cName3d.Append("|");

            cName3d.Append(radius);
            cName3d.Append("|");

            cName3d.Append(center[0]);
            cName3d.Append(";");
            cName3d.Append(center[1]);
            cName3d.Append(";");
            cName3d.Append(center[2]);
            cName3d.Append("|");

            cName3d.Append(centerInCompoPart[0]);
            cName3d.Append(";");
            cName3d.Append(centerInCompoPart[1]);
            cName3d.Append(";");
            cName3d.Append(centerInCompoPart[2]);
            cName3d.Append("|");

            // With part "P", origin (0,0,0), radius 0.1, centre (1,2,3), centerInCompoPart (0,0,0)
            // and names A and B, the command in a culture that uses '.' is
            // "Markup3D:GetSphereComponents=P|0;0;0|0.1|1;2;3|0;0;0|A;B;".
            RenderC.ExecuteCommand("Markup3D:GetSphereComponents=" + cName3d.ToString() + string.Join<String>(";", CRNameA ?? new string[0]) + ";");

            // An entry is visible only if its part name is in CRNameA. With a null CRNameA every
            // entry is hidden.
            foreach (SphereMarkupCR scr in sphereCRL)
            {
                scr.isVisible = CRNameA != null && CRNameA.Contains(scr.CR.Part.partName);
            }
        }

        /// <summary>
        /// setta la visibilità di CR
        /// </summary>
        internal void SetVisibility()
        {
            foreach (SphereMarkupCR scr in sphereCRL)
            {
                scr.CR.isVisible = scr.isVisible;
            }
        }

        internal void WriteBytes(MarKup3D marKup3D, BinaryWriter bGarteria)
        {
            bGarteria.Write((ushort)(sphereName.Length));
            bGarteria.Write(sphereName.ToCharArray());
            // A null text is written with length 0 and read back as "".
            if (sphereText != null)
            {
                bGarteria.Write((ushort)(sphereText.Length));
                bGarteria.Write(sphereText.ToCharArray());
            }
            else
            {
                bGarteria.Write((ushort)(0));
            }
            bGarteria.Write((float)radius);
            bGarteria.Write((float)center[0]);
            bGarteria.Write((float)center[1]);
            bGarteria.Write((float)center[2]);
            bGarteria.Write((float)centerInCompoPart[0]);
            bGarteria.Write((float)centerInCompoPart[1]);
            bGarteria.Write((float)centerInCompoPart[2]);

            CI.WriteBytes(bGarteria);

            //nomi delle parti da visualizzare
            var nomiParti = "";
            // Visible entries are counted first because the count prefix must come before the
            // entries.
            uint n = 0;
            for(int i=0;i<sphereCRL.Count();i++)
            {
                if (sphereCRL[i].isVisible)  n++;
                
            }
            bGarteria.Write(n);
            for (int i = 0; i < sphereCRL.Count(); i++)
            {
                if (sphereCRL[i].isVisible)
                {
                    // Each entry is "partName|I"; ReadData keeps only the text before the first
                    // '|'.
                    nomiParti = sphereCRL[i].CR.Part.partName + "|" + sphereCRL[i].CR.I;
                    bGarteria.Write((ushort)(nomiParti.Length));
                    bGarteria.Write(nomiParti.ToCharArray());
                }
            }
           
        }

    }
}
