/*
 * Holds the clamp model read from a save file and compares a new clamp with an old one. Each Clamp
 * owns its Componenti. CreaBreilStacks groups the components whose axes line up into BreilStack
 * lists ordered along that axis. FindBreilStackChange pairs the new clamp's stacks with the old
 * clamp's stacks by score, then walks each pair from the top to give each matched component a
 * ComponentOperation and cross-link it through MatchedBreil. Matrices are 16 doubles, with the
 * translation in elements 12 to 14 and the stacking axis in elements 8 to 10, and CreaBreilStacks
 * must run on both clamps before FindBreilStackChange.
 */
using System;
using System.Collections.Generic;
using MileLin;

namespace Any2GL
{
  public class Componente
  {
    public Componente()
    {
    }
    public Componente(string Name_, ref double[] Matrix,double[] box_, bool isactive)
    {
      coName = Name_;
      if (coName.StartsWith("@DB/"))
      {
         coName = coName.Substring("@DB/".Length);
         int n = coName.LastIndexOf('/');
         if (n > 0)
         {
            coName=coName.Substring(0, n);
         }
      }
      compoMat = new double[16];
      for (int i = 0; i < 16; i++)
      {
        compoMat[i] = Matrix[i];
      }
      if(box_!=null)
      {
      box = new double[6];
      for (int i = 0; i < 6; i++)
      {
         box[i] = box_[i];
      }
      }
      if(isactive==false)
      {
         GetFilenameCompoAny2GL(coName);
      }
    }
      public List<string> AttrString = new List<string>();
      private void Dispose()
    {
      compoMat=null;
    }
      /// <summary>
      /// On first use this reads the value of the first "STACKTO=" entry and caches it in STACKTO_.
      /// While no such entry exists the result stays null and AttrString is scanned again on every
      /// get.
      /// </summary>
      public string STACKTO
      {
         get
         {
            if(STACKTO_==null)
            {
               foreach (string Sattr in AttrString)
               {
                  if (Sattr.StartsWith( "STACKTO=" ))
                  {
                     STACKTO_ = Sattr.Substring("STACKTO=".Length);
                     break;
                  }
               }
            }
            return STACKTO_;
         }
      }
      public string coFileName;
      public string lastFolder;
      public string CompoMatrixString;
      public string coName;
      public bool found;
      public double[] compoMat;
      public double[] box;
      public ComponentOperation OP;
      public Componente MatchedBreil;
      public string GLIDS;
      public string NXTAGS;
      public string STACKTO_;
      /// <summary>
      /// Stays -1 unless the reader sets it, and the reader uses 50 for piece and box components.
      /// </summary>
      public int translucency=-1;
      
        /// <summary>
        /// Drops a trailing ".bly" and then a trailing ".prt", in any case, and searches for the
        /// name with ".prt" added. "A.prt.bly", "A.bly" and "A" all look up "A.prt". The search
        /// uses the static folder index of Any2GL_, so that index must be filled first.
        /// </summary>
        public void GetFilenameCompoAny2GL(string Name)
        {
         if (Name.ToLower().EndsWith(".bly"))
         {
            Name = Name.Substring(0, Name.Length - 4);
         }
         if (Name.ToLower().EndsWith(".prt"))
         {
            Name = Name.Substring(0, Name.Length - 4);
         }
         found = Any2GL_.GetFilenameAny2GL(Name + ".prt", ref coFileName, ref lastFolder);
        }
   }
  public class BreilStack
  {
    /// <summary>
    /// Orders two members of a stack along B1's stacking axis (elements 8 to 10). When B2's origin
    /// lies behind B1 on that axis the dot product is negative and B1 sorts after B2. The list
    /// therefore ends up ascending along the axis: Componenti[0] is the bottom and the last element
    /// is the top.
    /// </summary>
    public static int SortBeils(Componente B1, Componente B2)
    {
      if (ReferenceEquals(B1, B2))
      {
        return 0;
      }
      double[] subaxisV = new double[] { B2.compoMat[12] - B1.compoMat[12], B2.compoMat[13] - B1.compoMat[13], B2.compoMat[14] - B1.compoMat[14] };
      if (((B1.compoMat[8] * subaxisV[0]) + (B1.compoMat[9] * subaxisV[1]) + (B1.compoMat[10] * subaxisV[2])) <0)
      {
        return 1;
      }
      return -1;
    }
    public void OrdinaBreils()
    {
      Componenti.Sort(BreilStack.SortBeils);
    }

    public BreilStack()
    {

    }
   /// <summary>
   /// CreaBreilStacks never leaves a stack empty, and the scoring and matching code reads
   /// Componenti[0] without checking.
   /// </summary>
   public List<Componente> Componenti = new List<Componente>();
  }
  public enum ComponentOperation
  {
    NothingOP,
    RemoveOP,
    AddOP,
    MoveOP
  }

