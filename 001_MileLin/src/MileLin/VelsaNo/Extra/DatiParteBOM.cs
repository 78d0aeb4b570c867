/*
 * Holds one bill-of-materials row for a part. The constructor keeps the components that belong to
 * that part. Compile fills up to 13 column values from a list of column definitions and an
 * attribute array, and the ColumnN properties expose those values for display. Other rows placed
 * in the Equals list form a group with this one: UpDateQty totals quantities over the group, and
 * Select marks the components of the whole group. Filter, CsvString and ReplaceB read or rewrite
 * the compiled values, so Compile must run before them.
 */
using ComponenteGarteriaR = MileLin.ComponenteBlyR;
using ParteGarteria = MileLin.ParteBly;
using MileLin;
using MileLin.VelsaNo;
using MileLin.VelsaNo.Framework;
using System.Collections.Generic;
using System.Linq;

namespace MileLin.VelsaNo.Extra
{
    public class DatiParteBOM
    {
        private ParteGarteria P;
        internal List<DatiParteBOM> Equals = new List<DatiParteBOM>();
        private object[] data = new object[MAXNUMCOLUMN];
        private static int MAXNUMCOLUMN = 13; // numero massimo di colonne.
        internal List<ComponenteGarteriaR> pCRL;

        internal DatiParteBOM(ParteGarteria P_, ref List<ComponenteGarteriaR> CRL)
        {
            this.P = P_;
            this.Name = P.partName;
            // Keeps only the components whose Part compares equal to P; the size of this list is
            // the row's own quantity.
            this.pCRL = CRL.Where(x => x.Part == P).ToList();
        }

        internal bool EqualTo(List<int> keyColumns, DatiParteBOM dpb)
        {
            foreach (int kc in keyColumns)
            {
                // Values are compared as strings. A non-string value such as a quantity becomes
                // null here, so two such columns always match.
                if (data[kc] as string != dpb.data[kc] as string) return false;
            }
            return true;
        }

        internal void Compile(List<BOMColumnData> bcdL, string[] attributes)
        {
            for (int cm = 0; cm < bcdL.Count; cm++)
            {
                // The column's kind chooses its value. For $WEIGHT the index skips attributes[0]
                // and counts the earlier attribute and weight columns, so with columns NAME,
                // ATTRIBUTE, WEIGHT the weight reads attributes[2].
                if (bcdL[cm].TypeC == "$NAME") data[cm] = Name;
                else if (bcdL[cm].TypeC == "$QTY") data[cm] = pCRL.Count;
                // The answer holds the requested attributes in the order of their columns.
                else if (bcdL[cm].TypeC == "$WEIGHT") data[cm] = attributes[1 + bcdL.Take(cm).Count(c => c.TypeC == "$ATTRIBUTE" || c.TypeC == "$WEIGHT")];
                else if (bcdL[cm].TypeC == "$FIXED") data[cm] = bcdL[cm].Reference;
                else if (bcdL[cm].TypeC == "$ATTRIBUTE")
                {
                    string ref1 = bcdL[cm].Reference + "=";
                    if (attributes != null)
                    {
                        // Entry 0 is skipped. If several entries start with the prefix, the last
                        // one wins, and with no match the column keeps its earlier value.
                        for (int j = 1; j < attributes.Length; j++)
                        {
                            if (attributes[j].StartsWith(ref1))
                            {
                                data[cm] = attributes[j].Substring(ref1.Length).Replace(
                                    "Ã¸", "Φ");
                            }
                        }
                    }
                }
            }
        }

        internal string Name { get; set; }

        public object Column0 { get { return data[0]; } }

        public object Column1 { get { return data[1]; } }

        public object Column2 { get { return data[2]; } }

        public object Column3 { get { return data[3]; } }

        public object Column4 { get { return data[4]; } }
        public object Column5 { get { return data[5]; } }
        public object Column6 { get { return data[6]; } }
        public object Column7 { get { return data[7]; } }
        public object Column8 { get { return data[8]; } }
        public object Column9 { get { return data[9]; } }
        public object Column10 { get { return data[10]; } }
        public object Column11 { get { return data[11]; } }
        public object Column12 { get { return data[12]; } }

        public string datavalue(int index)
        {
            // A non-string value, such as a quantity, yields its text.
            if (data[index] != null) return data[index].ToString();
            return "";
        }

        internal void Select(System.Text.StringBuilder sb, bool v)
        {
            foreach (ComponenteGarteriaR cmp in pCRL)
            {
                cmp.Selected_ = v;
            }
            if (sb != null)
            {
                foreach (ComponenteGarteriaR cmp in pCRL)
                {
                    sb.Append(cmp.I + ";");
                }
            }
            foreach (DatiParteBOM ecp in Equals)
            {
                ecp.Select(sb, v);
            }
        }

        internal bool Filter(string searchString)
        {
            if (Name.ToLower().Contains(searchString)) return true;
            // Only columns 0 to 11 are searched, stopping at the first empty one. searchString is
            // not lowercased here, so it must already be lower case to match.
            for (int i = 0; i < 12; i++)
            {
                if (data[i] == null) break;
                if (data[i].ToString().ToLower().Contains(searchString)) return true;
            }
            return false;
        }

        internal string CsvString(int nc, string separator, string cSVNullString)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append(data[0] == null ? cSVNullString : data[0].ToString());
            // Writes all 13 columns, with empty ones written as cSVNullString.
            for (int i = 1; i < data.Length;i++)
            {
                str.Append(separator);
                str.Append(data[i] == null ? cSVNullString : data[i].ToString());
            }
            return str.ToString();
        }

        internal void UpDateQty(int qtyColumn)
        {
            if (qtyColumn < 0) return;
            // The total is this row's component count plus that of each direct entry in Equals,
            // without recursion; for example, 3 own components plus two equal rows of 2 each gives
            // 7. A negative qtyColumn leaves data unchanged.
            int n=pCRL.Count;
            foreach(DatiParteBOM dpEq in Equals)
            {
                n = n + dpEq.pCRL.Count;
            }
            data[qtyColumn] = n;
        }

        internal void ReplaceB(FormToBom v)
        {
            for(int i=0; i<MAXNUMCOLUMN;i++)
            {
                // Only string values are rewritten, so numeric quantities stay as they are.
                if(data[i] is string)
                {
                    data[i] = data[i].ToString().Replace(v.Form, v.To);
                }
            }
        }
    }
}
