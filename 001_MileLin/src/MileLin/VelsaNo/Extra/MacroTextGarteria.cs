/*
 * Lists three fixed text macros with descriptions and hands the selected one to the insertE
 * callback given to the constructor. For the attribute macro, a prompt asks for a name that
 * replaces the placeholder, so "$ATTR:<attribute name>:" with Color becomes "$ATTR:Color:". The
 * form stays open after an insert until Close is pressed.
 */
using MileLin.VelsaNo.Input;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Extra
{
    public partial class MacroTextGarteria : TalteVio
    {
        public delegate void insertD(string textToInsert);

        public MacroTextGarteria()
        {
            InitializeComponent();
        }

        insertD insertE;
        public MacroTextGarteria(RenderC R_,insertD insertE_)
            : base( R_)
        {

            InitializeComponent();
            insertE = insertE_;
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Macro");
            dt.Columns.Add("Description");
            dt.Rows.Add(new object[] { "$NAME", "Part Name" });
            dt.Rows.Add(new object[] { "$WEIGHT", "Part Weight" });
            dt.Rows.Add(new object[] { "$ATTR:<attribute name>:", "Value of The Attribute <attribute name>" });
            dataGridView1.DataSource = dt;

         }

        private void closeB_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void insertB_Click(object sender, EventArgs e)
        {

            
            // MultiSelect is off, so this check only catches an empty selection.
            if (dataGridView1.SelectedRows.Count != 1)
            {
                MessageBox.Show("Select one Row","Warning");
                return;
            }
            // Cell 0 is the Macro column; the description is never inserted.
            string val = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            if (val.Contains("<attribute name>"))
            {
                InputString input = new InputString(R);
                input.textBox1.Text = "Attribute Name (To Change)";
                // Cancelling inserts nothing; accepting the unedited prefilled text puts that text
                // in place of the placeholder.
                if (input.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                val = val.Replace("<attribute name>", input.textBox1.Text);
            }
            insertE(val);
         
        }
    }
}
