/*
 * Holds the bill-of-materials settings: named column layouts (BOMData), text replacement pairs and
 * a CSV null string, loaded from a settings file beside the executable. BOMGarteriaSettings.Init
 * reads and deserializes that file, or falls back to defaults, and always leaves at least one
 * layout selected as currentBOM. Each BOMData keeps an ordered column list whose positions are the
 * column indexes used on rows. FiltraColonne narrows the rows by column text, AccorpaUguali merges
 * rows with equal key columns and then updates their quantities, and ReplaceB rewrites values
 * through the replacement pairs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MileLin.VelsaNo.Extra
{
    /// <summary>
    /// One column of a layout: its header text, a type tag (the tag "$QTY" marks the quantity
    /// column) and whether it counts when comparing rows.
    /// </summary>
    [Serializable]
    public class BOMColumnData
    {
        public string HeaderText { get; set; }
        public string TypeC { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// New columns default to key columns, so rows must match on every column unless some are
        /// switched off.
        /// </summary>
        public bool keyColumn { get; set; } = true;
        internal BOMColumnData Clone()
        {
            return new BOMColumnData
            {
                HeaderText = HeaderText,
                TypeC = TypeC,
                Reference = Reference,
                keyColumn = this.keyColumn
            };
        }
    }

    /// <summary>
    /// A named column layout, with the column filters that apply to it.
    /// </summary>
    [Serializable]
    public class BOMData : ComponentFilter
    {
        public List<BOMColumnData> bcdL { get; set; } = new List<BOMColumnData>();
        /// <summary>
        /// Each entry is expected as "header|text;text", for example "Value|10k;4k7".
        /// </summary>
        public List<string> ColumnFilter { get; set; } = new List<string>();

        /// <summary>
        /// Rebuilt on each read as the positions of all key columns in bcdL, in column order.
        /// </summary>
        internal List<int> keyColumns
        {
            get
            {
                var retVal=new List<int>();
                for (int i = 0; i < bcdL.Count; i++)
                {
                    if (bcdL[i].keyColumn)
                    {
                        retVal.Add(i);
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// Index of the first column tagged "$QTY", or -1 when none is.
        /// </summary>
        internal int qtyColumn
        {
            get
            {
                for (int i = 0; i < bcdL.Count; i++)
                {
                    if (bcdL[i].TypeC == "$QTY")
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        public string Name { get; set; } = "";
        public BOMData() { }
        internal BOMData(string Name_)
        {
            Name = Name_;
        }
        /// <summary>
        /// Without filters every row is returned. A filter whose header matches no column is
        /// ignored. Otherwise a row is kept when the filtered column contains any of the listed
        /// texts, case-insensitively, and matches from several filters are joined without
        /// duplicates, in order of first match.
        /// </summary>
        internal List<DatiParteBOM> FiltraColonne(List<DatiParteBOM> dpbOTotL)
        {
            List<DatiParteBOM> editedData=new List<DatiParteBOM>();
            if (ColumnFilter.Count()==0)
            {
                editedData.AddRange(dpbOTotL);
            }
            else
            {
                foreach (var filter in ColumnFilter)
                {
                    var temp = filter.ToLower().Split('|');
                    var parts = temp[1].ToLower().Split(';');  
                    // k is -1 when no column header equals the filter header, ignoring case.
                    int k = bcdL.IndexOf(bcdL.Where(x => (x.HeaderText.ToLower() == temp[0].ToLower())).FirstOrDefault());
                    if(k>=0)
                    {
                        foreach(DatiParteBOM dpb in dpbOTotL)
                        {
                            foreach(string part in parts)
                            {
                                if (dpb.datavalue(k).ToLower().Contains(part))
                                {
                                    if (!editedData.Contains(dpb))
                                        editedData.Add(dpb);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return editedData;

        }
        /// <summary>
        /// Groups rows that are equal on the key columns. With rows A, B, C where C matches A, the
        /// result is [A, B] and C is added to A.Equals. With no key columns each row stays its own
        /// entry. The quantity of every kept row is then updated from its group, using qtyC, which
        /// may be -1.
        /// </summary>
        internal BindingList<DatiParteBOM> AccorpaUguali(List<DatiParteBOM> dpbOL)
        {
            var BOMData = new BindingList<DatiParteBOM>();
            bool AccorpatoAUnaDigiTriade;
            var keyC = keyColumns;
            bool hasKeyColumns = keyC.Count>0;
            var qtyC = qtyColumn;
            for (int a = 0; a < dpbOL.Count; a++)
            {
                // Clearing first drops grouping left over from an earlier call before the row is
                // compared again.
                dpbOL[a].Equals .Clear();                
                if (hasKeyColumns)
                {
                    AccorpatoAUnaDigiTriade = false;
                    foreach (var digiTriade in BOMData)
                    {
                        if (hasKeyColumns && (digiTriade.EqualTo(keyC, dpbOL[a])))
                        {
                            AccorpatoAUnaDigiTriade = true;
                            digiTriade.Equals.Add(dpbOL[a]);
                            break;
                        }
                    }
                    if (AccorpatoAUnaDigiTriade)
                    {
                        continue;
                    }
                }
                BOMData.Add(dpbOL[a]);
            }
            foreach (var digiTriade in BOMData)
            {
                digiTriade.UpDateQty(qtyC);
            }
            return BOMData;
        }

        /// <summary>
        /// Applies the pairs in list order, each pair to every row.
        /// </summary>
        internal void ReplaceB(List<FormToBom> replacementPairs, BindingList<DatiParteBOM> dpbL)
        {           
            foreach(var rp in replacementPairs)
            {
                foreach (var part in dpbL)
                {
                    part.ReplaceB(rp);
                }
            }
        }
    }

    [Serializable]
    public class FormToBom
    {
        public string Form { get; set;}="";
        public string To { get; set; }="";
    }

    [Serializable]
    public class BOMGarteriaSettings
    {
        public List<FormToBom> ReplacementPairs { get; set; } = new List<FormToBom>();
        public string CSVNullString { get; set; } = "";
        /// <summary>
        /// A new instance starts with two default replacement pairs.
        /// </summary>
        public BOMGarteriaSettings()
        {
            ReplacementPairs.Add(new FormToBom { Form = "BB1", To = "NN1" });
            ReplacementPairs.Add(new FormToBom { Form = "BB2", To = "NN2" });
        }

        /// <summary>
        /// Stored as an index so it can be serialized. Setting a layout that is not in bomDataL
        /// stores -1.
        /// </summary>
        internal BOMData currentBOM
        {
            set
            {
                currentBomIndex = bomDataL.IndexOf(value);
            }

            get
            {
                return bomDataL[currentBomIndex];
            }
        }
        public int currentBomIndex { get; set; }
        public List<BOMData> bomDataL { get; set; }
        /// <summary>
        /// A file that fails to load shows its error and is replaced by defaults. After that the
        /// list is created if it is missing and gets a "Default" layout if it is empty, so the
        /// first layout can be selected.
        /// </summary>
        internal static BOMGarteriaSettings Init()
        {
            BOMGarteriaSettings retVal = null;
            if (File.Exists(BomDataFilename))
            {
                try
                {
                    // Bare ampersands are escaped so the file still parses. "A&B" becomes
                    // "A&amp;B", while an existing "A&amp;B" first becomes "A&amp;amp;B" and is
                    // then folded back to "A&amp;B".
                    retVal = (BOMGarteriaSettings)Utility2.Deserialize<BOMGarteriaSettings>(File.ReadAllText(BomDataFilename).Replace("&", "&amp;").Replace("&amp;amp;", "&amp;"));
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            if(retVal == null)
            {
                retVal = new BOMGarteriaSettings();
            }
            if (retVal.bomDataL==null)
            {
                retVal.bomDataL = new List<BOMData>();
            }
            if (retVal.bomDataL.Count==0)
            {
                retVal.bomDataL.Add(new BOMData("Default"));
            }
            if (retVal.currentBOM == null)
            {
                retVal.currentBOM = retVal .bomDataL[0];
            }
            return retVal;
        }
        /// <summary>
        /// The settings file is "bomSettings.txt" in a "Dati" folder next to the executable.
        /// </summary>
        internal static string BomDataFilename = Path.Combine(
                Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Dati"),
                "bomSettings.txt");
    }
}
