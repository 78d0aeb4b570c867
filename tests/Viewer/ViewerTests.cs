/*
 * Drives the viewer through the window that MileLin.Program.CreateWindow builds. The tests check
 * that files, command strings, menus, tree clicks and text reports change the assembly, its parts,
 * visibility, selection and tree rows in step. Each test gets a fresh window and a unique
 * temporary directory, and settings writes are redirected there by swapping Settaggi.WritingPath,
 * which Dispose restores before deleting the directory. WriteBly supplies a small three-level
 * assembly that most tests open first. RightClick and Menu reach the context menu through the
 * panel's message handler, and reflection reaches fields, handlers and methods that have no public
 * entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MileLin;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>The viewer as Normelio.exe joins it: RenderC, the main window, its tree and the engine stand-in.</summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps runs from sharing files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "viewer_" + Guid.NewGuid().ToString("N"));
        readonly SymeNixL3 F;
        readonly RenderC R;
        readonly string savedSettingsPath;

        public ViewerTests()
        {
            Directory.CreateDirectory(dir);
            // Kept so Dispose can put the static path back; meanwhile settings saved during a test
            // land in dir.
            savedSettingsPath = Settaggi.WritingPath;
            Settaggi.WritingPath = dir;
            F = MileLin.Program.CreateWindow(new string[0]);
            R = F.R;
            // Init(true) is left to the licence test, which expects demo mode from it.
            R.Init(false);
        }

        public void Dispose()
        {
            R.Assy = null;
            F.Dispose();
            Settaggi.WritingPath = savedSettingsPath;
            // Recursive, so every file a test wrote under dir goes with it.
            Directory.Delete(dir, true);
        }

        /// <summary>A root with Bolt1 and SubAssy, SubAssy holding Plate1.</summary>
        string WriteBly()
        {
            string p = Path.Combine(dir, "three.bly");
            // The sixteen values form a 4x4 identity matrix, so each component sits at its
            // parent's origin.
            string m = "1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1";
            // PART records are id and file name; COMP records are id, parent id (0 for the root),
            // part id and name, then the matrix. SubAssy has part id 0, and the tests expect a
            // part named SubAssy to be made for it.
            File.WriteAllText(p, "BLY\t1\nPART\t1\tassy.prt\nPART\t2\tbolt.prt\nPART\t3\tplate.prt\n" +
                "COMP\t1\t0\t1\tMainAssy\t" + m + "\nCOMP\t2\t1\t2\tBolt1\t" + m + "\n" +
                "COMP\t3\t1\t0\tSubAssy\t" + m + "\nCOMP\t4\t3\t3\tPlate1\t" + m + "\n");
            return p;
        }

        /// <summary>
        /// Child names in tree order, so a component's children can be compared in one assert.
        /// </summary>
        string[] Names(ComponenteBlyR c) => c.ChildrenBly2.Select(x => x.Name).ToArray();

        /// <summary>
        /// Reads an instance field by name whether public or not, here a button inside the fast
        /// menu.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(o);

        /// <summary>A right-click on the render panel as Mono hands it on: the button's press, then the context menu message.</summary>
        void RightClick()
        {
            // Control.WndProc is protected, so it is invoked through reflection to feed the panel
            // the messages a click would produce.
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (int msg in new[] { 0x204, 0x7B })   // WM_RBUTTONDOWN, WM_CONTEXTMENU (at the panel's centre)
                wndProc.Invoke(F.RenderPanel, new object[] { Message.Create(F.RenderPanel.Handle, msg, (IntPtr)2, (IntPtr)(msg == 0x7B ? -1 : 0)) });
        }

        /// <summary>Opens the main window's context menu with a right-click and clicks one of the items it shows.</summary>
        void Menu(string item)
        {
            RightClick();
            // Checking Visible and Available before clicking makes an item the menu does not offer
            // fail with its name instead of being clicked anyway.
            Assert.True(F.mainContextMenuStrip.Visible);
            var i = (ToolStripItem)typeof(SymeNixL1).GetField(item, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(F);
            Assert.True(i.Available, item);
            i.PerformClick();
            // Closing the menu lets the next Menu call open it afresh.
            F.mainContextMenuStrip.Close();
        }

        [Fact]
        public void OpeningAFileFillsPartsAndTree()
        {
            R.OpenFile(WriteBly());
            // The three PART records come in file order, followed by the part made for SubAssy's
            // part id 0; FindPart("a3") returns that same part.
            Assert.Equal(new[] { "assy.prt", "bolt.prt", "plate.prt", "SubAssy" }, R.Assy.PLL.Select(p => p.partName));
            Assert.Same(R.FindPart("a3"), R.FindComponent("3").Part);
            Assert.Equal("MainAssy", R.Assy.RootCompo.Name);
            Assert.Equal(new[] { "Bolt1", "SubAssy" }, Names(R.Assy.RootCompo));
            Assert.Equal("Plate1", R.FindComponent("4").Name);
            Assert.Same(R.FindComponent("3"), R.FindComponent("4").ParentComponent);
            Assert.Same(R.FindPart("3"), R.FindComponent("4").Part);
            // Only the root is expected as a BTC row; its children are reached through it.
            Assert.Single(R.BTC.Rows);
            Assert.Equal("MainAssy", R.BTC.Rows[0].C0.ToString());
        }

        [Fact]
        public void RightClickOrFastMenusMenuButtonOpensTheMenuWithTheItemsOfTheSelection()
        {
            R.OpenFile(WriteBly());
            RightClick();
            Assert.True(F.mainContextMenuStrip.Visible);
            // With nothing selected the hide item is not offered; once Bolt1 (component 2) is
            // selected, the fast menu's button opens the same menu with it.
            Assert.False(F.hideSelectedToolStripMenuItem.Available);
            F.mainContextMenuStrip.Close();
            RenderC.ExecuteCommand("Selection_MultiSelect=2");
            F.FM.Show(F);
            Field<Button>(F.FM, "toolStripButton5").PerformClick();
            Assert.True(F.mainContextMenuStrip.Visible);
            Assert.True(F.hideSelectedToolStripMenuItem.Available);
            F.mainContextMenuStrip.Close();
        }

        [Fact]
        public void OpeningASecondModelShowsOnlyItsPartsAndTree()
        {
            R.OpenFile(WriteBly());
            string p = Path.Combine(dir, "washer.bly");
            File.WriteAllText(p, "BLY\t1\nPART\t4\twasher.prt\nCOMP\t1\t0\t4\tWasher.1\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1\n");
            R.OpenFile(p);
            // Nothing of the first file remains: part list, root and tree rows hold only the
            // washer.
            Assert.Equal(new[] { "washer.prt" }, R.Assy.PLL.Select(x => x.partName));
            Assert.Equal("Washer.1", R.Assy.RootCompo.Name);
            Assert.Same(R.Assy.PLL[0], R.Assy.RootCompo.Part);
            Assert.Empty(R.Assy.RootCompo.ChildrenBly2);
            Assert.Equal(new[] { "Washer.1" }, R.BTC.Rows.Select(r => r.C0.ToString()));
        }

        [Fact]
        public void ExportToStepWritesTheProductsAndOccurrencesThatStepLibReads()
        {
            R.OpenFile(WriteBly());
            RenderC.ExecuteCommand("Selection_MultiSelect=2");
            // Menu blocks while the dialog is modal, so the timer polls every 50 ms and disposes
            // itself before clicking OK, which makes it click once.
            var t = new Timer { Interval = 50 };   // answers the dialog from within its modal loop
            t.Tick += (s, e) => { var d = Application.OpenForms.OfType<MileLin.VelsaNo.Input.ExportStep>().FirstOrDefault(); if (d != null) { t.Dispose(); d.okB.PerformClick(); } };
            t.Start();
            Menu("exportStepToolStripMenuItem");
            var A = new global::StepLib.StepAssembly();
            // The STEP file is expected beside three.bly under the same base name.
            A.LeggiStepFile(Path.Combine(dir, "three.stp"));
            // Only products with children are listed: assy.prt holds Bolt1 and SubAssy, and
            // SubAssy becomes its own product holding Plate1.
            Assert.Equal("assy.prt:Bolt1=bolt.prt,SubAssy=SubAssy SubAssy:Plate1=plate.prt", string.Join(" ", A.SPL.Where(p => p.SC.Count > 0)
                .Select(p => p.PartName + ":" + string.Join(",", p.SC.Select(c => c.Name + "=" + c.SP.PartName)))));
        }

        [Fact]
        public void ContextMenuHidesShowsAndIsolatesTheSelected()
        {
            R.OpenFile(WriteBly());
            RenderC.ExecuteCommand("Selection_MultiSelect=2");
            Menu("hideSelectedToolStripMenuItem");
            Assert.False(R.FindComponent("2").isVisible);
            Menu("showAllToolStripMenuItem");
            Assert.True(R.FindComponent("2").isVisible);
            // Isolating with Bolt1 still selected keeps it shown and hides Plate1 under SubAssy.
            Menu("isolateComponentToolStripMenuItem");
            Assert.True(R.FindComponent("2").isVisible);
            Assert.False(R.FindComponent("4").isVisible);
        }

        [Theory]
        [InlineData("BlyDisplayO:SetIsVisible=2:1", "Bolt1", false)]
        [InlineData("BlyDisplayO:IsolateComponents=4;:1", "Bolt1", false)]
        [InlineData("BlyDisplayO:IsolateComponents=4;:1", "Plate1", true)]
        [InlineData("showall", "Bolt1", true)]
        public void VisibilityCommandsComeBackInTheTree(string command, string name, bool visible)
        {
            R.OpenFile(WriteBly());
            RenderC.ExecuteCommand(command);
            var c = R.AllCompoBlyR().Single(x => x.Name == name);
            Assert.Equal(visible, c.isVisible);
            // A row for c.T may be absent from the list, so the checkbox is compared only when one
            // is found.
            var row = R.BTC.TreeView.Items.Cast<BrightIdeasSoftware.OLVListItem>().SingleOrDefault(i => i.RowObject == c.T);
            if (row != null)
                Assert.Equal(visible, row.Checked);
        }

        [Fact]
        public void IsolatingByPartNameLeavesTheOthersHidden()
        {
            R.OpenFile(WriteBly());
            // The uppercase BOLT still matches Bolt1 despite the case, and SubAssy and its child
            // Plate1 are both hidden.
            F.IsolateWithNameContains(R.Assy.RootCompo, "BOLT", false);
            Assert.True(R.FindComponent("2").isVisible);
            Assert.False(R.FindComponent("3").isVisible);
            Assert.False(R.FindComponent("4").isVisible);
        }

        [Fact]
        public void SelectingRenamingAndRemovingAComponent()
        {
            R.OpenFile(WriteBly());
            RenderC.ExecuteCommand("Selection_MultiSelect=3");
            var sub = R.FindComponent("3");
            Assert.True(sub.Selected);
            Assert.Equal(new[] { sub }, R.SelectedComponents);
            Assert.Contains(sub, R.SelectedObjects);

            // The rename applies to the selected component and changes its tree row text as well.
            RenderC.ExecuteCommand("renamecomponent:Frame");
            Assert.Equal("Frame", sub.Name);
            Assert.Equal("Frame", sub.T.C0.ToString());

            // Removing SubAssy takes its child Plate1 with it and drops it from both selection
            // lists.
            Menu("removeComponentToolStripMenuItem");
            Assert.Equal(new[] { "Bolt1" }, Names(R.Assy.RootCompo));
            Assert.Null(R.FindComponent("3"));
            Assert.Null(R.FindComponent("4"));

            Assert.Empty(R.SelectedComponents);
            Assert.Empty(R.SelectedObjects);
        }

        [Theory]
        [InlineData("153", "3")]
        [InlineData("152", "70")]
        [InlineData("151", "71")]
        [InlineData("150", "72")]
        public void SelectionReportsFillTheListOfTheirTypeAndDeselectEmptiesIt(string type, string id)
        {
            R.OpenFile(WriteBly());
            F.ProcessCommand2("Selection_AddToSelection", type + ";" + id);
            var lists = new System.Collections.IList[] { R.SelectedCurves, R.SelectedFaces, R.SelectedModels, R.SelectedComponents };
            // The type code picks one list by its offset from 150: 153;3 gives k = 3, so only
            // SelectedComponents gains an entry, while 150 would fill SelectedCurves.
            int k = int.Parse(type) - 150;
            for (int i = 0; i < lists.Length; i++)
                Assert.Equal(i == k ? 1 : 0, lists[i].Count);
            // Each kind of object also appears in SelectedObjects under the id it was reported
            // with.
            Assert.Equal(id, R.SelectedObjects.Single().I);

            // Deselecting by id alone clears SelectedObjects and the typed list together.
            R.Deselect(id);
            Assert.Empty(R.SelectedObjects);
            Assert.All(lists, l => Assert.Empty(l));
        }

        [Fact]
        public void ExportingTheSelectedComponentWritesAFileThatOpens()
        {
            R.OpenFile(WriteBly());
            RenderC.ExecuteCommand("Selection_MultiSelect=3");
            string p = Path.Combine(dir, "sub.bly");
            // The exported file holds only the selected subtree, so reopening it makes SubAssy the
            // root; opening also clears the selection.
            RenderC.ExecuteCommand("Export_ExportSelected=" + p);
            R.OpenFile(p);
            Assert.Equal("SubAssy", R.Assy.RootCompo.Name);
            Assert.Equal(new[] { "Plate1" }, Names(R.Assy.RootCompo));
            Assert.Empty(R.SelectedComponents);
        }

        [Fact]
        public void CopyAndPasteAddsTheSubtree()
        {
            R.OpenFile(WriteBly());
            RenderC.ExecuteCommand("Selection_MultiSelect=3");
            Menu("copyToolStripMenuItem");
            // Deselecting before the paste makes the copy land under the root, as the third child
            // at index 2 with its own Plate1.
            RenderC.ExecuteCommand("Selection_MultiDeSelect=3");
            Menu("pasteToolStripMenuItem");
            Assert.Equal(new[] { "Bolt1", "SubAssy", "SubAssy" }, Names(R.Assy.RootCompo));
            Assert.Equal(new[] { "Plate1" }, Names(R.Assy.RootCompo.ChildrenBly2[2]));
        }

        [Fact]
        public void AddingAFileAsAComponentBringsItsPartsAndTree()
        {
            string p = WriteBly();
            R.OpenFile(p);
            RenderC.ExecuteCommand("Selection_MultiSelect=3");
            RenderC.ExecuteCommand("AddComponent=" + p);
            var added = R.FindComponent("3").ChildrenBly2.Last();
            Assert.Equal("MainAssy", added.Name);
            Assert.Equal(new[] { "Bolt1", "SubAssy" }, Names(added));
            // 8 parts: the file's three plus the one made for SubAssy, twice, since the same file
            // is added under component 3.
            Assert.Equal(8, R.Assy.PLL.Count);
        }

        [Theory]
        [InlineData("X|a|1\nY|c|0", new[] { "X", "Y" }, true)]
        [InlineData("X|a|0\nshort|b", new[] { "X" }, false)]
        [InlineData("", new string[0], false)]
        public void UpdatePartsUpdatesAddsAndRemoves(string report, string[] names, bool aClosed)
        {
            R.UpdateParts("A|a|0\nB|b|0");
            var a = R.FindPart("a");
            R.UpdateParts(report);
            Assert.Equal(names, R.Assy.PLL.Select(p => p.partName));
            // PLLD is expected to stay the same length as PLL.
            Assert.Equal(names.Length, R.Assy.PLLD.Count);
            if (names.Length > 0)
            {
                Assert.Same(a, R.FindPart("a"));
                Assert.Equal(aClosed, a.isClosed);
            }
        }

        [Fact]
        public void UpdateAssyRemovesAWholeSubtreeAndItsSelection()
        {
            R.UpdateParts("p|1|0");
            // The first line names the file; rows give name, parent id and id, then flags. By the
            // assertions, B's fifth field 0 hides it, its sixth field 1 sets hiddenByRefSet, and
            // A1's seventh field 1 selects it.
            R.UpdateAssy("file.bly\nroot|0|1|1|1|0|0\nA|1|2|1|1|0|0\nA1|2|3|1|1|0|1\nB|1|4|1|0|1|0");
            Assert.Equal("file.bly", R.Assy.nomeParteBly);
            var b = R.FindComponent("4");
            Assert.False(b.isVisible);
            Assert.True(b.hiddenByRefSet);
            Assert.True(R.FindComponent("3").Selected);

            // The second report drops A, so A and its child A1 go, while B keeps its object,
            // becomes visible and is the only tree child.
            R.UpdateAssy("file.bly\nroot|0|1|1|1|0|0\nB|1|4|1|1|0|0");
            Assert.Equal(new[] { "B" }, Names(R.Assy.RootCompo));
            Assert.Null(R.FindComponent("2"));
            Assert.Null(R.FindComponent("3"));
            Assert.Same(b, R.FindComponent("4"));
            Assert.True(b.isVisible);
            Assert.Single(R.Assy.RootCompo.T.Children);
        }

        [Fact]
        public void SettingsAndShortcutsComeBackAtTheNextStart()
        {
            // The settings are static on RenderC and saved under dir, so the second window reads
            // back what this one wrote.
            RenderC.Setts.ShortCutL.Add(new ShortcutInfo("SaveB", "CTrl + S"));
            RenderC.Setts.Language = "itText";
            Settaggi.SaveSettings(R);
            using (var F2 = MileLin.Program.CreateWindow(new string[0]))
            {
                Assert.Equal("itText", RenderC.Setts.Language);
                // The shortcut text is matched as it was saved, and FindControl resolves the
                // button name on the new window.
                Assert.Equal("SaveB", F2.CheckShortCut("CTrl + S", false).ButtonName);
                Assert.Same(F2.SaveB, F2.CheckShortCut("CTrl + S", false).FindControl(F2));
            }
        }

        [Fact]
        public void UiTextsComeFromTheLanguageFile()
        {
            // The file ships beside the program; the test host runs from elsewhere.
            string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(RenderC).Assembly.CodeBase).LocalPath), "blycomponent.xml");
            // The language file is a serialized DataSet; TraduciTesti applies its itText texts to
            // the window's controls and the listed tooltips.
            R.LU.dt = Utility2.Deserialize<System.Data.DataSet>(File.ReadAllText(file));
            R.LU.TraduciTesti(F, "itText", new System.Collections.Generic.List<System.Windows.Forms.ToolTip> { F.toolTip1 });
            Assert.Equal("Salva", F.SaveB.Text);
            Assert.Equal("Filtri", F.filtersB.Text);
        }

        [Fact]
        public void SwitchingBackToEnglishBringsBackTheEnglishTexts()
        {
            string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(RenderC).Assembly.CodeBase).LocalPath), "blycomponent.xml");
            R.LU.dt = Utility2.Deserialize<System.Data.DataSet>(File.ReadAllText(file));
            var tips = new System.Collections.Generic.List<System.Windows.Forms.ToolTip> { F.toolTip1 };
            R.LU.TraduciTesti(F, "itText", tips);
            // Translating twice checks that texts are replaced from the file, not kept from the
            // previous language.
            R.LU.TraduciTesti(F, "enText", tips);
            Assert.Equal("Save", F.SaveB.Text);
            Assert.Equal("Filters", F.filtersB.Text);
        }

        [Fact]
        public void FaceTreeChecksReachChildrenAndParentsAndSurviveExpanding()
        {
            R.OpenFile(WriteBly());
            // The command opens the face tree tool, whose first node is the root with Bolt1 and
            // SubAssy under it.
            RenderC.ExecuteCommand("Engine:Tool=AlberoFacce");
            var A = R.AlberoF;
            var root = A.treeViewAE.Nodes[0];
            var sub = root.Nodes[1];
            // Unchecking the root clears its children down to Plate1 under SubAssy.
            root.Checked = false;
            Assert.False(root.Nodes[0].Checked);
            Assert.False(sub.Nodes[0].Checked);
            sub.Collapse();
            // Collapsing and expanding must not reset the child's check.
            sub.Expand();
            Assert.False(sub.Nodes[0].Checked);
            // Checking Plate1 checks SubAssy and the root above it.
            sub.Nodes[0].Checked = true;
            Assert.True(sub.Checked);
            Assert.True(root.Checked);
            // Closing the tool keeps it from outliving the test window.
            A.Close();
        }

        [Fact]
        public void WithoutLicDemoModeAndTheLicenceManagerRefuses()
        {
            // Init(true) starts without a licence: the title shows demo mode, and activation with
            // any key fails.
            R.Init(true);
            try
            {
                Assert.Contains("Demo Mode", F.Text);
                Assert.Equal("NOLICENSE", RenderC.LicenseRespose);
                Assert.NotNull(RenderC.LicMan);
                Assert.False(RenderC.LicMan.Activate("ANY-KEY"));
            }
            finally
            {
                // LicMan is static, so it is disposed and cleared for the tests that follow.
                RenderC.LicMan?.Dispose();
                RenderC.LicMan = null;
            }
        }

        [Fact]
        public void ADroppedFileOpensAndIsListedInTheRecentDocuments()
        {
            string p = WriteBly();
            // The private drop handler is called directly with a FileDrop payload, as a drag onto
            // the panel would deliver it.
            var drop = typeof(SymeNixL1).GetMethod("RenderPanel_DragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var data = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, new[] { p });
            drop.Invoke(F, new object[] { F.RenderPanel, new System.Windows.Forms.DragEventArgs(data, 0, 0, 0, System.Windows.Forms.DragDropEffects.Copy, System.Windows.Forms.DragDropEffects.None) });
            Assert.Equal("MainAssy", R.Assy.RootCompo.Name);
            // The dropped file is expected first in the recent documents.
            Assert.Equal(p, RecentDocsHelpers.GetFiles()[0]);
        }

        [Fact]
        public void TreeCheckBoxAndTreeClickReachTheEngineAndComeBack()
        {
            R.OpenFile(WriteBly());
            var bolt = R.FindComponent("2");
            // Unchecking the row hides the component, and checking it again shows it.
            R.BTC.TreeView.AfterCheckChange(new System.Collections.ArrayList { bolt.T }, System.Windows.Forms.CheckState.Unchecked);
            Assert.False(bolt.isVisible);
            R.BTC.TreeView.AfterCheckChange(new System.Collections.ArrayList { bolt.T }, System.Windows.Forms.CheckState.Checked);
            Assert.True(bolt.isVisible);

            // Selecting the row in the tree selects the component too.
            R.BTC.Select(new System.Collections.Generic.List<MileLin.VelsaNo.ViewerForms.TreeRow> { bolt.T }, null);
            Assert.Contains(bolt, R.SelectedObjects);
            Assert.True(bolt.Selected);
        }

        /// <summary>Builds a plugin DLL with a BlyPI type whose Start marks the window.</summary>
        string BuildPlugin(string name)
        {
            // The DLL is written into dir, so Dispose deletes it.
            var cp = new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = Path.Combine(dir, name + ".dll") };
            cp.ReferencedAssemblies.Add("System.dll");
            cp.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            // The viewer's own assembly is referenced so SymeNixL3 resolves in the compiled
            // source.
            cp.ReferencedAssemblies.Add(typeof(RenderC).Assembly.Location);
            var res = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(cp,
                "public class BlyPI { public void Start(MileLin.SymeNixL3 f) { f.Tag = \"" + name + " started\"; } }");
            // The first compiler error becomes the assertion message.
            Assert.False(res.Errors.HasErrors, res.Errors.Count > 0 ? res.Errors[0].ToString() : "");
            return cp.OutputAssembly;
        }

        [Theory]
        [InlineData("ais", "ais started")]
        [InlineData("notlisted", null)]
        public void OnlyWhitelistedPluginsStart(string name, string tag)
        {
            var add = typeof(SymeNixL1).GetMethod("AddPlugin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // AddPlugin loads the DLL; only ais is expected to have Start run, so a plugin not on
            // the list leaves Tag null.
            add.Invoke(F, new object[] { BuildPlugin(name) });
            Assert.Equal(tag, F.Tag);
        }

        [Fact]
        public void EmptyAssyReportClosesTheAssembly()
        {
            R.OpenFile(WriteBly());
            // An empty report closes the assembly entirely and empties the tree.
            R.UpdateAssy("");
            Assert.Null(R.Assy);
            Assert.Empty(R.BTC.Rows);
        }
    }
}
