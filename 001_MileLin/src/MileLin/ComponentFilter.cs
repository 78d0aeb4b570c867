/*
 * Builds lists of assembly components by walking a component tree and filtering by name substrings
 * and attribute patterns, then sends those lists as display commands through
 * RenderC.ExecuteCommand. ComponentFilter.Compile picks a root, gathers descendants while pruning
 * discarded names, and keeps only included names. It may then request attributes; the reply
 * arrives through GetAttributes, which narrows CRL further. FiltersBly holds a lazily loaded,
 * file-backed set of FilterBlyData entries and merges the lists of the active ones into one
 * command. DirFinder separately searches folders in parallel tasks for a name starting with a
 * prefix, sharing the result through static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MileLin
{
    public class DirFinder
  {
    /// <summary>
    /// Shared by every task: radice is the prefix to look for and must be set before calling. newT
    /// holds the first matching folder; once it is non-null, every later call returns at once, so
    /// it has to be reset to null before a new search.
    /// </summary>
    public static string newT, radice;
    /// <summary>
    /// Takes the root as object so it can be passed straight to Task.Factory.StartNew. It scans the
    /// direct subfolders and starts a child task for each non-matching one, recursing into it.
    /// </summary>
    public static void GetDirectory(object rootO)
    {
      if (newT != null)
          return; // uscita generale
      string root = (string)rootO;
      string[] dirs;
      try
      {
        dirs = System.IO.Directory.GetDirectories(root);
      }
      catch (Exception)
      {
        // Folders that cannot be listed are skipped silently, ending this branch of the search.
        return;
      }
      if (dirs.Length == 0)
          return; // uscita generale
      // Sized for every subfolder. If the loop breaks on a match, WaitAll below is skipped because
      // newT is already set.
      System.Threading.Tasks.Task[] taskA = new System.Threading.Tasks.Task[dirs.Length];
      int i = 0;
      foreach (string folder in dirs)
      {
        if (System.IO.Path.GetFileName(folder).StartsWith(radice))
        {
          newT = folder;
          break;
        }  
        taskA[i++] = System.Threading.Tasks.Task.Factory.StartNew(GetDirectory, folder);
      }
      // Waiting keeps this call from returning before its whole subtree has been searched when no
      // match has been recorded yet.
      if (newT == null)
        System.Threading.Tasks.Task.WaitAll(taskA);
    }
  }

  [Serializable]
  public class ComponentFilter
  {
    /// <summary>
    /// Remembers the assembly last compiled, so Compile can skip rebuilding CRL for the same
    /// assembly unless forced.
    /// </summary>
    internal AssemblyBly lastCompiledAssy;
    public string discardTitle { get; set; } = "";
    public string discardValue { get; set; } = "";
    /// <summary>
    /// Empty means start from the assembly root. Otherwise the root is the first component, in
    /// depth-first order, whose partName matches this pattern.
    /// </summary>
    public string RootSubAssemblyRegex { get; set; } = "";
    public List<string> AssembliesToDiscard { get; set; } = new List<string>();
    public List<string> AssembliesToInclude { get; set; } = new List<string>();
    public List<string> AttributeFilter { get; set; } = new List<string>();
    /// <summary>
    /// Result list that Compile rebuilds and that Isolate, ShowComponents and GetAttributes act on.
    /// </summary>
    internal List<ComponenteBlyR> CRL= new List<ComponenteBlyR>();

    /// <summary>
    /// Depth-first pre-order search. Returns the node itself if its name matches, otherwise the
    /// first match among its children in order, or null when nothing in the subtree matches.
    /// </summary>
    public static ComponenteBlyR FindComponentsUsingRegex(ComponenteBlyR CR, Regex regex)
    {
      if (regex.IsMatch(CR.Part.partName))
        return CR;
      ComponenteBlyR cb;
      foreach (var c in CR.ChildrenBly2)
      {
        cb = FindComponentsUsingRegex(c, regex);
        if (cb != null)
          return cb;
      }
      return null;
    }

    /// <summary>
    /// Falls back to the assembly root both when the pattern is null or empty and when nothing
    /// matches it.
    /// </summary>
    private ComponenteBlyR GetRootSubAsembly(RenderC R, string pattern)
    {
      if (!string.IsNullOrEmpty(pattern))
      {
        var regex = new System.Text.RegularExpressions.Regex(pattern);
        var cb = FindComponentsUsingRegex(R.Assy.RootCompo, regex);
        if (cb != null)
          return cb;
      }
      return R.Assy.RootCompo;
    }

    /// <summary>
    /// Tests the lowered part name against each discard entry, which Compile has already lowered. A
    /// match prunes the node and its whole subtree: discarding "bolt" also drops everything under a
    /// node named "Bolt_Set".
    /// </summary>
    void AllComponents(ComponenteBlyR CR, List<string> ToDiscard, ref List<ComponenteBlyR> CRL)
    {
      foreach (string t in ToDiscard)
        if (CR.Part.partName.ToLower().Contains(t))
          return;
      CRL.Add(CR);
      foreach (var a in CR.ChildrenBly2)
        AllComponents(a, ToDiscard, ref CRL);
    }

    /// <summary>
    /// With selectedOnly set, the current selection is used instead of a tree walk. Otherwise only
    /// the chosen root's children are walked, so the root itself never enters CRL.
    /// </summary>
    public void Compile(RenderC R, bool selectedOnly, bool forceCompile = false)
    {
      if (R.Assy == null)
        return;
      if (!forceCompile && lastCompiledAssy == R.Assy)
        return; // già compilata lasciala così.
      // Lowers the lists in place so the substring tests below ignore case; the stored filter
      // settings stay lowered afterwards.
      for (int i = 0; i < AssembliesToDiscard.Count; i++)
              AssembliesToDiscard[i] = AssembliesToDiscard[i].ToLower();

      for (int i = 0; i < AssembliesToInclude.Count; i++)
        AssembliesToInclude[i] = AssembliesToInclude[i].ToLower();

      CRL.Clear();
      ComponenteBlyR prima = GetRootSubAsembly(R, RootSubAssemblyRegex);
      if (selectedOnly)
        CRL = R.SelectedComponents.ToList();   // a copy: the next Compile clears CRL
      else
      {
        foreach (var C1 in prima.ChildrenBly2)
          AllComponents(C1, AssembliesToDiscard, ref CRL);
      }
      if (AssembliesToInclude != null && AssembliesToInclude.Count>0)
      {
        bool found = false;
        string tn;
        // Walks backwards so RemoveAt does not shift entries not yet visited. A component survives
        // if its lowered name contains any include entry.
        for (int i = CRL.Count - 1; i>=0; i--)
        {
          found = false;
          tn = CRL[i].Part.partName.ToLower();
          foreach (var s in AssembliesToInclude)
          {
            if (tn.Contains(s))
            {
              found = true;
              break;
            }
          }
          if (!found)
            CRL.RemoveAt(i);
        }
      }
      // AttributeFilter
      if (AttributeFilter != null)
      {
        var newList = new List<string>();
        foreach (string s in AttributeFilter)
        {
          // Only the attribute name before '=' is requested, with duplicates dropped: "D=1.*" and
          // "D=2.*" ask for D once.
          string tex = s.Split('=')[0];
          if (!newList.Contains(tex))
            newList.Add(tex);
        }
        if (newList.Count > 0)
        {
          // GetAttributes is put at the front of the post-process list just around this command
          // and removed right after it.
          R.F.PostProcessCommand.Insert(0, GetAttributes);
          // Arguments are separated by '|': the command name, then the discard title=value pair,
          // then each attribute name.
          RenderC.ExecuteCommand("BOM:GetAttributes" + '|' + discardTitle + '=' + discardValue + '|' + String.Join("|", newList.ToArray()));
          R.F.PostProcessCommand.Remove(GetAttributes);
        }
      }
    }


    internal static void Do(string command, List<ComponenteBlyR> CRL, int onoff = 1)
    {
      var str = new StringBuilder();
      foreach (var c in CRL)
      {
        str.Append(c.I + ";");
      }
      RenderC.ExecuteCommand("BlyDisplayO:" + command + '=' + str.ToString() + ':' + onoff.ToString());
    }

    internal void Isolate()
    {
      Do("IsolateComponents", CRL);
    }

    internal void ShowComponents()
    {
      Do("SetIsVisible", CRL);
    }

    /// <summary>
    /// Handles the BOM:AllAttributes reply. B holds one line per component with fields separated by
    /// '|': first the component's I, then name=value pairs. A component goes into the new CRL when
    /// any filter's regex matches the value of that filter's attribute. Components absent from the
    /// reply are dropped, because CRL is replaced by toKeep at the end.
    /// </summary>
    internal void GetAttributes(string A, string B)
    {
      if (A == "BOM:AllAttributes")
      {
        var Ac = B.Split('\n');
        string[] attributes;
        string attname;
        List<ComponenteBlyR> toKeep = new List<ComponenteBlyR>();
        foreach (var a in Ac)
        {
          attributes = a.Split('|');
          var c1 = CRL.Where(X => X.I == attributes[0]).FirstOrDefault();
          if (c1 != null)
          {
            try
            {
              foreach (string c2 in AttributeFilter)
              {
                // An entry without '=' makes values[1] throw; the catch below shows the message in
                // a box and moves on to the next line.
                var values = c2.Split('=');
                attname = values[0] + '=';
                int i = 1;
                for (; i < attributes.Length; i++)
                {
                  if (attributes[i].StartsWith(attname))
                  {
                    if (
                          Regex.Match(
                            attributes[i].Substring(attname.Length).Replace("Ã¸", "Φ"),
                            values[1]
                          ).Success
                       )
                    {
                      toKeep.Add(c1);
                      break;
                    }
                  }
                }
                if (i == attributes.Length)
                  CRL.Remove(c1);
              }
            }
            catch (Exception e)
            {
              MessageBox.Show(e.Message);
            }
          }
        }
        CRL = toKeep;
      }
    }
  }

    [Serializable]
  public class FiltersBly
  {
    public FiltersBly() { }

    public List<FilterBlyData> FiltersData { get; set; } = new List<FilterBlyData>();
    internal static char cc = 'ç';
    /// <summary>
    /// The filters file lives in a Dati subfolder next to the executing assembly.
    /// </summary>
    private static string FiltersPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Dati\\filters2.txt");
    private static FiltersBly FB_;

    [System.Xml.Serialization.XmlIgnore]
    public static FiltersBly FB
    {
      get
      {
        if (FB_ == null)
        {
          if (System.IO.File.Exists(FiltersPath))
            FB_ = MileLin.Utility2.Deserialize<FiltersBly>(System.IO.File.ReadAllText(FiltersPath));
          if (FB_ == null)
            FB_ = new FiltersBly();
        }
        return FB_;
      }
      set => FB_ = value;
    }

    internal void Save()
    {
      System.IO.File.WriteAllText(FiltersPath, MileLin.Utility2.Serialize(this));
    }

    /// <summary>
    /// Compiles every filter whose active flag at index fFtype is set, skipping any whose assembly
    /// is unchanged, and sends all their lists as one command. With the default three-slot active
    /// array, fFtype must be 0 to 2.
    /// </summary>
    private void Do(RenderC R, short fFtype, string Command, int onoff = 1)
    {
      var CRL = new List<ComponenteBlyR>();
      foreach (var B in FiltersData)
      {
        if (B.active[fFtype])
        {
          B.Compile(R, false, false);
          CRL.AddRange(B.CRL);
        }
      }
      ComponentFilter.Do(Command, CRL, onoff);
    }

    public void IsolateFB(RenderC R, short fFtype)
    {
      Do(R, fFtype, "IsolateComponents");
    }

    internal void HideFB(RenderC R, short fFtype)
    {
      Do(R, fFtype, "SetIsVisible", 0);
    }

    internal void ShowFB(RenderC R, short fFtype)
    {
      Do(R, fFtype, "SetIsVisible");
    }
  }

  [Serializable]
  public class FilterBlyData : ComponentFilter
  {
    public string Name { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// One flag per display mode, indexed by fFtype in FiltersBly.
    /// </summary>
    public bool[] active { get; set; } = new bool[3];

    public string bitmap { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public System.Drawing.Image bmp
    {
      get
      {
        if (bmp_ == null && !string.IsNullOrEmpty(bitmap))
          bmp_ = Utility2.Base64ToImage(bitmap);
        return bmp_;
      }
      set
      {
        bmp_ = value;
        bitmap = Utility2.ImageToBase64(bmp_);
      }
    }

    private System.Drawing.Image bmp_;

    public FilterBlyData() { }
  }
}
