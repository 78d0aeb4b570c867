/*
 * Builds a combo box of saved advanced face-selection filter sets and turns each set into a
 * command string. The serialized list held in the settings is read once into ADVF.
 * CompileColumnButtons then adds one button per set and tags it with its ADVFaceSelFilterData.
 * Clicking a button passes that data up to the enclosing FaceFilterC through ImportFD. Each set
 * holds a list of ADVFaceSelFilter rows, and each row's numeric bounds start at -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Controls
{
    public class ADVFFBitmapComboBox : BitmapComboBox
    {
        /// <summary>
        /// Backing cache for ADVF; it stays null until the first read.
        /// </summary>
        ADVFaceSelFilters ADVF_;
        public ADVFaceSelFilters ADVF
        {
            // Loads lazily on first access: it deserializes RenderC.Setts.ADVFilters when the
            // settings and that value exist. The result is cached, so later changes to the
            // settings value are not picked up by this instance.
            get
            {
                if (ADVF_ == null)
                {
                    if (RenderC.Setts != null && RenderC.Setts.ADVFilters != null)
                    {
                        ADVF_ = Utility2.Deserialize<ADVFaceSelFilters>(RenderC.Setts.ADVFilters);
                    }

                    // Covers both missing settings and a null deserialization result, so the
                    // getter never returns null.
                    if (ADVF_ == null)
                    {
                        ADVF_ = new ADVFaceSelFilters();
                    }
                }
                return ADVF_;
            }
        }

        /// <summary>
        /// Size given to every button made by AddNewSet.
        /// </summary>
        Size s = new Size(200, 25);

        public ADVFFBitmapComboBox() : base()
        {
        }

        /// <summary>
        /// Adds one black-on-white button for a filter set with the set's name as its text, and
        /// stores the set in Tag so FilterSelection_Click can get it back.
        /// </summary>
        public void AddNewSet(ADVFaceSelFilterData f)
        {
            Button b = addNewButton(null, FilterSelection_Click, s, "f.Name");
            b.Text = f.Name;
            b.BackColor = Color.White;
            b.ForeColor = Color.Black;

            b.Tag = f;
        }

        /// <summary>
        /// Adds a button for each set in ADVF, in list order; reading ADVF here triggers the
        /// one-time load from settings.
        /// </summary>
        public override void CompileColumnButtons()
        {
            foreach (ADVFaceSelFilterData f in ADVF.ADVFFL)
            {
                AddNewSet(f);
            }
        }

        /// <summary>
        /// Walks up the Parent chain from this combo box to the nearest FaceFilterC and hands it
        /// the clicked button's filter set. The loop expects such an ancestor to exist.
        /// </summary>
        void FilterSelection_Click(object sender, EventArgs e)
        {
            Control p = Parent;

            while (!(p is FaceFilterC))
            {
                p = p.Parent;
            }

            ((FaceFilterC)p).ImportFD((sender as Button).Tag as ADVFaceSelFilterData);
        }
    }

    [Serializable()]
    public class ADVFaceSelFilters
    {
        public List<ADVFaceSelFilterData> ADVFFL { get; set; } = new List<ADVFaceSelFilterData>();
    }

    [Serializable()]
    public class ADVFaceSelFilterData
    {
        public string Name { get; set; }

        internal string ToCString
        {
            get
            {
                StringBuilder ret = new StringBuilder("Selection_AdvancedSelection=ApplyFilter=");

                foreach (ADVFaceSelFilter f in ADVFFL)
                {
                    // Inactive filters and filters whose faceType is still -1 are skipped
                    // entirely.
                    if (f.active && f.faceType >= 0)
                    {
                        int ft = ADVFaceSelFilter.faceTypes[f.faceType];

                        ret.Append(f.filtersAdd ? "1;" : "0;");
                        ret.Append(ft.ToString() + ";");

                        // Codes with no branch here (the last three in faceTypes) write only the
                        // flag and the code.
                        if (ft == 22)
                        {
                            ret.Append(f.areaMin.ToString() + ";");
                            ret.Append(f.areaMax.ToString() + ";");
                        }
                        else if (ft == 16)
                        {
                            ret.Append(f.RMin.ToString() + ";");
                            ret.Append(f.RMax.ToString() + ";");
                            ret.Append(f.lenMin.ToString() + ";");
                            ret.Append(f.lenMax.ToString() + ";");
                        }
                        else if (ft == 17)
                        {
                            ret.Append(f.RMin.ToString() + ";");
                            ret.Append(f.RMax.ToString() + ";");
                            ret.Append(f.tipAMin.ToString() + ";");
                            ret.Append(f.tipAMax.ToString() + ";");
                        }
                        else if (ft == 18)
                        {
                            ret.Append(f.RMin.ToString() + ";");
                            ret.Append(f.RMax.ToString() + ";");
                        }
                        else if (ft == 19)
                        {
                            ret.Append(f.RMin.ToString() + ";");
                            ret.Append(f.RMax.ToString() + ";");
                            ret.Append(f.rMin.ToString() + ";");
                            ret.Append(f.rMax.ToString() + ";");
                        }

                        ret.Append('\n');
                    }
                }

                // Drops the newline after the last line. If no filter qualified, the string ends
                // in the prefix's '=' and is returned as is.
                if (ADVFFL.Count > 0 && ret[ret.Length - 1] == '\n')
                {
                    ret.Length -= 1;
                }

                return ret.ToString();
            }
        }

        /// <summary>
        /// The order of this list is the order of the lines in ToCString.
        /// </summary>
        public List<ADVFaceSelFilter> ADVFFL { get; set; } = new List<ADVFaceSelFilter>();
    }

    [Serializable()]
    public class ADVFaceSelFilter
    {
        public bool faceTypeUsed {
            get; set;
        }

        public bool colorUsed {
            get; set;
        }

        /// <summary>
        /// Gives a multi-line summary: the face type label (only when faceTypeUsed is set and a
        /// type is chosen), then each radius, tip angle and length bound above zero. Area bounds,
        /// color and the add flag are not listed, so a filter left at its defaults yields an empty
        /// string.
        /// </summary>
        internal string Tooltip
        {
            get
            {
                StringBuilder str = new StringBuilder();

                if (faceTypeUsed && faceType >= 0)
                {
                    str.AppendLine("Face Type: " + faceTypesS[faceType]);
                }
                
                if (RMin > 0)
                {
                    str.AppendLine("Minimum Radius: " + RMin.ToString()); 
                }
                if (RMax > 0)
                {
                    str.AppendLine("Maximum Radius: " + RMax.ToString());
                }

                if (rMin > 0)
                {
                    str.AppendLine("Minimum Small Radius: " + rMin.ToString());
                }
                if (rMax > 0)
                {
                    str.AppendLine("Maximum Small Radius: " + rMax.ToString());
                }

                if (tipAMin > 0)
                {
                    str.AppendLine("Minimum Tip Angle: " + tipAMin.ToString());
                }
                if (tipAMax > 0)
                {
                    str.AppendLine("Maximum Tip Angle: " + tipAMax.ToString());
                }

                if (lenMin > 0)
                {
                    str.AppendLine("Minimum Length: " + lenMin.ToString());
                }
                if (lenMax > 0)
                {
                    str.AppendLine("Maximum Length: " + lenMax.ToString());
                }

                return str.ToString();
            }
        }

        /// <summary>
        /// These parallel arrays are both indexed by faceType: faceTypes gives the code ToCString
        /// writes, and faceTypesS gives the label Tooltip shows. They must keep the same length and
        /// order.
        /// </summary>
        public static int[] faceTypes = new int[] { 22, 16, 17, 18, 19, 20, 21, 43 };
        public static string[] faceTypesS = new string[] { "Plane", "Cylinder", "Cone", "Sphere", "Torus", "Extruded", "Revolved", "B Surface" };

        /// <summary>
        /// ToCString writes this as 1 when true and 0 when false.
        /// </summary>
        public bool filtersAdd
        {
            get; set;
        } = true;
        /// <summary>
        /// Index into faceTypes and faceTypesS; -1 means no type is chosen.
        /// </summary>
        public int faceType
        {
            get; set;
        } = -1;
        public Color color
        {
            get; set;
        } = Color.Empty;   
        /// <summary>
        /// The bounds default to -1. Tooltip treats any value not above zero as unset, but
        /// ToCString writes whatever the chosen type uses, -1 included.
        /// </summary>
        public double areaMin
        {
            get; set;
        } = -1;   
        public double areaMax  
        {
            get; set;
        } = -1; 
        public double RMin  
        {
            get; set;
        } = -1;
        public double rMin   
        {
            get; set;
        } = -1;  
        public double RMax  
        {
            get; set;
        } = -1;
        public double rMax   
        {
            get; set;
        } = -1; 
        public double tipAMin 
        {
            get; set;
        } = -1; 
        public double tipAMax
        {
            get; set;
        } = -1;  
        public double lenMin
        {
            get; set;
        } = -1; 
        public double lenMax 
        {
            get; set;
        } = -1; 


        /// <summary>
        /// Inactive filters stay in the list but ToCString does not write them.
        /// </summary>
        public bool active
        {
            get; set;
        } = true; 
    }
}
