/*
 * Converts a Heidenhain-style CNC program into an XML document whose "Bly" root holds an ordered
 * list of command elements: StartOp, SetName, SetColor, AggiungiAssemblato, MoveMachineCompo,
 * AddPoint or AddPointAbsolute, and EndOp. Both public entry points go through ConvertCnc2BlyXml,
 * which opens the source and, only for a ".h" extension, passes the reader to ConvertH2Bly, the
 * line-by-line interpreter. Label calls and jumps are followed by seeking the stream, using a
 * running byte count as the position. Per-run values live in static fields that the helpers read,
 * so two conversions must not run at the same time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using System.Drawing;
using System.Text;
using System.Xml.Linq;
using static CNC2Bly.Routines;
using System.Windows.Forms;

namespace CNC2Bly
{
    public static class Cnc2Bly
    {
        /// <summary>
        /// Null is the starting result, and callers get it back when the extension is not ".h" or
        /// when an exception stops the conversion.
        /// </summary>
        public enum ErrorCode
        {
            Ok = 0,
            Null = -1,
            NoSourceFile = -2
        }

        private enum FileType
        {
            Heidenhain = 0
        }

        private enum MoveType
        {
            Linear = 0,
            CircleCenter = 1,
            CircleFinish = 2
        }

        public delegate void CallbackDelegate(double value);

        private static FileType _fileType;

        private static string _fileName;

        private static long _fileLength;

        private static int _bufferSize = 5000;

        /// <summary>
        /// Set from the first line of each run; when true, every X, Y and Z value read is
        /// multiplied by 25.4.
        /// </summary>
        private static bool _isInches = false;

        /// <summary>
        /// Sent as P1 of the SetColor that marks the start of a run of rapid moves.
        /// </summary>
        private static int _maxRapid = 40000;

        /// <summary>
        /// Bytes consumed so far, counted by re-encoding each line plus Environment.NewLine. It is
        /// also saved and restored as the stream position for label returns, so it matches the real
        /// offset only when the file's line endings and encoding agree with that count.
        /// </summary>
        private static long _charCount;

        private static Color _colorRapid = Color.Red;
        private static Color _colorFeed = Color.LimeGreen;
        private static Color _colorCutter = Color.Green;
        private static Color _colorShank = Color.Yellow;
        private static Color _colorHolder = Color.Red;

        /// <summary>
        /// Returns NoSourceFile with an empty string before any work. Otherwise the XML text is
        /// returned even when the result is not Ok, and it holds whatever elements were added
        /// before the failure.
        /// </summary>
        public static ErrorCode ConvertCnc2Bly2(string sourceFileName, out string blyInstructions, CallbackDelegate callback)
        {
            blyInstructions = string.Empty;
            if (!File.Exists(sourceFileName)) return ErrorCode.NoSourceFile;
            ErrorCode result = ConvertCnc2BlyXml(sourceFileName, out XDocument doc, callback);
            blyInstructions = doc.ToString();
            return result;
        }

        /// <summary>
        /// The destination is deleted first and the document is saved whatever the result. A
        /// missing source, a non-".h" source or a failure still leaves a file with an empty or
        /// partial Bly root.
        /// </summary>
        public static ErrorCode ConvertCnc2Bly(string sourceFileName, string destFileName, CallbackDelegate callback)
        {
            if (File.Exists(destFileName))
                File.Delete(destFileName);
            ErrorCode result = ConvertCnc2BlyXml(sourceFileName, out XDocument doc, callback);
            doc.Save(destFileName);
            return result;
        }

        private static ErrorCode ConvertCnc2BlyXml(string sourceFileName, out XDocument dest, CallbackDelegate callback)
        {
            dest = new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement("Bly", string.Empty));
            if (!File.Exists(sourceFileName)) return ErrorCode.NoSourceFile;
            _fileName = sourceFileName;
            _fileLength = new FileInfo(sourceFileName).Length;
            ErrorCode result = ErrorCode.Null;
            try
            {
                using (FileStream fs = File.OpenRead(sourceFileName))
                {
                    using (StreamReader streamReader = new StreamReader(fs, Encoding.UTF8, true, _bufferSize))
                    {
                        if (Path.GetExtension(sourceFileName).Equals(".h", StringComparison.CurrentCultureIgnoreCase))
                        {
                            _fileType = FileType.Heidenhain;
                            result = ConvertH2Bly(streamReader, dest.Root, callback);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // The exception is shown and swallowed. Result is still Null, while dest keeps the
                // elements added so far.
                MessageBox.Show($"{ex.Message}\r\n{ex.StackTrace}", "CNC2Bly", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return result;
            }
        }

        private static ErrorCode ConvertH2Bly(StreamReader streamReader, XElement root, CallbackDelegate callback)
        {
            // Bit mask of axes seen so far (X=1, Y=2, Z=4); points are emitted only once it
            // reaches 7, so no point goes out with a coordinate never set. For example, "L X10"
            // gives 1, then "L Y5 Z2" gives 7 and the first AddPoint.
            int block = 0;
            int lineCount = 0;
            XAttribute attCallback = null;
            // attCallback is never assigned, so progress is reported every tenth line.
            int callbackModulo = (attCallback == null) ? 10 : int.Parse(attCallback.Value);

            Point3D cp = new Point3D();

            string line;
            MoveType moveType;
            bool absMove = false;
            bool useRapid = false;
            double f = 0;
            List<Variable> variables = new List<Variable>();
            int tool = 0;

            // Lines starting with these after normalization (for example "BEGIN PGM" becomes
            // "BEGINPGM") are skipped entirely.
            List<string> stopWords = new List<string>() { @"BEGIN", @"END", @"FN17", @"FN18", @"*-", "TCHPROBE" };
            // Stack of pending jumps; the last entry is the active one, first searched for and
            // later returned from.
            List<Labels> listLabels = new List<Labels>();
            _charCount = 0;

            root.Add(new XElement("StartOp"));
            root.Add(new XElement("SetName", new XAttribute(@"P1", Path.GetFileName(_fileName))));

            while ((line = streamReader.ReadLine()) != null)
            {
                _charCount += streamReader.CurrentEncoding.GetByteCount((line + Environment.NewLine).ToArray());
                RemoveComments(ref line);
                // A trailing "~" continues the statement: the marker is dropped and the next
                // physical line appended. Its bytes are counted too, so a saved position lands
                // after the whole statement.
                while (line.EndsWith("~"))//NEXT LINE
                {
                    string nextLine = streamReader.ReadLine();
                    if (nextLine == null) break;
                    _charCount += streamReader.CurrentEncoding.GetByteCount((nextLine + Environment.NewLine).ToArray());
                    RemoveComments(ref nextLine);
                    line = line.Remove(line.Length - 1) + nextLine;
                }

                lineCount += 1;
                if (callback != null)
                    if (lineCount % callbackModulo == 0)
                        callback((double)_charCount / _fileLength * 100);
                // Order matters: leading row digits go first, then comments again for joined
                // lines, then spaces, then case. So "12 L X+10 Y-5 FMAX" becomes "LX+10Y-5FMAX".
                RemoveRowNumbers(ref line);
                RemoveComments(ref line);
                line = line.Replace(" ", string.Empty).ToUpper();
                if (lineCount == 1)
                {
                    // A first line such as "BEGIN PGM 1 INCH" ends with "INCH" once normalized and
                    // turns inch scaling on.
                    _isInches = line.EndsWith("INCH");
                }

                if (!stopWords.Any(s => line.StartsWith(s, StringComparison.CurrentCultureIgnoreCase)))
                {
                    //cerca label, cerca riga
                    if (listLabels.Any() && !listLabels.Last().Found) //labels have been found in the program
                    {
                        if (line.Equals(listLabels.Last().Label))
                            listLabels.Last().Found = true;//found a label, so stop searching and continues normaly to read the program
                    }
                    else
                    {
                        if (listLabels.Any())
                            listLabels.Last().RowsCount += 1;

                        // An LBL line met outside a search ends a subprogram; with no pending jump
                        // it is ignored.
                        if (line.StartsWith("LBL"))//fine sottoprogramma
                        {
                            if (!listLabels.Any()) continue;
                            bool isCall = listLabels.Last().IsCall;
                            // DiscardBufferedData is needed because StreamReader has already read
                            // ahead from the old position; _charCount is reset to stay in step.
                            streamReader.BaseStream.Position = listLabels.Last().Position;
                            _charCount = listLabels.Last().Position;
                            streamReader.DiscardBufferedData();

                            listLabels.RemoveAt(listLabels.Count - 1);

                            // When the popped entry was the last one and came from a GOTO,
                            // conversion ends; a finished CALL resumes after its call line.
                            if (!listLabels.Any() && !isCall) break;//terminato
                        }
                        else if (line.StartsWith("STOP") || line.Equals("M30") || line.Equals("M2"))//stop o M30 o M2
                        {
                            // Inside a subprogram, STOP, M30 or M2 within its first three counted
                            // lines acts as a return to the caller; anywhere else it ends the
                            // conversion.
                            if (listLabels.Any() && listLabels.Last().RowsCount <= 3)//stop o M30 o M2 nel sottoprogramma entro le prime tre righe non lo considero altrimenti esco (caso particolare)
                            {
                                streamReader.BaseStream.Position = listLabels.Last().Position;
                                _charCount = listLabels.Last().Position;
                                streamReader.DiscardBufferedData();

                                listLabels.RemoveAt(listLabels.Count - 1);
                            }
                            else break;
                        }
                        else
                        {
                            // Any line containing GOTOLBL is followed as a jump, whatever precedes
                            // it on the line.
                            if (line.StartsWith("CALLLBL") || (line.Contains("GOTOLBL")))
                            {
                                string word = line.Remove(0, line.LastIndexOf("LBL", StringComparison.CurrentCultureIgnoreCase));
                                int rep = word.LastIndexOf("REP");
                                // The label is taken from the last "LBL", and a REP suffix of
                                // digits or "/" is cut. So "CALLLBL1REP2" gives "LBL1", matching
                                // the target line "LBL 1"; rep >= 3 keeps REP after "LBL".
                                if (rep >= 3 && word.Substring(rep + 3).All(c => char.IsDigit(c) || c == '/')) word = word.Remove(rep);
                                // Position is the byte count after the calling statement, where
                                // reading resumes on return.
                                listLabels.Add(new Labels() { Label = word, Position = _charCount, IsCall = line.StartsWith("CALLLBL") });
                            }
                            else if (line.StartsWith("FN0:"))
                            {
                                //FN0:Q1=10.5
                                line = line.Remove(0, "FN0:".Length);
                                // Only literal values are stored, so "FN0:Q1=10.5" adds Q1 = 10.5.
                                // A later assignment to the same name is appended and found first
                                // by FindLast.
                                string varName = line.Substring(0, line.IndexOf('='));
                                double varValue = Str2Double(line.Substring(line.IndexOf('=') + 1));
                                variables.Add(new Variable() { Name = varName, Value = varValue });
                            }
                            else if (line.Contains("FMAX"))
                            {
                                // Emitted only on the switch from feed to rapid; P2 is tool, which
                                // this method leaves at 0.
                                if (!useRapid)
                                {
                                    root.Add(new XElement("SetColor", new XAttribute("P1", _maxRapid), new XAttribute("P2", tool), new XAttribute("P3", _colorRapid.R), new XAttribute("P4", _colorRapid.G), new XAttribute("P5", _colorRapid.B), new XAttribute("P6", Path.GetFileName(_fileName))));
                                }
                                useRapid = true;
                                f = 0;
                                // "FMAX" contains A and X, which the rotary-axis and X checks
                                // below would otherwise match.
                                line = line.Replace("FMAX", string.Empty);
                            }
                            else if (line.StartsWith("L") && line.Contains("F"))
                            {
                                useRapid = false;
                                // The feed is everything after the first F, so "LX10F500" gives
                                // 500. "FQ2" reads the latest FN0 value of Q2 and throws if none
                                // was assigned.
                                string speed = line.Substring(line.IndexOf('F') + 1);
                                if (speed.StartsWith("Q"))
                                {
                                    double varName = Str2Double(speed.Substring(1));
                                    Variable var = variables.FindLast(x => x.Name.Equals($"Q{varName}"));
                                    if (var == null) throw new Exception(string.Format("Unable to find var. {0}", varName));
                                    f = var.Value;
                                }
                                else
                                {
                                    f = Str2Double(speed);
                                }
                                // Unlike the rapid case, a SetColor is emitted for every feed
                                // line, even when f is unchanged.
                                root.Add(new XElement("SetColor", new XAttribute("P1", f), new XAttribute("P2", tool), new XAttribute("P3", _colorFeed.R), new XAttribute("P4", _colorFeed.G), new XAttribute("P5", _colorFeed.B), new XAttribute("P6", Path.GetFileName(_fileName))));
                            }

                            // This test is outside the chain above, so a FMAX or feed line still
                            // reaches the move handling.
                            if (line.StartsWith("TOOLCALL"))
                            {
                                //TOOLCALL=..Z S..F DL..R..
                                string name = string.Empty;
                                LoadTool(ref name, line, out double dl, out double dr);
                                root.Add(new XElement("AggiungiAssemblato", new XAttribute("P1", name), new XAttribute("P2", _colorCutter.R), new XAttribute("P3", _colorCutter.G), new XAttribute("P4", _colorCutter.B), new XAttribute("P5", _colorShank.R), new XAttribute("P6", _colorShank.G), new XAttribute("P7", _colorShank.B), new XAttribute("P8", _colorHolder.R), new XAttribute("P9", _colorHolder.G), new XAttribute("P10", _colorHolder.B)));
                            }
                            else
                            {
                                if (line.StartsWith("L"))
                                {
                                    // Each of A, B and C that is present emits a MoveMachineCompo
                                    // with its value. GetCoord removes that text from line, so the
                                    // X, Y, Z handling below no longer sees it.
                                    if (line.Contains("A") || line.Contains("B") || line.Contains("C"))
                                    {
                                        string[] axes = new string[] { "A", "B", "C" };
                                        foreach (string axe in axes)
                                        {
                                            if (line.Contains(axe))
                                            {
                                                root.Add(new XElement("MoveMachineCompo", new XAttribute("P1", axe), new XAttribute("P2", Str2Double(GetCoord(ref line, axe)))));
                                            }
                                        }
                                    }
                                }

                                if (line.StartsWith("L"))
                                {
                                    if (line.Contains("X") || line.Contains("Y") || line.Contains("Z"))
                                    {
                                        // Only the axes on the line change, so cp keeps earlier
                                        // values for the others; absMove is true when M91 appears.
                                        LoadPoint(ref cp, line, out moveType, out absMove);
                                        if (block != 7)
                                        {
                                            if (line.Contains("X")) block |= 1;
                                            if (line.Contains("Y")) block |= 2;
                                            if (line.Contains("Z")) block |= 4;
                                        }
                                        if (block == 7)
                                            root.Add(new XElement($"AddPoint{(absMove ? "Absolute" : string.Empty)}", new XAttribute("P1", cp.X), new XAttribute("P2", cp.Y), new XAttribute("P3", cp.Z)));
                                    }
                                }
                            }//toolcall
                        }
                    }
                }//cerca stop words
            }//cerca riga

            root.Add(new XElement("EndOp"));
            return ErrorCode.Ok;
        }

        private static void RemoveRowNumbers(ref string line)
        {
            switch (_fileType)
            {
                case FileType.Heidenhain:
                    // Only leading digits are dropped, so "15 L X+0" keeps " L X+0" and the space
                    // is removed later.
                    line = new string(line.SkipWhile(char.IsDigit).ToArray());
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void RemoveComments(ref string line)
        {
            switch (_fileType)
            {
                case FileType.Heidenhain:
                    if (line.Contains(';'))
                    {
                        // The "~" after a comment is put back so the continuation still joins the
                        // next line.
                        bool isNext = line.EndsWith("~");
                        line = line.Remove(line.IndexOf(';')) + ((isNext) ? "~" : string.Empty);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the text after the first match of pattern, up to the first character outside
        /// "+-.0123456789", and removes every copy of pattern plus value from line. For "X+10.5Y-3"
        /// and "X" it returns "+10.5" and leaves "Y-3". Callers check that pattern is present
        /// first.
        /// </summary>
        private static string GetCoord(ref string line, string pattern)
        {
            string result = line.Substring(line.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) + pattern.Length);
            for (int i = 0; i < result.Length; i++)
            {
                if (!"+-.0123456789".Contains(result[i]))
                {
                    result = result.Remove(i);
                    break;
                }
            }
            line = line.Replace(pattern + result, string.Empty);
            return result;
        }

        /// <summary>
        /// Strips an L, CC or C prefix to set moveType, then overwrites only the axes present,
        /// scaling by 25.4 in inch mode, so X+1 becomes 25.4.
        /// </summary>
        private static void LoadPoint(ref Point3D p, string line, out MoveType moveType, out bool absMove)
        {
            moveType = MoveType.Linear;
            switch (_fileType)
            {
                case FileType.Heidenhain:
                    absMove = line.Contains("M91");
                    if (line.StartsWith("L"))
                    {
                        moveType = MoveType.Linear;
                        line = line.Remove(0, 1);
                    }
                    else if (line.StartsWith("CC"))
                    {
                        moveType = MoveType.CircleCenter;
                        line = line.Remove(0, 2);
                    }
                    else if (line.StartsWith("C"))
                    {
                        moveType = MoveType.CircleFinish;
                        line = line.Remove(0, 1);
                    }

                    if (line.Contains('X'))
                    {
                        p.X = Str2Double(GetCoord(ref line, "X"));
                        if (_isInches)
                        {
                            p.X *= 25.4;
                        }
                    }
                    if (line.Contains('Y'))
                    {
                        p.Y = Str2Double(GetCoord(ref line, "Y"));
                        if (_isInches)
                        {
                            p.Y *= 25.4;
                        }
                    }
                    if (line.Contains('Z'))
                    {
                        p.Z = Str2Double(GetCoord(ref line, "Z"));
                        if (_isInches)
                        {
                            p.Z *= 25.4;
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Takes the tool name first, then DL and DR from what is left. So
        /// "TOOLCALL5ZS3000DL+0.1DR-0.05" gives tool "5", DL 0.1 and DR -0.05.
        /// </summary>
        private static void LoadTool(ref string tool, string line, out double DL, out double DR)
        {
            DL = 0;
            DR = 0;
            tool = string.Empty;
            switch (_fileType)
            {
                case FileType.Heidenhain:
                    //TOOLCALL = .. Z S .. DL .. DR .. DZL ..
                    if (line.Contains("TOOLCALL"))
                    {
                        tool = GetCoord(ref line, "TOOLCALL");
                    }
                    if (line.Contains("DL"))
                    {
                        DL = Str2Double(GetCoord(ref line, "DL"));
                    }
                    if (line.Contains("DR"))
                    {
                        DR = Str2Double(GetCoord(ref line, "DR"));
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }

    /// <summary>
    /// One pending label jump, pushed on CALL LBL or GOTO LBL and popped on return.
    /// </summary>
    internal class Labels
    {
        internal string Label = string.Empty;
        /// <summary>
        /// Byte offset after the calling statement, restored into the stream and _charCount on
        /// return.
        /// </summary>
        internal long Position;
        internal bool IsCall;
        internal bool Found;
        /// <summary>
        /// Lines handled since Label was found, checked by the three-row STOP rule.
        /// </summary>
        internal int RowsCount;
    }

    /// <summary>
    /// Current tool position; axes not named on a line carry over.
    /// </summary>
    public class Point3D
    {
        public double X;
        public double Y;
        public double Z;
    }
}
