/*
 * Translates the texts of a Windows Forms form: control texts, DataGridView column headers,
 * ComboBox items and tooltips. It uses a DataSet read from blycomponent.xml in the executable's
 * folder, whose first table holds one row per English phrase in "enText", one column per language,
 * and flag columns prefixed "autoT". TraduciTesti collects all controls recursively. On a few
 * named machines it appends every unseen phrase as a new English row and saves the file, then
 * rewrites each text through translateText. translateText reads currentLanguage, the column the
 * form shows now, and setToLanguage, the target column, which holds a language only while
 * TraduciTesti runs. WriteXML and getTransText edit and query the same table directly.
 */
using DalreTix.classes.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GARTERIA.classes.language
{

    class LanguageUtility
    {

        /// <summary>
        /// Stays null until the XML file exists when the constructor or a later loadDataTable call
        /// reads it. Every method uses its first table.
        /// </summary>
        public DataSet dt;
        /// <summary>
        /// Recomputed on each access from WritingPath, the directory of the running executable.
        /// </summary>
        public string xmlFile => Path.Combine(WritingPath, "blycomponent.xml");
        /// <summary>
        /// Name of the column whose texts the form currently shows. translateText uses it to
        /// recognise texts that are already translated.
        /// </summary>
        public string currentLanguage = "enText";
        /// <summary>
        /// The target column while TraduciTesti runs, and empty at all other times.
        /// </summary>
        public string setToLanguage = string.Empty;
        string WritingPath = Path.GetDirectoryName(Application.ExecutablePath);

        public LanguageUtility()
        {
       
            loadDataTable();
        }

        public void loadDataTable()
        {
            // When the file is missing, dt keeps its previous value.
            if (File.Exists(this.xmlFile))
            {
                this.dt = MileLin.Utility2.Deserialize<DataSet>(File.ReadAllText(this.xmlFile));
            }
        }

        internal void TraduciTesti(Form F, string Language, List<ToolTip> ToolTipList)
        {
            try
            {
                // English is the source text of the forms, so there is nothing to translate while
                // the form still shows English.
                if ((Language == null) || (Language == "enText" && this.currentLanguage == "enText")) { return; }

                // GetAllControls adds the form itself first, so SetAllText translates the form
                // caption like any other control text.
                List<Control> AllControls = new List<Control>();

                this.GetAllControls(F, AllControls);

                string machineName = Environment.MachineName;
                // Only on these machine names are new phrases harvested into the table and written
                // back to the XML file. Elsewhere the table is only read.
                if ((machineName.Equals("MELNOTOR_6")) || (machineName.Equals("MELNOTOR_72")) || (machineName.Equals("MELNOTOR_8")))
                {
                    Dictionary<string, object> queryParam = new Dictionary<string, object>();
                    List<string> ControlsTextsList = new List<string>();

                    ControlsTextsList.Add(F.Text);

                    foreach (Control c in AllControls)
                    {
                        this.GetAllText(c, ControlsTextsList);
                    }

                    this.GetAllToolTips(F, AllControls, ControlsTextsList, ToolTipList);

                    // Starts true. VerifyPhrase sets it to false as soon as it appends a row, so
                    // the file is saved only when the table grew.
                    bool isNotSame = true;
                    foreach (string s in ControlsTextsList)
                    {
                        this.VerifyPhrase(s, ref isNotSame);

                    }

                    if (!isNotSame)
                    {
                        string serializedXml = MileLin.Utility2.Serialize(this.dt);
                        File.WriteAllText(this.xmlFile, serializedXml);
                    }
                }

                if (Language != null)
                    this.setToLanguage = Language;
                else
                    this.setToLanguage = "enText";

                // Layout is suspended while the texts change, and ResumeLayout(true) then lays the
                // form out once.
                F.SuspendLayout();

                foreach (Control c in AllControls)
                {
                    this.SetAllText(c, this.dt.Tables[0]);
                }

                SetAllToolTips(F, AllControls, this.dt.Tables[0], ToolTipList);

                F.ResumeLayout(true);

                F.Update();



           
                // currentLanguage changes only after every text is rewritten. Throughout the pass,
                // the reverse lookup in translateText therefore matches the language the form
                // showed before this call.
                this.currentLanguage = this.setToLanguage;

                this.setToLanguage = string.Empty;
            }
            catch (Exception e)
            {
                // Any exception from the steps above is passed, with its message and stack trace,
                // to MileLin.Macro.g_f_f instead of reaching the caller.
                MileLin.Macro.g_f_f("ERRORE\r\n"+e.Message+"\r\n"+e.StackTrace);
            }
        }

        /// <summary>
        /// Walks depth-first with each parent before its children, so the list starts with the
        /// control passed in.
        /// </summary>
        void GetAllControls(Control control, List<Control> AllControls)
        {
            AllControls.Add(control);
            if (control.HasChildren)
            {
                foreach (Control subC in control.Controls)
                {
                    GetAllControls(subC, AllControls);
                }
            }
        }

        public void GetAllToolTips(Form F, List<Control> AllControls, List<string> queryParam, List<ToolTip> ToolTipList)
        {

            // Without a given list, the ToolTips come from the form's private "components" field,
            // read by reflection; a null container leaves nothing to collect. Reassigning
            // ToolTipList changes only the local parameter, not the caller's list.
            if (ToolTipList == null || ToolTipList.Count == 0)
            {
                var components = (System.ComponentModel.IContainer)F.GetType().GetField("components",
                  System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(F);

                if (components == null)
                {
                    return;
                }

                ToolTipList = components.Components.OfType<ToolTip>().ToList();
            }
                
            

            if ( ToolTipList != null && ToolTipList.Count > 0)
            {
                /*Loop About foreach ToolTip in Form*/
                foreach (ToolTip tt in ToolTipList)
                {
                    /*Loop About control in AllControls*/
                    foreach (Control c in AllControls)
                    {
                        string lastToolTip = tt.GetToolTip(c);
                        // Only non-blank tooltip texts are collected, each at most once.
                        if (lastToolTip != null && lastToolTip.Trim().Length > 0)
                        {
                            /*Add this each tootltip in controltexts List*/
                            if (!queryParam.Contains(lastToolTip))
                                queryParam.Add(lastToolTip);
                        }
                    }
                }

            }
        }

        public void SetAllToolTips(Form F, List<Control> AllControls, DataTable refTable, List<ToolTip> ToolTipList)
        {
            // Finds the ToolTips the same way GetAllToolTips does when no list is given.
            if (ToolTipList == null || ToolTipList.Count == 0)
            {
                var components = (System.ComponentModel.IContainer)F.GetType().GetField("components",
                  System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(F);

                if (components == null)
                    return;

                ToolTipList = components.Components.OfType<ToolTip>().ToList();
            }
               

            if (ToolTipList.Count > 0)
            {
                string actualToolTip;
                string textToolTip;

                /*Loop About foreach ToolTip in Form*/
                foreach (ToolTip tt in ToolTipList)
                {
                    /*Loop About control in AllControls*/
                    foreach (Control c in AllControls)
                    {

                        actualToolTip = tt.GetToolTip(c);
                        textToolTip = string.Empty;
                        if (actualToolTip != null && actualToolTip.Trim().Length > 0)
                        {
                           this.translateText(refTable, actualToolTip, ref textToolTip);
                            // A tooltip is replaced only with a non-blank text.
                            if (textToolTip != null && textToolTip.Trim().Length > 0)
                            {
                                tt.SetToolTip(c, textToolTip);
                            }
                        }
                    }
                }
            }
        }
        
        public void GetAllText(Control control, List<string> queryParam)
        {

            // Grid headers and combo items are added untrimmed. Other controls contribute their
            // trimmed text when it is not empty. Each text is added at most once.
            if (control is DataGridView)
            {
                foreach (DataGridViewColumn c in (control as DataGridView).Columns)
                {
                    if (!queryParam.Contains(c.HeaderText.ToString()))
                        queryParam.Add(c.HeaderText.ToString());
                }
            } else if (control is ComboBox) {
                // A foreach over string casts every item, so each ComboBox item must be a string
                // here.
                foreach (string s in (control as ComboBox).Items)
                {
                    if (!queryParam.Contains(s.ToString()))
                        queryParam.Add(s.ToString());
                }
            }
            else
            {
                string controlText = control.Text.ToString().Trim();
                if (controlText.Length > 0 && !queryParam.Contains(controlText))
                    queryParam.Add(controlText);
            }
        }

        internal DataTable GetTable(string lang)
        {
            // Builds a two-column copy holding English and the given language. ToString turns
            // DBNull cells into "", and a lang that is not a column of the table throws.
            DataTable dt = new DataTable();
            dt.Columns.Add("enText");
            dt.Columns.Add(lang);

            foreach (DataRow row in this.dt.Tables[0].Rows)
            {
                dt.Rows.Add(new object[] { row["enText"].ToString(), row[lang].ToString() });
            }

            return dt;
        }

        /// <summary>
        /// This first looks for an exact English match in the target language. Failing that, it
        /// maps text shown in the current language to the target language, or back to English when
        /// the target entry is blank. Failing both, it returns the
        /// input unchanged. With a row "Open"/"Apri", "Open" becomes "Apri" in the Italian column,
        /// and "Apri" shown in Italian with a blank target entry becomes "Open".
        /// </summary>
        public void translateText (DataTable refTable, string textToTranslate, ref string outString)
        {
            //Check in Text
            IEnumerable<string> query1 = refTable.AsEnumerable()
                                             .Where(r => r.Field<string>("enText") == textToTranslate)
                                             .Select(r => r.Field<string>(this.setToLanguage));

            // When several rows share the English text, the first row in table order decides.
            if (query1.Count() > 0 && query1.First() != null && query1.First().Trim() != "")
            {
                outString = query1.First();
                return;
            }
            else
            {
                //Check in enText or in CurrentLanguage with textToTranslate
                query1 = refTable.AsEnumerable()
                                   .Where(r => r.Field<string>(this.currentLanguage) == textToTranslate || r.Field<string>("enText") == textToTranslate)
                                   .Select(r => string.IsNullOrWhiteSpace(r.Field<string>(this.setToLanguage)) ? r.Field<string>("enText") : r.Field<string>(this.setToLanguage));

                // This second pass matches either the current or the English column, so a form
                // already showing "itText" still finds its rows when switching to "deText". A
                // blank target cell yields the English text instead.
                if (query1.Count() > 0 && query1.First() != null && query1.First().Trim() != "")
                {
                    outString = query1.First();
                    return;
                }
                else
                {
                    // The input comes back unchanged, so callers never receive an empty
                    // replacement for a text that has no row.
                    outString = textToTranslate;
                    return;
                }
                
            }
        }
        
        public void SetAllText(Control control, DataTable refTable)
        {
            string textTranslate = string.Empty;
            // Each column header is overwritten with the result, which is the header itself when
            // no row matches.
            if (control is DataGridView)
            {
                foreach (DataGridViewColumn c in (control as DataGridView).Columns)
                {
                    this.translateText(refTable, c.HeaderText, ref textTranslate);
                    c.HeaderText = textTranslate;
                    control.Update();
                    control.Refresh();
                }
            } else if (control is ComboBox) {
                // Items are replaced by index with the translated string, so after this loop every
                // item is a string.
                for (int i = 0; i < (control as ComboBox).Items.Count; i ++)
                {
                    textTranslate = string.Empty;
                    string item = (control as ComboBox).Items[i].ToString();
                    this.translateText(refTable, item, ref textTranslate);
                    (control as ComboBox).Items[i] = textTranslate;
                    control.Update();
                    control.Refresh();
                }
            }
            else
            {
                // Blank texts are skipped. The untrimmed text is looked up, so it matches a row
                // only when enText holds it exactly, spaces included.
                if (control.Text.ToString().Trim().Length > 0)
                {
                    textTranslate = string.Empty;
                    string text = control.Text.ToString();
                    this.translateText(refTable, text, ref textTranslate);

                    control.Text = textTranslate;
                    control.Update();
                    control.Refresh();

                }
            }
        }

        internal void WriteXML(DataTable dataSource, string lang)
        {
            
            // Each dataSource row is read as English text in column 0 and translation in column 1,
            // the layout GetTable builds. Only the first table row with the same English text is
            // updated, and the inner search stops there.
            foreach (DataRow row in dataSource.Rows)
            {
                foreach(DataRow row1 in this.dt.Tables[0].Rows)
                {
                    if (row1["enText"].ToString() == row[0].ToString())
                    {
                        // An unchanged translation is left alone, so its autoT flag keeps whatever
                        // value it had.
                        if (row1[lang].ToString() == row[1].ToString())
                            break;

                        // The flag column is "autoT" plus the language column name; for "itText"
                        // that is "autoTitText". It is set to false whenever a translation is
                        // written here.
                        row1["autoT"+lang] = false;
                        row1[lang] = row[1].ToString();
                        break;
                    }
                }
            }

            // Commits the edits as the rows' current values before the whole DataSet is serialized
            // over the XML file.
            this.dt.AcceptChanges();

            string serializedXml = MileLin.Utility2.Serialize(this.dt);
            File.WriteAllText(this.xmlFile, serializedXml);

        }

        public string getTransText(string textToTranslate, string LanguageFrom, string LanguageTo)
        {
            // A null source name, or one of 3 characters or fewer, returns the input unchanged.
            // Column names such as "enText" have 6.
            if (LanguageFrom != null && LanguageFrom.Length > 3)
            {
                // Any exception, such as an unknown column name, is swallowed, and the input text
                // is returned.
                try
                {
                    IEnumerable<string> query1 = this.dt.Tables[0].AsEnumerable()
                                     .Where(r => r.Field<string>(LanguageFrom) == textToTranslate)
                                     .Select(r => r.Field<string>(LanguageTo));

                    // Only the first matching row counts. A blank translation also falls back to
                    // the input.
                    if (query1.Count() > 0 && query1.First() != null && query1.First().Trim() != "")
                        return query1.First().ToString();
                }
                catch (Exception)
                {
                    
                }
            }

            return textToTranslate;
        }

        public void VerifyPhrase(string phrase, ref bool isSame)
        {
            if (!string.IsNullOrEmpty(phrase))
            {
                // Counts the rows with exactly this English text. Any count above zero leaves the
                // table unchanged.
                var searchIfEnTextExists = (from r in this.dt.Tables[0].AsEnumerable()
                                            where r.Field<string>("enText") == phrase
                                            select r.Field<string>("enText")).Count();

                if (searchIfEnTextExists == 0)
                {
                    // The new row gets enText and the eight autoT flags set to false. Its language
                    // columns keep the table's defaults until a translation is written.
                    var newRow = this.dt.Tables[0].NewRow();
                    newRow["enText"] = phrase;
                    newRow["autoTenText"] = false;
                    newRow["autoTitText"] = false;
                    newRow["autoTdeText"] = false;
                    newRow["autoTesText"] = false;
                    newRow["autoTkoText"] = false;
                    newRow["autoTptText"] = false;
                    newRow["autoTzhText"] = false;
                    newRow["autoTjaText"] = false;
                    this.dt.Tables[0].Rows.Add(newRow);
                    // The flag is only ever cleared here, never set back to true, so one new
                    // phrase is enough for TraduciTesti to save.
                    isSame = false;
                }
            }
        }
    }
}
