/*
 * Gathers small static helpers for the Windows Forms screens and for native memory. The UI helpers
 * build buttons, labels with offset text boxes, check boxes, radio buttons, combo boxes and grid
 * columns, and return most of them to the caller to place; AddBB is the exception and adds its
 * controls to the panel itself. Other helpers prompt for a file name or a number, parse input,
 * walk tree nodes, and write text or images for iTextSharp PDFs. The unsafe helpers read slots out
 * of native arrays and run release-then-optionally-delete teardown. Allocation helpers share
 * per-element sizes and count limits, and the same limits are returned by MaxSize.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using MileLin;
using MELNOTOR3DSPilibC;
using System.Xml.Serialization;
using GalriNo;
using iTextSharp.text.pdf;
using MileLinGL;
using iTextSharp.text;
using MELNOTOR3DSPilibGL;
using MileLinCalbeno;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Color = System.Drawing.Color;
using Form = System.Windows.Forms.Form;
using SolveLin;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using geometri;
using Matrix = geometri.Matrix;
using Path = System.IO.Path;

using static AlsaRel.GLProForm;

using static EnumOP;
using static LunghezzaLettereTempi;
using static AlsaRel.ConfigurazioniPridaRoCGL.Strategie;
using MELNOTOR3DSPilibCGL;
using AlsaRel;

using static MileLinGL.ClassData;
using Win32Helper;
using static Win32Helper.DisplayHelper;
using System.Linq.Expressions;
#pragma warning disable IDE1006 // Stili di denominazione
#pragma warning disable CS0114
#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable CS0649
#pragma warning disable CS0169

internal unsafe partial class Module1
{
    internal static string GetNewPrtFilename(string StartPath)
    {
        // Disposing the dialog after use frees its window handle whether the user confirms or
        // cancels.
        using (SaveFileDialog dlg = new SaveFileDialog())
        {
            dlg.DefaultExt = ".prt";
            // StartPath fills the initial file name box, so the user can accept it as it is.
            dlg.FileName = StartPath;
            dlg.Title = "Save NX File";
            dlg.Filter = "NX File|*.prt";
            int nValue = 0;
            dlg.FilterIndex = nValue;

            // A cancelled or closed dialog gives null, so callers must check before using the
            // result.
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            string FN = dlg.FileName;

            return FN;
        } // dlg
    }


    /// <summary>
    /// Builds a flat dark-blue button with white text and no padding or margin, wires the click
    /// handler, and returns it without adding it to any container.
    /// </summary>
    internal static Button AddButtonToFLow(string S, int W, int H, EventHandler EH)
    {
        #region FinestraLaterale
        Button Bou = new Button();
        Bou.FlatStyle = FlatStyle.Flat;
        Bou.BackColor = Color.FromArgb(15, 57, 97);
        Bou.ForeColor = Color.White;
        Bou.Padding = new Padding(0, 0, 0, 0);
        Bou.Margin = new Padding(0, 0, 0, 0);
        Bou.Click += EH;
        Bou.Text = S;
        Bou.Size = new Size(W, H);
        return Bou;
        #endregion
    }

    /// <summary>
    /// Adds a label and a text box to panel3 as a pair. The label's right edge sits 5 pixels left
    /// of DX, and the text box starts at DX, 3 pixels higher than the label so the two line up
    /// visually.
    /// </summary>
    internal static void AddBB(Panel panel3, string LText, Color color, int DX, int DY, KeyPressEventHandler delegatett, EventHandler LeaveE)
    {
        Label label = new Label();
        label.Text = LText;
        label.AutoSize = true;
        panel3.Controls.Add(label);
        // The label's width is read after the label has been added and given its text, and the
        // label is then placed so it ends 5 pixels before the text box.
        Point point = new Point(DX - label.Width - 5, DY);
        label.Location = point;
        label.ForeColor = color;

        TextBox tBOff = new TextBox();
        tBOff.Text = "0";
        tBOff.Width = 60;
        // The text box name is the label text with "Offset " and ":" removed, so "Offset X:" gives
        // a box named "X", and callers can look it up by axis.
        tBOff.Name = LText.Replace("Offset ", "").Replace(":", "");
        Point pointOff = new Point(DX, DY - 3);
        tBOff.Location = pointOff;
        // Key presses and focus loss go to the caller's handlers, which presumably validate or
        // apply the typed value.
        tBOff.KeyPress += delegatett;
        tBOff.Leave += LeaveE;
        tBOff.AutoCompleteMode = AutoCompleteMode.None;
        panel3.Controls.Add(tBOff);
    }


    /// <summary>
    /// Builds a button-style check box whose background layout and flat style are copied from
    /// MF.MachineForm.SaveB, so it looks like that button. The box is returned unplaced, with its
    /// initial state set before the handler is attached.
    /// </summary>
    internal static CheckBox PrepareCheckBox(AlsaRel.PridaRoC MF, bool value,
                                             EventHandler EH)
    {
        CheckBox HolesGuideLinesCB = new CheckBox();
        HolesGuideLinesCB.AutoSize = false;
        HolesGuideLinesCB.Appearance = System.Windows.Forms.Appearance.Button;
        HolesGuideLinesCB.BackColor = MileLin.SymeNixL2.BlyColor;
        HolesGuideLinesCB.Margin = new Padding(0, 0, 0, 0);
        HolesGuideLinesCB.BackgroundImageLayout = MF.MachineForm.SaveB.BackgroundImageLayout;
        HolesGuideLinesCB.FlatAppearance.BorderSize = 0;
        HolesGuideLinesCB.FlatStyle = MF.MachineForm.SaveB.FlatStyle;
        // Checked is set before CheckedChanged is hooked, so this initial value does not fire EH.
        HolesGuideLinesCB.Checked = value;
        HolesGuideLinesCB.CheckedChanged += EH;
        return HolesGuideLinesCB;
    }

    /// <summary>
    /// Builds a button-style radio button styled like MF.MachineForm.SaveB, and sends every click
    /// to MF.ChangeGLMode.
    /// </summary>
    internal static RadioButton PrepareRadio(AlsaRel.PridaRoC MF)
    {
        RadioButton holesPositionsRadio = new RadioButton();
        holesPositionsRadio.Appearance = System.Windows.Forms.Appearance.Button;
        holesPositionsRadio.AutoSize = false;
        holesPositionsRadio.BackColor = MileLin.SymeNixL2.BlyColor;
        holesPositionsRadio.Margin = new Padding(0, 0, 0, 0);
        holesPositionsRadio.BackgroundImageLayout = MF.MachineForm.SaveB.BackgroundImageLayout;
        holesPositionsRadio.FlatAppearance.BorderSize = 0;
        holesPositionsRadio.FlatStyle = MF.MachineForm.SaveB.FlatStyle;
        holesPositionsRadio.Click += MF.ChangeGLMode;
        return holesPositionsRadio;
    }

    /// <summary>
    /// Marks the wheel event handled so the combo box does not step its selection while the user
    /// scrolls the mouse over it.
    /// </summary>
    internal static void comboBox1_MouseWheel(object sender, MouseEventArgs e)
    {
        ((HandledMouseEventArgs)e).Handled = true; // this does the trick
    }
    /// <summary>
    /// Builds a 70-pixel, fixed-list combo box from stringhe and selects index. The index must be
    /// -1 or fall inside stringhe, or setting SelectedIndex throws.
    /// </summary>
    internal static ComboBox AddCombo(string[] stringhe, int index)
    {
        ComboBox combobox1 = new ComboBox();
        // The wheel handler stops scrolling over the box from changing the chosen item.
        combobox1.MouseWheel += new MouseEventHandler(comboBox1_MouseWheel);
        combobox1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        combobox1.AutoSize = false;
        combobox1.Anchor = System.Windows.Forms.AnchorStyles.None;
        combobox1.Width = 70;
        {
            for (int count = 0; count < stringhe.Length; count++)
            {
                string S = stringhe[count];
                combobox1.Items.Add(S);
            }
        }
        // DropDownList lets the user pick only the listed items, not type free text.
        combobox1.DropDownStyle = ComboBoxStyle.DropDownList;
        combobox1.SelectedIndex = index;
        return combobox1;
    }

    /// <summary>
    /// Reads the first 8 bytes at a as the start of an array of pezzi pointers and returns the
    /// address of the slot at subscript. With subscript 2 that is 16 bytes past the array start,
    /// and no bounds check is made. The other *At helpers in this file work the same way for their
    /// element types.
    /// </summary>
    internal static unsafe pezzi** PezziAt(xf* a, int subscript)
    {
        return *(pezzi***)a + subscript;
    }

    /// <summary>
    /// Same as PezziAt, but the index is read through the subscript pointer. The other *AtRef
    /// helpers follow this pattern.
    /// </summary>
    internal static unsafe pezzi** PezziAtRef(xf* a, int* subscript)
    {
        return *(pezzi***)a + *subscript;
    }

    internal static unsafe TorretteExport** TorretteExportAt(xg* a, int subscript)
    {
        return *(TorretteExport***)a + subscript;
    }

    internal static unsafe ToSub** ToSubAt(xh* a, int subscript)
    {
        return *(ToSub***)a + subscript;
    }

    internal static unsafe MileLinGL.BreilLibrary** BreilLibraryAt(xi* a, int subscript)
    {
        return *(MileLinGL.BreilLibrary***)a + subscript;
    }

    /// <summary>
    /// Runs gan on the object, then frees its memory only when bit 0 of A_0 is set. With A_0 = 1
    /// the object is released and deleted; with A_0 = 0 it is only released. It returns a in both
    /// cases.
    /// </summary>
    internal static unsafe void* DestroyPezzi(pezzi* a, uint A_0)
    {
        gan(a);
        if ((A_0 & 1u) != 0) delete(a, 48ul);
        return a;
    }

    /// <summary>
    /// Releases the ToSub through ReleaseToSub and deletes it only when bit 0 of A_0 is set,
    /// passing delete a fixed byte count.
    /// </summary>
    internal static unsafe void* DestroyToSub(ToSub* a, uint A_0)
    {
        ReleaseToSub(a);
        if ((A_0 & 1u) != 0) delete(a, 144ul);

        return (void*)a;
    }

    /// <summary>
    /// Returns a unchanged and copies nothing from A_0.
    /// </summary>
    internal static unsafe std.ik* Assign(std.ik* a, std.ik* A_0)
    {
        return a;
    }

    /// <summary>
    /// Placement form: nothing is allocated, and the given _Where address is returned as the place
    /// to build the object. Every PlacementNew overload below does the same for its own tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, br.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Builds an upper-case code from the parent folder name and the file name without its
    /// extension. For example, "C:\lib\part.prt" gives "LIB:PART".
    /// </summary>
    internal static string CodiceFromID(string ID)
    {
        return (Path.GetFileName(Path.GetDirectoryName(ID)) + ":" + Path.GetFileNameWithoutExtension(ID)).ToUpper();
    }

    internal static unsafe string PathEsclusi()
    {
        // Joins a directory string read from native memory with "ExcludedComponents.txt" and turns
        // any forward slashes into backslashes, so the result is a Windows-style path.
        return Path.Combine(new string(hlf(hlt(*(long*)__imp_GL))), "ExcludedComponents.txt").Replace("/", "\\");
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ab.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Rounds a float up to the next whole value through the native ceilf.
    /// </summary>
    internal static float ceil(float _Xx)
    {
        return ceilf(_Xx);
    }

    /// <summary>
    /// Passes the time value pointer through to _localtime64 and returns its broken-down time
    /// structure.
    /// </summary>
    internal static unsafe tm* LocalTimeFromTime64(long* _Time)
    {
        return _localtime64(_Time);
    }

    internal static unsafe long GetTime64(long* _Time)
    {
        // Returns the current time from _time64, which also writes it to _Time when that pointer
        // is set.
        return _time64(_Time);
    }

    internal static void DetectMachine()
    {
        // Sets the static flag only when the COMPUTERNAME environment variable equals one fixed
        // host name exactly; an unset variable leaves it false.
        melnotor7machine = Environment.GetEnvironmentVariable("COMPUTERNAME") == "cadhost.example";
    }

    internal static void SetTooltipAlberoFacce(TreeNode T)
    {
    }

    /// <summary>
    /// Asks for a plus-material value until the user enters a number or cancels. Cancel returns -1.
    /// A bad entry shows a warning, and a new dialog then opens again with startval, not with the
    /// rejected text.
    /// </summary>
    internal static double GetOvermetal(MileLin.RenderC R, double startval)
    {
        while (true)
        {
            MileLin.VelsaNo.Input.InputString input = new MileLin.VelsaNo.Input.InputString(R);
            ((Form)input).Text = "Input Plus Material Value";
            input.label1.Text = "Plus Material";
            // Concatenating with an empty string turns startval into text in the current culture's
            // format.
            input.textBox1.Text = startval + "";
            if (((Form)input).ShowDialog(R.F) == DialogResult.Cancel) return -1;
            try
            {
                // Commas are turned into dots before parsing, so "0,5" and "0.5" are read the same
                // way.
                return Convert.ToDouble(input.textBox1.Text.Replace(",", "."));
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Value: " + input.textBox1.Text.Replace(",", "."), "Warning");
            }
        }
    }

    /// <summary>
    /// Takes an object so it can serve as a thread or callback entry point. It runs
    /// form.UpdateProgress on the form's UI thread.
    /// </summary>
    internal static void UpdateProgressSafe(object gg)
    {
        AlsaRel.GLProForm form = (AlsaRel.GLProForm)gg;
        if (form.InvokeRequired)
        {
            SetUpdateProgressD d = new SetUpdateProgressD(form.UpdateProgress);
            // Invoke blocks until the UI thread has run UpdateProgress, so this call returns only
            // after the progress display has been updated.
            form.Invoke(d);
        }
        else
        {
            form.UpdateProgress();
        }
    }

    /// <summary>
    /// Returns true when Parent is Children itself or any ancestor of it, found by walking up
    /// through Parent links. A null Children gives false.
    /// </summary>
    internal static bool Figliodi(TreeNode Parent, TreeNode Children)
    {
        while (Children != null)
        {
            if (Children == Parent) return true;
            Children = Children.Parent;
        }
        return false;
    }

    /// <summary>
    /// Runs ico on the object and deletes it only when bit 0 of A_0 is set, then returns a.
    /// </summary>
    internal static unsafe void* DestroyAlberoEsploso(GalriNo.AlberoEsplosiC* a, uint A_0)
    {
        ico(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 136ul);
        }
        return (void*)a;
    }

    /// <summary>
    /// Returns the child of T whose text equals fgdw.Tipo, creating that child if none exists. A
    /// null Tipo puts the item directly under T. Only the first matching child is used.
    /// </summary>
    internal static TreeNode FindCreateGroupNode(TreeNode T, AlsaRel.Face_Group_DataW fgdw)
    {
        if (fgdw.Tipo == null) return T;
        foreach (TreeNode node in T.Nodes)
        {
            if (node.Text == fgdw.Tipo) return node;
        }
        return T.Nodes.Add(fgdw.Tipo);
    }

    /// <summary>
    /// Runs icg on the ToolData and deletes it only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyToolData(MileLinGL.ToolData* a, uint A_0)
    {
        icg(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 592ul);
        }
        return (void*)a;
    }

    internal static unsafe GalriNo.RotateCompo** RotateCompoAtRef(yi* a, int* subscript)
    {
        return *(GalriNo.RotateCompo***)a + *subscript;
    }

    internal static unsafe SolveLin.AnalisiForiM** AnalisiForiMAtRef(HoleAnalysisListNative* a, int* subscript)
    {
        return *(SolveLin.AnalisiForiM***)a + *subscript;
    }

    internal static unsafe MacchinaEParametri** MacchinaAt(yk* a, int subscript)
    {
        return *(MacchinaEParametri***)a + subscript;
    }

    internal static unsafe double** DoubleAt(yl* a, int subscript)
    {
        return *(double***)a + subscript;
    }

    internal static unsafe MileLinGL.BlyCamPoint** BlyCamPointAtRef(FacePointerNative* a, int* subscript)
    {
        return *(MileLinGL.BlyCamPoint***)a + *subscript;
    }

    internal static unsafe MileLinGL.FinishPointsBuilder** FinishPointsBuilderAt(ym* a, int subscript)
    {
        return *(MileLinGL.FinishPointsBuilder***)a + subscript;
    }

    internal static unsafe MileLinGL.Zone** ZoneAt(yn* a, int subscript)
    {
        return *(MileLinGL.Zone***)a + subscript;
    }

    internal static unsafe MaterialPro** MaterialProAt(yo* a, int subscript)
    {
        return *(MaterialPro***)a + subscript;
    }

    internal static unsafe MileLinGL.ToolData** ToolDataAt(yp* a, int subscript)
    {
        return *(MileLinGL.ToolData***)a + subscript;
    }

    internal static unsafe MileLinGL.PiecePosition** PiecePositionAt(NativeFaceHandle* a, int subscript)
    {
        return *(MileLinGL.PiecePosition***)a + subscript;
    }

    /// <summary>
    /// True when the first 8 bytes at a are not zero, meaning the stored pointer is set.
    /// </summary>
    internal static unsafe bool IsNotNull(std.Block16L* a)
    {
        return *(long*)a != 0L;
    }

    internal static unsafe GalriNo.BlyDisplayO** BlyDisplayAtRef(nr* a, int* subscript)
    {
        return *(GalriNo.BlyDisplayO***)a + *subscript;
    }

    internal static unsafe GalriNo.NodoMELNOTOR** NodoMelnotorAt(yq* a, int subscript)
    {
        return *(GalriNo.NodoMELNOTOR***)a + subscript;
    }

    internal static unsafe GalriNo.ModelloBlyR** ModelloBlyAt(la* a, int subscript)
    {
        return *(GalriNo.ModelloBlyR***)a + subscript;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ag.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Writes one line of 12-point Helvetica at (x, y) in PDF user space on the writer's direct
    /// content.
    /// </summary>
    internal static void WriteHelveticaText(PdfWriter writer, string text, int x, int y)
    {
        PdfContentByte cb = writer.DirectContent;
        BaseFont bf = FontFactory.GetFont("Helvetica").BaseFont;
        // SaveState and RestoreState wrap the text block, so the font and position set here do not
        // carry over to later drawing.
        cb.SaveState();
        cb.BeginText();
        cb.MoveText(x, y);
        cb.SetFontAndSize(bf, 12f);
        cb.ShowText(new PdfTextArray(text));
        cb.EndText();
        cb.RestoreState();
    }

    /// <summary>
    /// Converts the image to a byte array through ImageConverter, for example so it can be embedded
    /// in a PDF.
    /// </summary>
    internal static byte[] ImageToBytes(System.Drawing.Image img)
    {
        ImageConverter converter = new ImageConverter();
        return (byte[])converter.ConvertTo(img, typeof(byte[]));
    }

    internal static unsafe MileLinGL.DrillSublav** DrillSublavAtRef(pj* a, int* subscript)
    {
        return *(MileLinGL.DrillSublav***)a + *subscript;
    }

    internal static unsafe MileLinGL.GLProSol** GLProSolAtRef(mu* a, int* subscript)
    {
        return *(MileLinGL.GLProSol***)a + *subscript;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, al.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ba.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Copies the string into unmanaged memory as ANSI bytes and returns a pointer to it.
    /// </summary>
    internal static unsafe sbyte* getCharArrayText(string @string)
    {
        var stringPtr = Marshal.StringToHGlobalAnsi(@string);
        return (sbyte*)stringPtr.ToPointer();
    }

    /// <summary>
    /// Builds a text column that fills the spare grid width. It binds to a property named Name plus
    /// "C", so Name "Dia" binds to "DiaC".
    /// </summary>
    internal static DataGridViewColumn NewCol2(string Name, string Header)
    {
        DataGridViewColumn E;
        E = new DataGridViewTextBoxColumn();
        E.Name = Name;
        E.HeaderText = Header;
        E.DataPropertyName = Name + "C";
        E.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        return E;
    }

    /// <summary>
    /// Maps the hole face type to a short label. Any value not listed here yields a single space.
    /// </summary>
    internal static string decodeHoleFaceType(SolveLin.TIPOFACCIAFORO type)
    {
        var t = type;
        if (t == TIPOFACCIAFORO.UNKNOWN) return "UNKNOWN";
        if (t == TIPOFACCIAFORO.INT_CYLINDER) return "HOLE";
        if (t == TIPOFACCIAFORO.TAP_HOLE) return "TAP";
        if (t == TIPOFACCIAFORO.H7_HOLE) return "H7";
        if (t == TIPOFACCIAFORO.INTLEXTCONE) return "CONE";
        if (t == TIPOFACCIAFORO.LLEXT_CONE) return "END CONE";
        if (t == TIPOFACCIAFORO.TORUS) return "TORUS";
        return " ";
    }

    /// <summary>
    /// On the first call, shows S and resets the background to white. On later calls, a different
    /// text clears the selection, so mixed values across several items leave the box empty.
    /// </summary>
    internal static void CheckOrAssignText(string S, ComboBox T, bool first)
    {
        if (first)
        {
            T.Text = S;
            T.BackColor = Color.White;
        }
        else
        {
            if (T.Text != S)
            {
                T.SelectedIndex = -1;
            }
        }
    }

    /// <summary>
    /// Parses S with the current culture and returns -1 on any parse failure, so callers cannot
    /// tell a failure apart from a real -1.
    /// </summary>
    internal static double tryConvertToDouble(string S)
    {
        try
        {
            return Convert.ToDouble(S);
        }
        catch (Exception E)
        {
        }
        return -1;
    }
    internal static unsafe SolveLin.copp** CoppAtRef(zj* a, int* subscript)
    {
        return *(SolveLin.copp***)a + *subscript;
    }
    internal static unsafe SolveLin.HoleFacesRuleGroup** HoleFacesRuleGroupAt(zk* a, int subscript)
    {
        return *(SolveLin.HoleFacesRuleGroup***)a + subscript;
    }
    internal static unsafe SolveLin.HoleFacesRuleGroup** HoleFacesRuleGroupAtRef(zk* a, int* subscript)
    {
        return *(SolveLin.HoleFacesRuleGroup***)a + *subscript;
    }

    internal static unsafe SolveLin.Strategy** StrategyAtRef(zl* a, int* subscript)
    {
        return *(SolveLin.Strategy***)a + *subscript;
    }

    internal static unsafe SolveLin.ThreadDef** ThreadDefAtRef(zm* a, int* subscript)
    {
        return *(SolveLin.ThreadDef***)a + *subscript;
    }

    internal static unsafe SolveLin.DescrizioneFF** DescrizioneFFAtRef(zi* a, int* subscript)
    {
        return *(SolveLin.DescrizioneFF***)a + *subscript;
    }

    internal static unsafe SolveLin.HoleFacesRule** HoleFacesRuleAt(zh* a, int subscript)
    {
        return *(SolveLin.HoleFacesRule***)a + subscript;
    }
    internal static unsafe SolveLin.HoleFacesRule** HoleFacesRuleAtRef(zh* a, int* subscript)
    {
        return *(SolveLin.HoleFacesRule***)a + *subscript;
    }

    internal static unsafe SolveLin.WorkingPhase** WorkingPhaseAt(zn* a, int subscript)
    {
        return *(SolveLin.WorkingPhase***)a + subscript;
    }
    internal static unsafe SolveLin.WorkingPhase** WorkingPhaseAtRef(zn* a, int* subscript)
    {
        return *(SolveLin.WorkingPhase***)a + *subscript;
    }
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bk.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe MileLinGL.BreilM** BreilMAt(zv* a, int subscript)
    {
        return *(MileLinGL.BreilM***)a + subscript;
    }

    internal static unsafe MileLinGL.nuovoForo** NuovoForoAt(zw* a, int subscript)
    {
        return *(MileLinGL.nuovoForo***)a + subscript;
    }
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ae.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    /// <summary>
    /// Parses the text box into *d and marks the box white on success. On failure *d is left
    /// untouched, the box turns indian red, and false is returned.
    /// </summary>
    internal static unsafe bool GetNumber(TextBox textBox, double* d)
    {
        try
        {
            *d = Convert.ToDouble(textBox.Text);
            textBox.BackColor = Color.White;
            return true;
        }
        catch (Exception E)
        {
            textBox.BackColor = Color.IndianRed;
        }
        return false;
    }

    internal static unsafe datiCutter** DatiCutterAt(aae* a, int subscript)
    {
        return *(datiCutter***)a + subscript;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, av.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    /// <summary>
    /// Copies the native string into the text box; a null pointer shows an empty text.
    /// </summary>
    internal static unsafe void AssignTxt(TextBox T, StringBly* s)
    {
        string S;
        if (s == null) S = ""; else S = new string(hlf(s));
        T.Text = S;
    }

    internal static unsafe MileLinGL.ToolsProfile** ToolsProfileAt(aaf* a, int subscript)
    {
        return *(MileLinGL.ToolsProfile***)a + subscript;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, z.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe SolveLin.ElementoSequenza** ElementoSequenzaAtRef(ov* a, int* subscript)
    {
        return *(SolveLin.ElementoSequenza***)a + *subscript;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ca.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, at.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe MileLinCalbeno.PositionTrack** PositionTrackAtRef(aan* a, int* subscript)
    {
        return *(MileLinCalbeno.PositionTrack***)a + *subscript;
    }

    /// <summary>
    /// Returns the float pointer stored in the first 8 bytes at a.
    /// </summary>
    internal static unsafe float* GetFloatPointer(rz* a) => *(float**)a;

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, az.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, m.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bd.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe MileLinGL.mcdS** McdSAt(abk* a, int subscript)
    {
        return *(MileLinGL.mcdS***)a + subscript;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bl.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    #region Cool
    /// <summary>
    /// Adds or subtracts deltaS from prevOffset and returns the sum as text. Unparsable input
    /// counts as 0, because TryParse sets its output to 0 on failure. For example, prevOffset
    /// "1.5", deltaS "0.5" and add false give "1".
    /// </summary>
    internal static string Increase(bool add, string deltaS, string prevOffset)
    {
        double response = 0;
        double.TryParse(prevOffset, out response);

        double newDelta = 0;
        double.TryParse(deltaS, out newDelta);
        if (!add) newDelta *= -1;
        response += newDelta;
        return response.ToString();
    }

    /// <summary>
    /// Runs ghq on the clamp data and deletes it only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyMirrorClampData(MileLinGL.MirrorClampData* a, uint A_0)
    {
        ghq(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 344ul);
        }
        return (void*)a;
    }

    #endregion

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ak.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, aj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Runs igd and deletes the selection room only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroySelectionRoom(GalriNo.SelectionRoom* a, uint A_0)
    {
        igd(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 240ul);
        }
        return (void*)a;
    }

    /// <summary>
    /// Runs igs and deletes the trace object only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyTraceObjR(GalriNo.TraceObjR* a, uint A_0)
    {
        igs(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 48ul);
        }
        return (void*)a;
    }

    internal static unsafe f6s* Identity(f6s* a)
    {
        return a;
    }

    /// <summary>
    /// Passes both pointers to ifm and returns its result as the interference test.
    /// </summary>
    internal static unsafe bool Interfere(MileLinCalbeno.M2* c1, MileLinCalbeno.M2* c2)
    {
        return ifm(c1, c2);
    }

    internal static unsafe void NoOpComponentUpdate(MileLinCalbeno.MultiPiecePSC* a, GalriNo.ComponenteBlyR* CR)
    {
    }

    /// <summary>
    /// Calls gjf with false; ResetWithRotation below is the same call with true.
    /// </summary>
    internal static unsafe void ResetNoRotation(MileLinCalbeno.MultiPiecePSC* a)
    {
        gjf(a, false);
    }

    internal static unsafe void ResetWithRotation(MileLinCalbeno.MultiPiecePSC* a)
    {
        gjf(a, true);
    }

    /// <summary>
    /// Runs igp and deletes the handles only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyHandles(GalriNo.Handles* a, uint A_0)
    {
        igp(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 824ul);
        }
        return (void*)a;
    }

    /// <summary>
    /// Runs giu on a and always reports false.
    /// </summary>
    internal static unsafe bool ClearAndReturnFalse(MileLinCalbeno.MultiPiecePSC* a)
    {
        giu(a);
        return false;
    }

    internal static unsafe posNest* Identity(posNest* a)
    {
        return a;
    }

    /// <summary>
    /// Passes the first 8 bytes of the combination to hku as a 64-bit value.
    /// </summary>
    internal static unsafe void ReleasePiecesCombination(PiecesCombination* a)
    {
        hku(*(long*)a);
    }

    /// <summary>
    /// Same release as ReleasePiecesCombination, followed by delete when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyPiecesCombination(PiecesCombination* a, uint A_0)
    {
        hku(*(long*)a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 32ul);
        }
        return (void*)a;
    }

    /// <summary>
    /// Runs gkb and deletes the TryData only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyTryData(TryData* a, uint A_0)
    {
        gkb(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 24ul);
        }
        return (void*)a;
    }

    /// <summary>
    /// Runs gjy and deletes the CompoData only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyCompoData(CompoData* a, uint A_0)
    {
        gjy(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 48ul);
        }
        return (void*)a;
    }

    /// <summary>
    /// Stores the grid counts and minimum gap in the shared static fields dhm, dhl and dhp before
    /// running gkg and giy on a. The counts are narrowed to short, so values above 32767 wrap. The
    /// two hys calls then run in order, first with -1 and then with 1.
    /// </summary>
    internal static unsafe void ConfigureNest(MileLinCalbeno.MultiPiecePSC* a, int size, int numx, int numy, float minGap)
    {
        dhm = (short)numx;
        dhl = (short)numy;
        dhp = minGap;
        gkg(a);
        giy(a);
        hys(*(long*)__imp_GL, -1);
        hys(*(long*)__imp_GL, 1);
    }



    internal static unsafe RotatedPieceNest** RotatedPieceNestAt(acf* a, int subscript)
    {
        return *(RotatedPieceNest***)a + subscript;
    }

    /// <summary>
    /// Unlike the slot accessors, this one returns an element stored inline, 4 bytes apart.
    /// Subscript 3 lands 12 bytes past the array start.
    /// </summary>
    internal static unsafe posNest* PosNestAt(acg* a, int subscript)
    {
        return (posNest*)(*(byte**)a + subscript * 4L);
    }

    /// <summary>
    /// Inline elements 24 bytes apart: subscript 3 lands 72 bytes past the array start.
    /// </summary>
    internal static unsafe f6s* F6sAt(ach* a, int subscript)
    {
        return (f6s*)(*(byte**)a + subscript * 24L);
    }

    internal static unsafe void DestroyAci(std.aci* a)
    {
        gmg(a);
    }

    internal static unsafe void DestroyAcj(std.acj* a)
    {
        gmi(a);
    }

    internal static unsafe MileLinGL.LOH** LOHAt(hk* a, int subscript)
    {
        return *(MileLinGL.LOH***)a + subscript;
    }

    internal static unsafe GalriNo.TraceObjR** TraceObjRAtRef(ace* a, int* subscript)
    {
        return *(GalriNo.TraceObjR***)a + *subscript;
    }

    internal static unsafe MileLinGL.GLHole** GLHoleAt(acs* a, int subscript)
    {
        return *(MileLinGL.GLHole***)a + subscript;
    }

    /// <summary>
    /// Runs gmc and deletes the nest only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DestroyRotatedPieceNest(RotatedPieceNest* a, uint A_0)
    {
        gmc(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 224ul);
        }
        return (void*)a;
    }

    internal static unsafe std.acu* Identity(std.acu* a)
    {
        return a;
    }

    /// <summary>
    /// Writes 0 into the first 4 bytes at a as a float and returns a.
    /// </summary>
    internal static unsafe std.act* ZeroFloat(std.act* a)
    {
        *((float*)a) = 0;
        return a;
    }

    /// <summary>
    /// Reinterprets the pointer; no data is copied or converted.
    /// </summary>
    internal static unsafe std.acw* CastToAcw(std.acv* a)
    {
        return (std.acw*)a;
    }

    internal static unsafe float* CastToFloatPointer(std.acd* a)
    {
        return (float*)a;
    }

    internal static unsafe std.acx* CastToAcx(std.acj* a)
    {
        return (std.acx*)a;
    }

    /// <summary>
    /// Copies the 8-byte pointer stored at a into b and returns b.
    /// </summary>
    internal static unsafe std.acb* CopyPointer(std.acj* a, std.acb* b)
    {
        *((long*)b) = *((long*)a);
        return b;
    }

    /// <summary>
    /// Stores only the node pointer A_0 in a; A_1 is not recorded.
    /// </summary>
    internal static unsafe std.acb* ConstructNodePointer(std.acb* a, std.acz* A_0, std.ada* A_1)
    {
        *((std.acz**)a) = A_0;
        return a;
    }

    internal static unsafe std.adb* ConstructListIterator(std.adb* a, std.acz* _Pnode, std.ada* _Plist)
    {
        *((std.acz**)a) = _Pnode;
        return a;
    }

    /// <summary>
    /// Allocates room for _Count pointers of 8 bytes each, calling exq when _Count * 8 would
    /// overflow a ulong.
    /// </summary>
    internal static unsafe std.acb* AllocatePointerArray(std.acw* a, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
            exq();
        ulong bytes = _Count * 8ul;
        void* memory;
        // A zero count returns null without allocating.
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = fct(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.acb*)memory;
    }

    internal static unsafe std.acx* CastToAcx(std.adc* a)
    {
        return (std.acx*)a;
    }

    internal static unsafe float* CastToFloatPointer(std.act* a)
    {
        return (float*)a;
    }

    internal static unsafe std.acz* AllocateNodeArray(std.acx* a, ulong _Count)
    {
        if (_Count > 72057594037927935ul)
            exq();
        ulong bytes = _Count * 256ul;
        void* memory;
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = fct(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.acz*)memory;
    }

    internal static unsafe TryData** DerefTryData(TryData*** _It)
    {
        return *_It;
    }

    internal static unsafe CompoData** DerefCompoData(CompoData*** _It)
    {
        return *_It;
    }

    internal static unsafe void DestroyRange(std.acb* _First, std.acb* _Last)
    {
    }

    /// <summary>
    /// Frees one node with the same 256-byte count that AllocateNodeArray uses for each node.
    /// </summary>
    internal static unsafe void DeallocateNode(std.acx* _Al, std.acz* _Ptr)
    {
        delete(_Ptr, 256ul);
    }

    /// <summary>
    /// Copies the float at d into a; the tag arguments only choose this overload.
    /// </summary>
    internal static unsafe std.adf* ConstructFloat(std.adf* a, std._Zero_then_variadic_args_t __unnamed000, std._Zero_then_variadic_args_t* b, float* d)
    {
        *((float*)a) = *d;
        return a;
    }

    internal static unsafe std.acb* DerefPointer(std.acb** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Copies the 8-byte node pointer from a into _Obj.
    /// </summary>
    internal static unsafe void AssignPointer(std.acz** _Obj, std.acz** a)
    {
        *((long*)_Obj) = *((long*)a);
    }

    /// <summary>
    /// Returns the byte count for _Count nodes, under the same overflow limit as AllocateNodeArray.
    /// </summary>
    internal static ulong NodeBytesForCount(ulong _Count)
    {
        if (_Count > 72057594037927935ul)
            exq();
        return _Count * 256ul;
    }

    internal static unsafe void NoOpDestroy(std.adg* a)
    {
    }

    internal static unsafe float ReadFloat(std.acd* a)
    {
        return *((float*)a);
    }

    /// <summary>
    /// Same count limit that AllocateNodeArray and NodeBytesForCount enforce.
    /// </summary>
    internal static unsafe ulong MaxSize(std.acj* a)
    {
        return 72057594037927935ul;
    }

    /// <summary>
    /// Calls gpw on the stored target only when one is set. A guard whose target was cleared does
    /// nothing, and InitClearGuard must have stored a target first.
    /// </summary>
    internal static unsafe void ReleaseClearGuard(std.acd._Clear_guard* a)
    {
        ulong target = (ulong)*((long*)a);
        if (target != 0ul)
        {
            gpw(target);
        }
    }

    /// <summary>
    /// Records the target that ReleaseClearGuard will later clear.
    /// </summary>
    internal static unsafe std.acd._Clear_guard* InitClearGuard(std.acd._Clear_guard* a, std.acd* _Target_)
    {
        *((std.acd**)a) = _Target_;
        return a;
    }

    /// <summary>
    /// The value sits 16 bytes past the start of the node that a points to.
    /// </summary>
    internal static unsafe std.adk* GetValuePointer(std.acb* a)
    {
        return (std.adk*)(*((byte**)a) + 16L);
    }

    /// <summary>
    /// Two iterators differ when they hold different node pointers; IsEqual below is the opposite
    /// test.
    /// </summary>
    internal static unsafe bool IsNotEqual(std.adb* a, std.adb* _Right)
    {
        return *((long*)a) != *((long*)_Right);
    }

    internal static unsafe bool IsEqual(std.adb* a, std.adb* _Right)
    {
        return *((long*)a) == *((long*)_Right);
    }

    internal static unsafe std.adk* GetValuePointer(std.adb* a)
    {
        return (std.adk*)(*((byte**)a) + 16L);
    }

    /// <summary>
    /// Same count limit that AllocatePointerArray enforces.
    /// </summary>
    internal static unsafe ulong MaxSize(std.aci* a)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe float* CastToFloatPointer2(std.acd* a)
    {
        return (float*)a;
    }
}
