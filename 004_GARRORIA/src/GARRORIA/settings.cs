/*
 * Shows a modal dialog that edits a step export settings object handed in by the caller and
 * reports two export flags. The constructor builds the controls and fills both drop-down lists
 * with short keys and display text held in DataTable views, then keeps the settings reference.
 * Picking the third layer option opens a layer selection dialog whose 256 entries are copied back
 * into the settings. OK writes the chosen keys into the settings and the check boxes into public
 * fields, then closes with DialogResult.OK. Each handler passes any exception to Macro.g_f_f as a
 * timestamped message with stack trace instead of letting it propagate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MileLin;

namespace GARRORIA
{
    /// <summary>
    /// setting form class
    /// </summary>
    public class settings : Form
    {
        /// <summary>
        /// Step Export settings
        /// </summary>
        public CatiaLib.stepSettings stpSettings;

        /// <summary>
        /// body export check box
        /// </summary>
        public bool exportBody;

        /// <summary>
        /// Curve export check box
        /// </summary>
        public bool exportCurve;

        private System.ComponentModel.IContainer components;
        public Panel BSBpanel;
        private Button GALRINOLogo;
        private Label label1;
        private Label label2;
        private ComboBox layers_cb;
        private ComboBox unblank_cb;
        private Button cancelB;
        private Button okB;
        /// <summary>
        /// Both check boxes start checked, but their states reach exportBody and exportCurve only
        /// when OK succeeds; otherwise the fields keep their default of false.
        /// </summary>
        private CheckBox chkExportBody;
        private CheckBox chkExportCurves;

        /// <summary>
        /// setting constructor
        /// </summary>
        /// <param name="_stpSettings"></param>
        public settings(CatiaLib.stepSettings _stpSettings)
        {
            InitializeComponent();
            loadComboBox();
            // The layer handler reads this field only when key 2 is selected, so it must be set
            // before the user can pick that option.
            stpSettings = _stpSettings;
        }


        /// <summary>
        /// on click Ok 
        /// Get combo box value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okB_Click(object sender, EventArgs e)
        {
            try
            {
                // The key column holds text, so the selected row's key is read as a string and
                // converted back; for example, "Export All" gives "1", then 1. With no selection,
                // the row indexer throws and the catch below takes over.
                short tempValue = Convert.ToInt16(((DataRowView)layers_cb.SelectedItem)["key"].ToString());
                stpSettings.AttLayersFilters = tempValue;

                tempValue = Convert.ToInt16(((DataRowView)unblank_cb.SelectedItem)["key"].ToString());
                stpSettings.AttShow = tempValue;

                exportBody = chkExportBody.Checked;
                exportCurve = chkExportCurves.Checked;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A failure leaves the dialog open, and the settings may be half updated, for
                // example AttLayersFilters already set when reading AttShow fails.
                Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }


        /// <summary>
        /// on click cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelB_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here, so a modal caller sees Cancel and the settings keep
            // only any layer list copied earlier.
            this.Close();
        }


        /// <summary>
        /// load the combo box value in data workSpace
        /// assigning key & value pair from dictionary to datatable
        /// </summary>
        /// <param name="list"></param>
        /// <param name="cb"></param>
        public void bindComboBox(List<KeyValuePair<short, string>> list, ComboBox cb)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable("table");
                // Keys are stored as strings, which is why every reader converts the key text back
                // to a number.
                DataColumn dc = new DataColumn("key", typeof(string));
                dt.Columns.Add(dc);
                DataColumn temp = new DataColumn("value", typeof(string));
                dt.Columns.Add(temp);

                foreach (KeyValuePair<short, string> str in list)
                {
                    DataRow dr = dt.NewRow();
                    dr["key"] = str.Key;
                    dr["value"] = str.Value;
                    dt.Rows.Add(dr);
                }
                ds.Tables.Add(dt);

                // Only DisplayMember is set, so the combo shows the text while callers take the
                // key from the selected DataRowView.
                cb.DataSource = ds.Tables["table"].DefaultView;
                cb.DisplayMember = "value";
                cb.BindingContext = this.BindingContext;
            }
            catch (Exception ex)
            {
                Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// bind combo box value with key,values
        /// </summary>
        public void loadComboBox()
        {
            try
            {
                List<KeyValuePair<short, string>> list = new List<KeyValuePair<short, string>>();
                list.Add(new KeyValuePair<short, string>(0, "Export Visible Layers"));
                list.Add(new KeyValuePair<short, string>(1, "Export All"));
                list.Add(new KeyValuePair<short, string>(2, "Export Specified Layers"));
                bindComboBox(list, layers_cb);
                // Clearing the list is safe because bindComboBox has already copied each pair into
                // rows of its own table.
                list.Clear();
                list.Add(new KeyValuePair<short, string>(0, "No action"));
                list.Add(new KeyValuePair<short, string>(1, "Unblank All"));
                bindComboBox(list, unblank_cb);
            }
            catch (Exception ex)
            {
                Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }


        /// <summary>
        /// combo box selected value change
        /// on select of Export Specified Layers from layers combo box opens layer selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layers_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The layer dialog opens only when the selection changes to key 2; choosing the
                // same option again does not raise this event.
                int index = Convert.ToInt16(((DataRowView)layers_cb.SelectedItem)["key"].ToString());
                if (index == 2)
                {
                    LayerSelection layer = new LayerSelection(stpSettings.layers);
                    // On OK, the entries are copied one by one into the existing array, so any
                    // other holder of stpSettings.layers sees them. Cancelling the layer dialog
                    // leaves the array unchanged.
                    if (layer.ShowDialog() == DialogResult.OK)
                        for (int i = 0; i < 256; i++)
                            stpSettings.layers[i] = layer.layerList[i];
                }
            }
            catch (Exception ex)
            {
                Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions all controls while layout is suspended. Only layers_cb and the two
        /// buttons get event handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(settings));
            this.BSBpanel = new Panel();
            this.GALRINOLogo = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.layers_cb = new ComboBox();
            this.unblank_cb = new ComboBox();
            this.cancelB = new Button();
            this.okB = new Button();
            this.chkExportBody = new CheckBox();
            this.chkExportCurves = new CheckBox();
            this.BSBpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.BackColor = Color.FromArgb(35, 126, 215);
            this.BSBpanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.BSBpanel.Controls.Add(this.GALRINOLogo);
            this.BSBpanel.Dock = DockStyle.Top;
            this.BSBpanel.Location = new Point(0, 0);
            this.BSBpanel.Margin = new Padding(9, 9, 9, 9);
            this.BSBpanel.Name = "BSBpanel";
            this.BSBpanel.Size = new Size(542, 106);
            this.BSBpanel.TabIndex = 22;
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.BackgroundImage = GARRORIA.Properties.Resources.BlyLogo;
            this.GALRINOLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.GALRINOLogo.Enabled = false;
            this.GALRINOLogo.FlatStyle = FlatStyle.Flat;
            this.GALRINOLogo.ForeColor = Color.FromArgb(35, 126, 215);
            this.GALRINOLogo.Location = new Point(24, 19);
            this.GALRINOLogo.Margin = new Padding(6, 5, 6, 5);
            this.GALRINOLogo.Name = "GALRINOLogo";
            this.GALRINOLogo.Size = new Size(206, 75);
            this.GALRINOLogo.TabIndex = 11;
            this.GALRINOLogo.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(18, 156);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(173, 25);
            this.label1.TabIndex = 23;
            this.label1.Text = "Layer Options :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(18, 223);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(200, 25);
            this.label2.TabIndex = 24;
            this.label2.Text = "Unblank Options :";
            // 
            // layers_cb
            // 
            this.layers_cb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.layers_cb.FormattingEnabled = true;
            this.layers_cb.Location = new Point(254, 145);
            this.layers_cb.Margin = new Padding(4, 5, 4, 5);
            this.layers_cb.Name = "layers_cb";
            this.layers_cb.Size = new Size(253, 33);
            this.layers_cb.TabIndex = 25;
            this.layers_cb.SelectedIndexChanged += new EventHandler(this.layers_cb_SelectedIndexChanged);
            // 
            // unblank_cb
            // 
            this.unblank_cb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.unblank_cb.FormattingEnabled = true;
            this.unblank_cb.Location = new Point(254, 218);
            this.unblank_cb.Margin = new Padding(4, 5, 4, 5);
            this.unblank_cb.Name = "unblank_cb";
            this.unblank_cb.Size = new Size(253, 33);
            this.unblank_cb.TabIndex = 26;
            // 
            // cancelB
            // 
            this.cancelB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelB.Location = new Point(358, 369);
            this.cancelB.Margin = new Padding(6, 6, 6, 6);
            this.cancelB.Name = "cancelB";
            this.cancelB.Size = new Size(150, 66);
            this.cancelB.TabIndex = 27;
            this.cancelB.Text = "Cancel";
            this.cancelB.UseVisualStyleBackColor = true;
            this.cancelB.Click += new EventHandler(this.cancelB_Click);
            // 
            // okB
            // 
            this.okB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okB.Location = new Point(24, 369);
            this.okB.Margin = new Padding(6, 6, 6, 6);
            this.okB.Name = "okB";
            this.okB.Size = new Size(150, 66);
            this.okB.TabIndex = 28;
            this.okB.Text = "Ok";
            this.okB.UseVisualStyleBackColor = true;
            this.okB.Click += new EventHandler(this.okB_Click);
            // 
            // chkExportBody
            // 
            this.chkExportBody.AutoSize = true;
            this.chkExportBody.Checked = true;
            this.chkExportBody.CheckState = CheckState.Checked;
            this.chkExportBody.Font = new Font("Microsoft Sans Serif", 7.875f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkExportBody.Location = new Point(24, 290);
            this.chkExportBody.Name = "chkExportBody";
            this.chkExportBody.Size = new Size(172, 29);
            this.chkExportBody.TabIndex = 29;
            this.chkExportBody.Text = "Export Body";
            this.chkExportBody.UseVisualStyleBackColor = true;
            // 
            // chkExportCurves
            // 
            this.chkExportCurves.AutoSize = true;
            this.chkExportCurves.Checked = true;
            this.chkExportCurves.CheckState = CheckState.Checked;
            this.chkExportCurves.Font = new Font("Microsoft Sans Serif", 7.875f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkExportCurves.Location = new Point(254, 291);
            this.chkExportCurves.Name = "chkExportCurves";
            this.chkExportCurves.Size = new Size(181, 29);
            this.chkExportCurves.TabIndex = 30;
            this.chkExportCurves.Text = "Export Curve";
            this.chkExportCurves.UseVisualStyleBackColor = true;
            // 
            // settings
            // 
            this.AutoScaleDimensions = new SizeF(12f, 25f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(542, 455);
            this.Controls.Add(this.chkExportCurves);
            this.Controls.Add(this.chkExportBody);
            this.Controls.Add(this.cancelB);
            this.Controls.Add(this.okB);
            this.Controls.Add(this.unblank_cb);
            this.Controls.Add(this.layers_cb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BSBpanel);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "settings";
            this.Text = "Settings";
            this.BSBpanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