  public class Clamp
  {
    public bool OrigBlankStatus;
    /// <summary>
    /// Holds the inverse of the placement given to the constructor; matrixString keeps the original
    /// values joined by '|'.
    /// </summary>
    public double[] matrix;
    public string GuidS;
    public string clampName;
    public string baseName;
    public string matrixString;
    public bool FaseMacchina=false;
    public Clamp MatchedClamp;
    public List<Componente> Componenti = new List<Componente>();
    public List<SacrificialP> SacrificialPL = new List<SacrificialP>();
    public List<BreilStack> BreilStacks = new List<BreilStack>();
    public List<string> AttrString = new List<string>();
    public string ClampMode = "0";
        public Clamp()
        {

        }
    public Clamp(string clampName_, ref double[] Matrix)
    {
      clampName = clampName_;
      matrix = new double[16];
    invertMatrix(Matrix, matrix);
      matrixString = Matrix[0].ToString();
       for (int i = 1; i < 16; i++)
      {
        matrixString = matrixString + "|" + Matrix[i].ToString();
      }
   }
    private void Dispose()
    {
      matrix=null;
    }
    /// <summary>
    /// Inverts a rigid placement by transposing its 3x3 rotation and turning the translation t into
    /// minus the dot product of t with each group orig[4i..4i+2]. This is a true inverse only when
    /// the rotation is orthonormal, which LeggiMatrice ensures. The result is built in a temporary
    /// array and then copied, so orig and inverse may be the same array.
    /// </summary>
    public static void invertMatrix(double[] orig, double[] inverse)
    {
      double[] transposed = new double[16];
      transposed[0] = orig[0];
      transposed[1] = orig[4];
      transposed[2] = orig[8];
      transposed[3] = 0;
      transposed[4] = orig[1];
      transposed[5] = orig[5];
      transposed[6] = orig[9];
      transposed[7] = 0;
      transposed[8] = orig[2];
      transposed[9] = orig[6];
      transposed[10] = orig[10];
      transposed[11] = 0;
      for (int i = 0; i < 3; i++)
      {
        transposed[12 + i] = -orig[12] * orig[i * 4] - orig[13] * orig[1 + i * 4] - orig[14] * orig[2 + i * 4];
      }
      transposed[15] = 1;
      for (int i = 0; i < 16; i++)
      {
        inverse[i] = transposed[i];
      }
    }

