/*
 * Static helpers used across the program: a 3D parallel-vector test, path and setting-line
 * parsing, launching the IE2 converter as a child process, host-name flags, a fallback assembly
 * resolver, and small Windows Forms utilities for grids, track bars and save dialogs. The parallel
 * test relies on shared state: InitParallelThreshold must run before IsParallel, because
 * IsParallel compares against the cosine stored in bat. DockBly4Calbeno registers
 * MyResolveEventHandler before calling DockBly4Calbeno2, so assemblies needed from then on can be
 * loaded from the application subfolder. SetMELNOTORMachinePure must run before
 * SetMELNOTORMachine, which reads its result.
 */
using MileLinGL;
using SolveLin;
using InterProcessComm;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal partial class Module1
{
    internal static void InitParallelThreshold()
    {
        // The cosine of 0.001 radian is about 0.9999995, so two vectors only count as parallel
        // when the angle between them is within 0.001 rad of 0° or 180°.
        float num = cosf(0.001f);
        bat = num;
    }

    internal static double Vec3Dot(double[] v1, double[] v2)
    {
        // Dot product of the first three components; any further elements are ignored.
        return v1[1] * v2[1] + v1[0] * v2[0] + v1[2] * v2[2];
    }

    internal static double Vec3Mod(double[] v1)
    {
        double y;
        // Euclidean length of the first three components.
        return Math.Sqrt(checked(v1[1] * v1[1] + v1[0] * v1[0] + (y = v1[2]) * y));
    }

    internal static bool IsParallel(double[] v1, double[] v2)
    {
        // The absolute value of dot/(|v1||v2|) is |cos θ|, so opposite directions also count as
        // parallel. A zero-length vector gives 0/0 = NaN, and NaN > bat is false, so it is never
        // reported parallel.
        return Math.Abs(Vec3Dot(v1, v2) / (Vec3Mod(v1) * Vec3Mod(v2))) > bat;
    }

    internal unsafe static string CheckIfCustom(string StepFile)
    {
        // Both paths are lower-cased and given backslashes so that the Replace below matches
        // regardless of case or slash style.
        string text = new string(hlf(hlt(*(long*)__imp_GL))).ToLower().Replace("/", "\\");
        string text2 = StepFile.ToLower().Replace("/", "\\").Replace(text, new string(hlf(hlu(*(long*)__imp_GL))).Replace("/", "\\"));
        string result;
        // If no file exists at the rewritten path, the caller gets the untouched input string
        // back.
        if (File.Exists(text2))
        {
            result = text2;
        }
        else
        {
            result = StepFile;
        }
        return result;
    }

    internal unsafe static void GetNameAndNumber(string line, string radice, int* num, ref string name)
    {
        // Takes everything after the first '='. Example: "x=3;Top" gives num 3 and name "Top";
        // "x=7" gives num 7 and name "Layer 7". Convert.ToInt32 throws on non-numeric text.
        string text = line.Substring(checked(line.IndexOf("=") + 1));
        if (text.Contains(";"))
        {
            string[] array = text.Split(new char[]
            {
                ';'
            });
            *num = Convert.ToInt32(array[0]);
            name = array[1];
        }
        else
        {
            int num2 = Convert.ToInt32(text);
            *num = num2;
            name = "Layer " + num2;
        }
    }

    internal static bool ConvertUsingIE2(string pathIN, string pathOUT)
    {
        // The user is asked before an existing output is replaced; answering No aborts with false.
        if (File.Exists(pathOUT))
        {
            if (MessageBox.Show("The file " + pathOUT + " already exists::\r\n Do you want to continue and overwrite it ?", "Overwrite", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return false;
            }
            bool result;
            try
            {
                // The old output is removed first, and a failed delete aborts with false.
                File.Delete(pathOUT);
            }
            catch (Exception)
            {
                MessageBox.Show("The file " + pathOUT + " could not be overwritten", "Error");
                result = false;
                return result;
            }
        }
        ProcessStartInfo processStartInfo = new ProcessStartInfo();
        processStartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "converter");
        processStartInfo.FileName = Path.Combine(processStartInfo.FileName, "IE2.exe");
        processStartInfo.Arguments = pathIN;
        string text;
        // For .melnotor output only the input path is passed, so the converter picks the output
        // location itself; other targets get both paths in quotes.
        if (Path.GetExtension(pathOUT).ToLower() == ".melnotor")
        {
            text = "\"";
            processStartInfo.Arguments = text + pathIN + text;
        }
        else
        {
            text = "\"";
            processStartInfo.Arguments = string.Concat(new string[]
            {
                text,
                pathIN,
                text,
                " ",
                text,
                pathOUT,
                text
            });
        }
        Process process = new Process();
        process.StartInfo = processStartInfo;
        // Blocks the calling thread until the converter exits; true is returned whatever the exit
        // code.
        process.Start();
        if (!process.HasExited)
        {
            process.WaitForExit();
        }
        return true;
    }

    internal static void SetMELNOTORMachinePure()
    {
        // Exact, case-sensitive match of COMPUTERNAME against a fixed list of host names.
        Module1.MELNOTORMachinePure = (Environment.GetEnvironmentVariable("COMPUTERNAME") == "DEV-PC-01" || Environment.GetEnvironmentVariable("COMPUTERNAME") == "DEV-PC-02" || Environment.GetEnvironmentVariable("COMPUTERNAME") == "DEV-PC-03");
    }

    internal static void SetMELNOTORMachine()
    {
        // Builds on MELNOTORMachinePure, so SetMELNOTORMachinePure has to be called first.
        Module1.MELNOTORMachine = (Module1.MELNOTORMachinePure || Environment.GetEnvironmentVariable("COMPUTERNAME") == "DEV-PC-04" || Environment.GetEnvironmentVariable("COMPUTERNAME").ToUpper() == "DEV-PC-05");
    }

    internal static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
    {
        // A request without a comma is not a full assembly name and is left to other handlers.
        if (args.Name.IndexOf(",") < 0)
        {
            return null;
        }
        // "Foo, Version=..." becomes "Foo.dll", which is looked for in the application folder
        // beside the executable.
        string path = args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";
        string text = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "application\\" + Path.GetFileName(path));
        Assembly result;
        if (File.Exists(text))
        {
            result = Assembly.LoadFrom(text);
        }
        else
        {
            result = null;
        }
        return result;
    }

    internal unsafe static HWND__* DockBly4Calbeno44(HWND__* parentHWND)
    {
        return null;
    }

    internal unsafe static HWND__* DockBly4Calbeno(HWND__* parentHWND)
    {
        AppDomain.CurrentDomain.AssemblyResolve += Module1.MyResolveEventHandler;
        return Module1.DockBly4Calbeno2(parentHWND);
    }

    internal static void DockBly4CalbenoClose()
    {
        if (AlsaRel.PridaRoC.MainInstance != null)
        {
            // Close has to run on the form's own UI thread; Invoke marshals the call there and
            // waits.
            if (AlsaRel.PridaRoC.MainInstance.MachineForm.InvokeRequired)
            {
                SetTextDelegate @object = new SetTextDelegate(AlsaRel.PridaRoC.MainInstance.MachineForm.Close);
                AlsaRel.PridaRoC.MainInstance.MachineForm.Invoke(@object);
            }
            else
            {
                AlsaRel.PridaRoC.MainInstance.MachineForm.Close();
            }
        }
    }

    internal static void ScrollRowIntoView(DataGridView dataGridView, int rowIndex)
    {
        // Example: 10 rows fully shown starting at row 20. Rows 20–29 need no scroll; row 5
        // becomes the new top row; row 35 gives 35 − 10 + 1 = 26, so row 35 ends up as the last
        // visible row.
        if (rowIndex >= 0 && rowIndex < dataGridView.RowCount)
        {
            int num = dataGridView.DisplayedRowCount(false);
            int first = dataGridView.FirstDisplayedScrollingRowIndex;
            int num2;
            if (rowIndex < first)
            {
                num2 = rowIndex;
            }
            else
            {
                if (rowIndex <= first + num - 1)
                {
                    return;
                }
                num2 = rowIndex - num + 1;
            }
            // FirstDisplayedScrollingRowIndex throws for a hidden row, so the target row is made
            // visible first.
            dataGridView.Rows[num2].Visible = true;
            dataGridView.FirstDisplayedScrollingRowIndex = num2;
        }
    }

    internal static bool OverControl(Control C)
    {
        Point point = Control.MousePosition;
        // MousePosition is in screen coordinates and is converted before testing against the
        // client rectangle.
        point = C.PointToClient(point);
        return C.ClientRectangle.Contains(point);
    }

    internal unsafe static AlsaRel.Face_Group_DataW FindEFw(List<AlsaRel.Face_Group_DataW> DRH, Face_Group_DataR* FGDR)
    {
        int num = 0;
        // Linear search by record pointer identity; null when no entry matches.
        while (num < DRH.Count)
        {
            if (DRH[num].FaceGroupRecord == FGDR)
            {
                return DRH[num];
            }
            num = checked(num + 1);
        }
        return null;
    }

    internal static void setTrack(TrackBar T, TextBox Te, int newval)
    {
        // The range is widened before Value is set, because a value outside Minimum–Maximum
        // throws.
        if (T.Minimum > newval)
        {
            T.Minimum = newval;
        }
        if (T.Maximum < newval)
        {
            T.Maximum = newval;
        }
        T.Value = newval;
        Te.Text = "" + T.Value;
    }

    internal unsafe static void setTrackMinMax(TrackBar T, TextBox tx, int newMin, int newMax, double* pdval, double mult)
    {
        // A bound of −3000 or lower means that bound is left unchanged. Example: Value 50, newMax
        // 40, mult 0.1 gives Value 40, text "40" and *pdval 4.0, clamped before Maximum shrinks so
        // the assignment cannot throw.
        if (newMin >= -3000)
        {
            if (T.Value < newMin)
            {
                T.Value = newMin;
                tx.Text = "" + T.Value;
                *pdval = (double)T.Value * mult;
            }
            T.Minimum = newMin;
        }
        if (newMax >= -3000)
        {
            if (T.Value > newMax)
            {
                T.Value = newMax;
                tx.Text = "" + T.Value;
                *pdval = (double)T.Value * mult;
            }
            T.Maximum = newMax;
        }
    }

    internal static string SpecifyB4LCL()
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog
        {
            CheckPathExists = true,
            CheckFileExists = false,
            DefaultExt = ".b4l"
        };
        // Cancel yields null, which callers must check; otherwise the chosen path is returned,
        // with ".b4l" added when the user typed no extension.
        if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
        {
            return null;
        }
        return saveFileDialog.FileName;
    }
}