    /// <summary>
    /// Rebuilds BreilStacks from Componenti. A component is stacked if it has a STACKTO value and
    /// no library folder, or if its folder starts with M1 to M6, M8 or Specials. Each stacked
    /// component joins the first stack whose first-added member SonoAlleneati calls aligned with
    /// it, or else starts a new stack. Every stack is then sorted along its axis.
    /// </summary>
    public void CreaBreilStacks()
    {
      int i;
      BreilStacks.Clear();
      foreach (Componente C in Componenti)
      {
         if ((C.lastFolder == null) && (C.STACKTO == null))
         {
            continue;
         }
         if(((C.lastFolder==null)||(C.lastFolder.StartsWith("M6")))
            ||C.lastFolder.StartsWith("M8")
            ||C.lastFolder.StartsWith("M1")
            ||C.lastFolder.StartsWith("M2")
            ||C.lastFolder.StartsWith("M3")
            ||C.lastFolder.StartsWith("M4")
            ||C.lastFolder.StartsWith("M5")
            ||C.lastFolder.StartsWith("Specials")
         )
         {
               for (i = 0; i < BreilStacks.Count; i++)
               {
                  if (GlobalMembersClamp.SonoAlleneati(BreilStacks[i].Componenti[0], C))
                  {
                     BreilStacks[i].Componenti.Add(C);
                     break;
                  }
               }
               // The loop ran to its end without a break, so no existing stack was aligned with C.
               if (i >= BreilStacks.Count)
               {
                  BreilStack BS = new BreilStack();
                  BreilStacks.Add(BS);
                  BS.Componenti.Add(C);
               }
            }
      }
      foreach (BreilStack BS in BreilStacks)
      {
        BS.OrdinaBreils();
      }
    }
    /// <summary>
    /// Scores how well two stacks match. The base part is 10 if the bottom members share a
    /// position, else 2 divided by their squared distance over 50. Then 10 is added if the tops
    /// have the same name, and 2 for each further equal-named pair counted down from the top. Two
    /// three-element stacks in the same place with all names equal score 10+10+2+2 = 24. Bases 100
    /// apart in squared distance, with no equal names, score 1.
    /// </summary>
    public double ScoreBreilStackCouple(BreilStack BS1, BreilStack BS2)
    {
      double Score = 0;
      if (GlobalMembersClamp.SamePosition(BS1.Componenti[0], BS2.Componenti[0]))
      {
        Score += 10;
      }
      else
      {
        Score += 2 / (GlobalMembersClamp.Distance(BS1.Componenti[0], BS2.Componenti[0]) / 50);
      }
      // Reversing puts the tops at index 0 for the name comparison, and the second pair of Reverse
      // calls restores the ascending order that the other methods rely on.
      BS1.Componenti.Reverse();
      BS2.Componenti.Reverse();
      if (BS1.Componenti[0].coName == BS2.Componenti[0].coName)
      {
        Score += 10;
      }
      for (int i = 1; (i < BS1.Componenti.Count) && (i < BS2.Componenti.Count); i++)
      {
        if (BS1.Componenti[i].coName == BS2.Componenti[i].coName)
        {
          Score += 2;
        }
      }
      BS1.Componenti.Reverse();
      BS2.Componenti.Reverse();
      return Score;
    }
    /// <summary>
    /// Marks every stacked old component as removed and scores every new/old stack pair. Then, in
    /// the order of OldClamp.BreilStacks, each old stack takes the unused new stack with the
    /// highest non-zero score, and a later stack wins a tie. This greedy pass means an earlier old
    /// stack can take a new stack that a later one scored higher. Each pair is walked from the top
    /// (k = 1) while names agree. The walk stops at the first mismatch, and members below it keep
    /// their earlier operation.
    /// </summary>
    public void FindBreilStackChange(Clamp OldClamp)
    {
      int i;
      foreach (BreilStack S in OldClamp.BreilStacks)
      {
        foreach (Componente C in S.Componenti)
        {
          C.OP = ComponentOperation.RemoveOP;
          C.MatchedBreil = null;
        }
      }
      double[][] Scores;
      double bestscore;
      BreilStack BestBS = null;
      List<BreilStack> UsedBreils = new List<BreilStack>();
      Scores = new double[BreilStacks.Count][];
      for (i = 0; i < BreilStacks.Count; i++)
      {
        Scores[i] = new double[OldClamp.BreilStacks.Count];
        for (int j = 0; j < OldClamp.BreilStacks.Count; j++)
        {
          Scores[i][j] = ScoreBreilStackCouple(BreilStacks[i], OldClamp.BreilStacks[j]);
        }
      }
      bestscore = 0;
      for (i = 0; i < OldClamp.BreilStacks.Count; i++)
      {
        bestscore = 0;
        BestBS = null;
        for (int j = 0; j < BreilStacks.Count; j++)
        {
          if (Scores[j][i] == 0)
          {
            ;
          }
          else if (Scores[j][i] < bestscore)
          {
            ;
          }
          else if (UsedBreils.Contains(BreilStacks[j]))
          {
            ;
          }
          else
          {
            bestscore = Scores[j][i];
            BestBS = BreilStacks[j];
          }
        }
        if (BestBS != null)
        {
          int k;
          UsedBreils.Add(BestBS);
          BreilStack S = OldClamp.BreilStacks[i];
          for (k = 1; k <= Math.Min(BestBS.Componenti.Count, S.Componenti.Count); k++)
          {
            if (BestBS.Componenti[BestBS.Componenti.Count - k].coName != S.Componenti[S.Componenti.Count - k].coName)
            {
              Macro.g_f_f("Names=" + BestBS.Componenti[BestBS.Componenti.Count - k].coName + "   " + S.Componenti[S.Componenti.Count - k].coName);
              break;
            }
            else
            {
              BestBS.Componenti[BestBS.Componenti.Count - k].MatchedBreil =
               S.Componenti[S.Componenti.Count - k];
              S.Componenti[S.Componenti.Count - k].OP = ComponentOperation.NothingOP;
              S.Componenti[S.Componenti.Count - k].MatchedBreil =
               BestBS.Componenti[BestBS.Componenti.Count - k];
              // A matched new member that has not moved needs nothing, and one whose origin
              // differs by more than 0.001 on any axis is marked as moved.
              if (GlobalMembersClamp.SamePosition(BestBS.Componenti[BestBS.Componenti.Count - k], S.Componenti[S.Componenti.Count - k]))
              {
                BestBS.Componenti[BestBS.Componenti.Count - k].OP = ComponentOperation.NothingOP;
              }
              else
              {
                BestBS.Componenti[BestBS.Componenti.Count - k].OP = ComponentOperation.MoveOP;
              }
            }
          }
        }
        else
        {
          Macro.g_f_f("JJJJJJJJJJJJJJJJJJJJJ");
        }
      }
      return;
   }
  }
}
