/*
 * Loads a clamp layout saved as plain or gzip-compressed text, builds Clamp and Componente objects
 * from it and compares them with the clamps in OldClamps. Any2GL_ keeps a static index of library
 * folders (DDL), filled by ScanFiles, which Componente uses to resolve part names to files.
 * LeggiMELNOTOR checks and decompresses the file, LeggiMELNOTOR3 parses it line by line into
 * NewClamps, and ElaboraClamps then pairs new clamps with old ones and marks components as added,
 * removed, kept or moved. GlobalMembersClamp provides the geometric tests for that matching, and
 * other helpers mirror folders and start an external program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using MileLin;

	public static class GlobalMembersClamp
	{
	  /// <summary>
	  /// Scales the first three entries to unit length in place. A zero vector divides zero by
	  /// zero, so every entry becomes NaN.
	  /// </summary>
	  public static void unitize(double[] sub)
	{
	  double den = Math.Sqrt((sub[0] * sub[0]) + (sub[1] * sub[1]) + (sub[2] * sub[2]));
	  for (int i = 0; i < 3; i++)
	  {
		sub[i] = sub[i] / den;
	  }
	}
	/// <summary>
	/// True when both stacking axes (elements 8 to 10) point the same way within a dot product of
	/// 0.99, about 8 degrees, and the offset between the origins runs along B1's axis in either
	/// direction. Opposite axes give a dot product near -1 and fail. Two components at the same
	/// origin give a NaN offset, and because every NaN comparison is false they pass as aligned.
	/// </summary>
	public static bool SonoAlleneati(Any2GL.Componente B1, Any2GL.Componente B2)
	{
	  if (((B1.compoMat[8] * B2.compoMat[8]) + (B1.compoMat[9] * B2.compoMat[9]) + (B1.compoMat[10] * B2.compoMat[10])) <0.99)
	  {
		return false;
	  }
	  double[] subaxis =new double[] {B2.compoMat[12] - B1.compoMat[12], B2.compoMat[13] - B1.compoMat[13], B2.compoMat[14] - B1.compoMat[14]};
	  unitize(subaxis);
	  if (Math.Abs((B1.compoMat[8] * subaxis[0]) + (B1.compoMat[9] * subaxis[1]) + (B1.compoMat[10] * subaxis[2])) <0.99)
	  {
		return false;
	  }
	  return true;
	}
	/// <summary>
	/// Only the translations are compared, each coordinate within 0.001; rotation is ignored.
	/// </summary>
	public static bool SamePosition(Any2GL.Componente C1, Any2GL.Componente C2)
	{
	  for (int i = 0; i < 3; i++)
	  {
		if (Math.Abs(C1.compoMat[12 + i] - C2.compoMat[12 + i]) >0.001)
		{
		  return false;
		}
	  }
	  return true;
	}
	/// <summary>
	/// Returns the squared distance between the two origins, with no square root: offsets of 3, 4
	/// and 0 give 25, and ScoreBreilStackCouple divides by this value.
	/// </summary>
	public static double Distance(Any2GL.Componente C1, Any2GL.Componente C2)
	{
	  double t = 0;
	  for (int i = 0; i < 3; i++)
	  {
		t += Math.Pow(C1.compoMat[12 + i] - C2.compoMat[12 + i], 2);
	  }
	  return t;
	}
	}
	public static class ZIPUtility
	{
		/// <summary>
		/// Decompresses the whole gzip file into memory in 4096-byte chunks, then decodes it with a
		/// StreamReader. The StreamReader detects a byte order mark and otherwise reads UTF-8. The
		/// char buffer has one slot more than there are bytes, which is enough because decoding
		/// never yields more characters than bytes.
		/// </summary>
		public static string UnzipToString(string path)
		{
			FileStream fileReader= new FileStream(path,FileMode.Open);
			System.IO.Compression.GZipStream gzip=new System.IO.Compression.GZipStream(fileReader,System.IO.Compression.CompressionMode.Decompress);
			MemoryStream memoryWriter=new MemoryStream();
			byte[] buffer =new byte[4096];
			int read = 0;
			bool go = true;
			while (go)
			{
				read=gzip.Read(buffer, 0, buffer.Length);
				if (read == 0)
				{
					break;
				}
                memoryWriter.Write(buffer, 0, read);
			}
			MemoryStream memorySR= new MemoryStream(memoryWriter.ToArray());
			System.IO.StreamReader sr= new System.IO.StreamReader(memorySR);
			char[] dataRead=new char[memorySR.Length+1];
			int charRead=sr.Read(dataRead,0,dataRead.Length);
			string output=new string(dataRead,0,charRead);
			fileReader.Close();
			return output;
		}
        /// <summary>
        /// The StreamWriter writes UTF-8 into the gzip stream, and closing it finishes the gzip
        /// data before the file is closed.
        /// </summary>
        public static void Zip(string File, string TextToCompress)
        {
            FileStream fileWriter = new FileStream(File, FileMode.Create, FileAccess.Write);
            System.IO.Stream WriteStream = (System.IO.Stream)fileWriter;
            System.IO.StreamWriter FileWrite = new System.IO.StreamWriter(new System.IO.Compression.GZipStream(WriteStream, System.IO.Compression.CompressionMode.Compress));
            FileWrite.Write(TextToCompress);
            FileWrite.Close();
            fileWriter.Close();
        }
        /// <summary>
        /// Returns a writer over a gzip stream on the new file. The caller must close FileWrite,
        /// which also closes the gzip stream and fs, or the compressed file is left incomplete.
        /// </summary>
        public static void ReturnStreams(string File, out FileStream fs, out StreamWriter FileWrite)
        {
            fs = new FileStream(File, FileMode.Create, FileAccess.Write);
            System.IO.Compression.GZipStream com = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Compress);
            FileWrite = new System.IO.StreamWriter(com);
        }
        /// <summary>
        /// Uses the same read loop as UnzipToString but returns the decompressed bytes without
        /// decoding them to text.
        /// </summary>
        public static byte[] UnzipToCharArray(string path)
        {
            FileStream fileReader = new FileStream(path, FileMode.Open);
            System.IO.Compression.GZipStream gzip = new System.IO.Compression.GZipStream(fileReader, System.IO.Compression.CompressionMode.Decompress);
            MemoryStream memoryWriter = new MemoryStream();
            byte[] buffer = new byte[4096];
            int read = 0;
            bool go = true;
            while (go)
            {
                read = gzip.Read(buffer, 0, buffer.Length);
                if (read == 0)
                {
                    break;
                }
                memoryWriter.Write(buffer, 0, read);
            }
            byte[] output = new MemoryStream(memoryWriter.ToArray()).ToArray();
            fileReader.Close();
            return output;
        }
	}
	namespace Any2GL
	{
	#region SacrificialP

	public class SacrificialP
	{
		public string ID;
		/// <summary>
		/// A '|'-separated list: field 0 is the first value Diams returns, field 2 is an angle in
		/// degrees that Diams uses, and field 3 is read into H.
		/// </summary>
		public string DD;
		public double[] MatSP;
		public object body;
		/// <summary>
		/// This default is kept when no DD string is given.
		/// </summary>
		public double H = 10;

        public SacrificialP(string ID_, string DD_, double[] Mat_)
        {
            ID = ID_;
            DD = DD_;
            if (DD != null)
            {
                string[] saF = DD.Split('|');
                H = Convert.ToDouble(saF[3]); 
            }
            if (Mat_ != null)
            {
                // Cloned because the reader passes one shared matrix buffer for every line.
                MatSP = (double[])Mat_.Clone();
            }
        }

        /// <summary>
        /// Returns field 0 of DD unchanged and, second, field 0 plus twice H times the tangent of
        /// the field 2 angle. With "20", an angle of 45 and H of 10, that is 20 + 2·10·1 = 40. Both
        /// conversions use the current culture.
        /// </summary>
        public string[] Diams
        {
            get
            {
                string[] saF=DD.Split('|');
                return (new string[]{saF[0], (Convert.ToDouble(saF[0])+H*Math.Tan(Convert.ToDouble(saF[2])*Math.PI/180)*2).ToString()});
            }
        }
	}
	#endregion

	public class DirData
    {
        /// <summary>
        /// Indexes only the files directly inside DI. Full paths and bare names are upper-cased and
        /// stored at the same index in both lists, so a hit in simpleFilenames gives its path at
        /// that index in fileNames. DI.Name is the folder's own name, so dirName and lastFolder
        /// hold the same value.
        /// </summary>
        public DirData(DirectoryInfo DI)
        {
            dirName = DI.Name.TrimEnd('\\');
            lastFolder = Path.GetFileName(dirName);
            FileInfo[] FIs=DI.GetFiles();
            fileNames = new List<string>();
            simpleFilenames = new List<string>();
            foreach (FileInfo FF in FIs)
            {
                fileNames.Add(FF.FullName.ToUpper());
                simpleFilenames.Add(Path.GetFileName(FF.FullName).ToUpper());
            }
        }
        public string lastFolder;
        public string dirName;
        public List<string> fileNames;
        public List<string> simpleFilenames;
    }

	#region Any2GL_
	//Main class
	public class Any2GL_
	{
		/// <summary>
		/// Shared by all instances; ScanFiles falls back to GLInstallDir while this is null, and a
		/// GLInstallDir= line in a save file replaces it.
		/// </summary>
		public static string LibraryDirRoot=null;
		/// <summary>
		/// GetFilenameAny2GL searches this list in order, so when two folders hold the same file
		/// name, the one added first wins.
		/// </summary>
		public static List<DirData> DDL = new List<DirData>();
		public string nomeFile;
        public string outputFolder;
		public string Versioin;
		public string GLInstallDir;
		public List<Clamp> OldClamps = new List<Clamp>();
		public List<Clamp> NewClamps = new List<Clamp>();
		public string CameraMatrixString;
		public System.Diagnostics.Process pr;
		public string LastCommCode;
		public bool PropagateHoles = true;
		/// <summary>
		/// A static guard, so only one LeggiMELNOTOR can run at a time across all instances.
		/// </summary>
		static bool reading = false;

		/// <summary>
		/// TrovaPathEVersione must run first, because ScanFiles uses GLInstallDir when
		/// LibraryDirRoot is unset.
		/// </summary>
		public Any2GL_()
		{
			TrovaPathEVersione();
			ScanFiles();

		}
		/// <summary>
		/// Appends one DirData for each direct subfolder of Root. Root's own files and deeper
		/// folders are not indexed, and DDL is not cleared here.
		/// </summary>
		public void ScanFiles2(string Root)
		{
			DirectoryInfo DI = new DirectoryInfo(Root);
            foreach (DirectoryInfo DICH in DI.GetDirectories())
            {
                DDL.Add(new DirData(DICH));
            }
		}
		/// <summary>
		/// Rebuilds DDL. Custom subfolders go first, so they take precedence. Next come the
		/// subfolders of ClampComponents, or of FCSSYSTEM when ClampComponents is absent. Last come
		/// the subfolders of ThirdPoints under the chosen folder. ThirdPoints's own files are
		/// already indexed by the previous scan, since ThirdPoints is itself one of that folder's
		/// subfolders.
		/// </summary>
		public void ScanFiles()
		{
			DDL.Clear();
            if (LibraryDirRoot==null)
            {
                LibraryDirRoot = GLInstallDir;
            }

            string path = Path.Combine(LibraryDirRoot, "Custom");
			if (Directory.Exists(path))
			{
					ScanFiles2(path);
			}
            path = Path.Combine(LibraryDirRoot, "ClampComponents");
            if (!Directory.Exists(path))
            {
                path = Path.Combine(LibraryDirRoot, "FCSSYSTEM");
            }
			// This path is scanned without an existence check, so a root holding neither folder
			// makes GetDirectories throw.
			ScanFiles2(path);
            string path2 = Path.Combine(path, "ThirdPoints");
            if (Directory.Exists(path2))
            {
                ScanFiles2(path2);
            }
		}
		/// <summary>
		/// Strips '&lt;' and '&gt;' and upper-cases the name. It then returns the full path from
		/// the first indexed folder holding a file of exactly that name, together with that
		/// folder's name. On a miss, fileName gets the normalized name, lastFolder is left
		/// unchanged and the result is false.
		/// </summary>
		public static bool GetFilenameAny2GL(string Name, ref string fileName,ref string lastFolder)
		{
			Name = Name.Replace("<", "").Replace(">", "");
			Name = Name.ToUpper();
			foreach (DirData DD in DDL)
			{
                if (DD.simpleFilenames.Contains(Name))
                {
                    fileName = DD.fileNames[DD.simpleFilenames.IndexOf(Name)];
                    lastFolder = DD.lastFolder;
                    
                    return true;
                }
			}
			fileName = Name;
            Macro.g_f_f("Not Found3=" + Name + "  DDL.Count=" + DDL.Count.ToString());
			return false;
		}
		/// <summary>
		/// Uses the program's base folder if it holds both FCSSystem and ClampComponents, and
		/// otherwise its parent; the parent itself is not checked.
		/// </summary>
		public void TrovaPathEVersione()
		{
         GLInstallDir = AppDomain.CurrentDomain.BaseDirectory;
         GLInstallDir = GLInstallDir.TrimEnd('\\');
      if ((!Directory.Exists(Path.Combine(GLInstallDir, "FCSSystem"))) || (!Directory.Exists(Path.Combine(GLInstallDir, "ClampComponents"))))
      {
         GLInstallDir = Path.GetDirectoryName(GLInstallDir);
      }
		}
		/// <summary>
		/// Mirrors From into To and recurses into subfolders. A file is copied when it is missing
		/// in To or the source is at least 2 seconds newer. A source 1.5 s newer is skipped, one 3
		/// s newer is copied, and a newer destination is left alone. Files in To with no same-named
		/// file in From, compared ignoring case, are deleted. Copy and delete failures are ignored,
		/// and extra subfolders in To are kept.
		/// </summary>
		public static void SyncroFolder(string From, string To)
		{
			if (!Directory.Exists(To))
			{
				Directory.CreateDirectory(To);
			}
			string[] FromFileName = Directory.GetFiles(From, "*.*");
			string[] ToFileName = Directory.GetFiles(To, "*.*");
			string[] FromFileName2 = new string[FromFileName.Length];
			string[] ToFileName2 = new string[ToFileName.Length];
			for (int I = 0; I < FromFileName.Length; I++)
			{
				FromFileName2[I] = Path.GetFileName(FromFileName[I]).ToUpper();
			}
			for (int I = 0; I < ToFileName.Length; I++)
			{
				ToFileName2[I] = Path.GetFileName(ToFileName[I]).ToUpper();
			}
			for (int I = 0; I < FromFileName.Length; I++)
			{
				string NewFDest = Path.Combine(To, Path.GetFileName(FromFileName[I]));
				if (File.Exists(NewFDest))
				{
                    if ((File.GetLastWriteTimeUtc(FromFileName[I]).Subtract(File.GetLastWriteTimeUtc(NewFDest)).TotalSeconds) < 2)
                    {
						continue;
					}
				}
				try
				{
					File.Copy(FromFileName[I], NewFDest, true);
				}
				catch (Exception)
				{
				}
			}
			for (int I = 0; I < ToFileName2.Length; I++)
			{
				if (Array.IndexOf(FromFileName2, ToFileName2[I]) <0)
				{
					try
					{
						File.Delete(ToFileName[I]);
					}
					catch (Exception)
					{
					}
				}
			}
			FromFileName = Directory.GetDirectories(From, "*.*");
			for (int I = 0; I < FromFileName.Length; I++)
			{
				// The target name comes from GetFileNameWithoutExtension, so a source folder named
				// "A.B" is mirrored into To\A.
				SyncroFolder(FromFileName[I], Path.Combine(To, Path.GetFileNameWithoutExtension(FromFileName[I])));
			}
		}

		/// <summary>
		/// True for paths beginning with two slashes of either kind; otherwise it checks whether
		/// the drive of the path's root is a network drive.
		/// </summary>
		public static bool IsOnNetwork(string ExeName)
		{
			if (ExeName.StartsWith(@"\\") || ExeName.StartsWith("//"))
			{
				return true;
			}
			DriveInfo drive = new DriveInfo(Path.GetPathRoot(ExeName));
			return (drive.DriveType == DriveType.Network);
		}
		/// <summary>
		/// Starts normelio.exe from GLInstallDir with the quoted Files path and "NX2GL|" plus
		/// CommCode as arguments. CommCode is stored even when nothing is started. No second
		/// process starts while pr is still running, and start failures are shown in a message box.
		/// </summary>
		public void LanciaGuideLine(string Files, string CommCode)
		{
			LastCommCode = CommCode;
            Macro.g_f_f("LastCommCode=" + LastCommCode);
			if ((pr != null) && (!pr.HasExited))
			{
				return;
            }
      ProcessStartInfo psi = new ProcessStartInfo();
      psi.FileName= Path.Combine(GLInstallDir, "normelio.exe");
      Macro.g_f_f("psi.FileName=" + psi.FileName);
			try
			{
				psi.Arguments = "\"" + Files + "\" NX2GL|" + CommCode;
				pr = new Process();
				pr.StartInfo = psi;
				pr.Start();
				pr.Exited+=new EventHandler(pr_Exited);

			}
			catch (Exception ex)
			{
            System.Windows.Forms.MessageBox.Show("Error : " + ex.Message + "\r\n" + ex.StackTrace, "Error");
			}
		}

        void pr_Exited(object sender, EventArgs e)
        {
            // Clearing pr when the Exited event is raised lets the next LanciaGuideLine call start
            // a new process.
            pr = null;
        }

        /* module of a 3d vector*/
        private static double Vec3Mod(double[] v1) { return Math.Sqrt((v1[0] * v1[0]) + (v1[1] * v1[1]) + (v1[2] * v1[2])); }
        /* cross product between two 3d vectors w = v1^v2 */
        private static double[] Vec3Cross(double[] v1, double[] v2, double[] w)
        {
            w[0] = (v1[1] * v2[2]) - (v1[2] * v2[1]);
            w[1] = (v1[2] * v2[0]) - (v1[0] * v2[2]);
            w[2] = (v1[0] * v2[1]) - (v1[1] * v2[0]);
            return w;
        }
        /* normalizes a 3d vector and returns its length */
        private static double Vec3Unitize(double[] v1)
        {
            double len = Vec3Mod(v1);
            // A zero vector is left unchanged and reports length 0.
            if (len == 0) return 0;
            for (int i = 0; i < 3; i++) v1[i] /= len;
            // When one entry is exactly ±1 after dividing, the other two are set to exactly zero.
            if (Math.Abs(v1[0]) == 1) v1[1] = v1[2] = 0;
            if (Math.Abs(v1[1]) == 1) v1[0] = v1[2] = 0;
            if (Math.Abs(v1[2]) == 1) v1[0] = v1[1] = 0;
            return len;
        }
        /// <summary>
        /// Re-orthonormalizes the 3x3 block whose axes are the stride-4 groups (0,4,8), (1,5,9) and
        /// (2,6,10). The first axis keeps its direction. The third is rebuilt as the cross product
        /// of the first two, and the second as the third crossed with the first. Each axis ends up
        /// unit length and at right angles to the others. The translation and entries 3, 7, 11 and
        /// 15 are not touched.
        /// </summary>
        private static void orthoNormalize(double[] Matrix)
        {
            double[] n1 = { Matrix[0], Matrix[4], Matrix[8] };
            double[] n2 = { Matrix[1], Matrix[5], Matrix[9] };
            double[] n3 = { Matrix[2], Matrix[6], Matrix[10] };

            Vec3Unitize(n1);
            Vec3Unitize(n2);
            Vec3Cross(n1, n2, n3);
            Vec3Unitize(n3);
            Vec3Cross(n3, n1, n2);
            Vec3Unitize(n2);
            Matrix[0] = n1[0]; Matrix[4] = n1[1]; Matrix[8] = n1[2];
            Matrix[1] = n2[0]; Matrix[5] = n2[1]; Matrix[9] = n2[2];
            Matrix[2] = n3[0]; Matrix[6] = n3[1]; Matrix[10] = n3[2];
            return;
        }
        /// <summary>
        /// Legge le stringhe dal file pre uno stack
        /// </summary>
        /// <param name="stringaMatrice"></param>
        /// <param name="matrix"></param>
        static public void LeggiMatrice(string stringaMatrice, double[] matrix)
        {
            matrix[0] = 0;
            string[] stringheMatrice;
            stringheMatrice= stringaMatrice.Split('|');
            // Expects at least 16 numbers separated by '|', parsed with the current culture; extra
            // fields are ignored and fewer throw. Orthonormalizing afterwards is what lets
            // Clamp.invertMatrix invert by transposing.
            for (int i = 0; i < 16; i++)
            {
                matrix[i] = Convert.ToDouble(stringheMatrice[i]);
            }
            orthoNormalize(matrix);
        }
        /// <summary>
        /// Returns false without reading while another read is running or when path does not exist.
        /// Text that does not start with either plain header is treated as gzip, and if
        /// decompression fails the raw text is kept. Only text starting with the V4 save header is
        /// parsed; anything else returns true with NewClamps emptied.
        /// </summary>
        public bool LeggiMELNOTOR(string InputFile,string path)
        {
           
         if (reading == true)
            {
                Macro.g_f_f("Already Reading");
                return false;
            }
         if (!File.Exists(path))
         {
            System.Windows.Forms.MessageBox.Show("File Not Found:\r\n" + path);
            return false;
         }
            // The flag is set only after the early returns, and every exit path below resets it.
            reading = true;
            Macro.g_f_f("LeggiMELNOTOR11: " + path);
            try
            {
                NewClamps.Clear();
                string test = File.ReadAllText(path);
                if ((!test.StartsWith("#WORKNC_EXPORT_FILE#")) && (!test.StartsWith("MELNOTOR_#_SAVEFILE")))
                {
                    Macro.g_f_f("LeggiMELNOTOR11222");
                    try
                    {
                        test =ZIPUtility.UnzipToString(path);
                    }
                    catch (Exception ex)
                    {
                        Macro.g_f_f(ex.Message + "\r\n" + ex.StackTrace);
                    }
                }
                if (test.StartsWith("MELNOTOR_#_SAVEFILE_V4"))
                {
                    if (!LeggiMELNOTOR3(InputFile,test,false))
                    {
                        reading = false;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Macro.g_f_f("LeggiMELNOTOR Fine Errore");
                Macro.g_f_f(ex.Message + "\r\n" + ex.StackTrace);
                reading = false;
                return false;
            }
            Macro.g_f_f("LeggiMELNOTOR Fine");
            reading = false;
            return true;
        }
        /// <summary>
        /// Parses each line by its tag. A Clamp line starts a new clamp, and the tab-indented
        /// component lines after it are added to the most recent clamp. A component line before any
        /// Clamp line therefore throws, and the method returns false. Fields are separated by ';'.
        /// Lines with too few fields or an unknown tag are skipped. With isactive false, each
        /// Componente is resolved against the library index as it is built. After the last line,
        /// ElaboraClamps compares the result with OldClamps.
        /// </summary>
        public bool LeggiMELNOTOR3(string InputFile,string testo,bool isactive)
        {
         Macro.g_f_f(testo);
            try
            {
                // One buffer is reused for every line. Each consumer copies, clones or inverts it,
                // so later lines do not change earlier objects.
                double[] matrix = new double[16];
                Clamp C = null;
                string[] txtLines = testo.Replace("\r\n","\n").Split('\n');
                NewClamps.Clear();
                foreach (string s in txtLines)
                {
               // Switches the library root and re-indexes it, so only components on later lines
               // use the new index. Any text after a second '=' is dropped.
               if(s.StartsWith("GLInstallDir="))
               {
                  LibraryDirRoot = s.Split('=')[1].Trim();
                  Macro.g_f_f("ComponentFolders=" + LibraryDirRoot);
                  ScanFiles();
               }
					else if (s.StartsWith("Clamp:\t"))
					{
						// Fields are name, GUID, clamp mode and matrix.
						string[] dataF = s.Substring("Clamp:\t".Length).Split(';');
						LeggiMatrice(dataF[3], matrix);
						C = new Clamp(dataF[0], ref matrix);
                  C.AttrString.Add("GLGUID=" + dataF[1]);
                  C.AttrString.Add("CLAMPSETNAME=" + InputFile);
                  Macro.g_f_f("InputFile=" + InputFile);
						C.GuidS = dataF[1];
						C.ClampMode = dataF[2];
					   NewClamps.Add(C);
					}
					else if (s.StartsWith("\tStackP:\t"))
					{
						// Fields are name, GUID, GLSM value, STACKTO value and matrix. STACKTO_ is
						// set directly so the getter need not search AttrString.
						string[] dataF = s.Substring("\tStackP:\t".Length).Split(';');
                  if(dataF.Length>=5)
                  {
                     LeggiMatrice(dataF[4], matrix);
                     Componente COM = new Componente(dataF[0], ref matrix,null, isactive);
                     C.Componenti.Add(COM);
                     COM.AttrString.Add("GLGUID=" + dataF[1]);
                     COM.AttrString.Add("GLSM=" + dataF[2]);
                     COM.AttrString.Add("STACKTO=" + dataF[3]);
                     COM.STACKTO_ = dataF[3];
                  }
					 }
					else if (s.StartsWith("\tCube:\t"))
					{
						// Fields are name, id string and matrix. GLIDS drops "_ExtraStepC" while
						// AttrString keeps the id as read, and since ElaboraClamps matches on
						// GLIDS, ids differing only by that suffix pair up.
						string[] dataF = s.Substring("\tCube:\t".Length).Split(';');
                  if (dataF.Length >= 3)
                  {
                     LeggiMatrice(dataF[2], matrix);
                     Componente COM = new Componente(dataF[0], ref matrix, null, isactive);
                     COM.GLIDS = dataF[1].Replace("_ExtraStepC", "");
                     COM.AttrString.Add("GLIDS=" + dataF[1]);
                     C.Componenti.Add(COM);
                  }
					}
					else if (s.StartsWith("\tSacrificialP:\t"))
					{
						// Fields are ID, a '|'-separated value list and matrix.
						string[] dataF = s.Substring("\tSacrificialP:\t".Length).Split(';');
						if (dataF.Length >= 3)
						{
							LeggiMatrice(dataF[2], matrix);
							SacrificialP SP = new SacrificialP(dataF[0],dataF[1],matrix);
							C.SacrificialPL.Add(SP);
						}
					}
					else if (s.StartsWith("\tPieceComponent:\t"))
					{
                  // Fields are name, GLIDS, NXTAGS, GLPSPSETT value and matrix.
                  string[] dataF = s.Substring("\tPieceComponent:\t".Length).Split(';');
                  if (dataF.Length >= 5)
                  {
                     LeggiMatrice(dataF[4], matrix);
                     Componente COM = new Componente(dataF[0], ref matrix, null, isactive);
                     C.Componenti.Add(COM);
                     COM.translucency = 50;
                     COM.GLIDS = dataF[1];
                     COM.NXTAGS = dataF[2];
                     COM.AttrString.Add("GLIDS=" + dataF[1]);
                     COM.AttrString.Add("NXTAGS=" + dataF[2]);
                     COM.AttrString.Add("GLPSPSETT=" + dataF[3]);
                  }

               }
               else if (s.StartsWith("\tBoxComponent:\t"))
               {
                  
                  // Fields are name, GLIDS, GLPSPSETT value, matrix and six '|'-separated box
                  // values. Here the matrix is the fourth field, not the fifth.
                  string[] dataF = s.Substring("\tBoxComponent:\t".Length).Split(';');
                  if(dataF.Length>=5)
                  {
                     LeggiMatrice(dataF[3], matrix);
                     string[] bbb = dataF[4].Split('|');
                     double[] box=new double[6];
                     for (int i = 0; i < 6; i++)
                     {
                        box[i] = Convert.ToDouble(bbb[i]);
                     }
                     Componente COM = new Componente(dataF[0], ref matrix, box, isactive);
                     COM.translucency = 50;
                     COM.GLIDS = dataF[1];
                     C.Componenti.Add(COM);
                     COM.AttrString.Add("GLIDS=" + dataF[1]);
                     COM.AttrString.Add("GLPSPSETT=" + dataF[2]);
                  }
               }
				}
				ElaboraClamps();
            }
            catch (Exception ex)
            {
                Macro.g_f_f("LeggiMELNOTOR Fine Errore");
                Macro.g_f_f(ex.Message + "\r\n" + ex.StackTrace);
                // Also clears the static guard, because this method can be called directly, not
                // only through LeggiMELNOTOR.
                reading = false;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Marks every new component AddOP and every old one RemoveOP, and clears all clamp links.
        /// Each new clamp is paired with the first unpaired old clamp that has the same
        /// FaseMacchina and GuidS. Stacks are built for every new clamp but only for old clamps
        /// that get paired. Within a pair, stacks are matched first. Old components still unmatched
        /// are then paired with unmatched new ones by equal non-null GLIDS, and the rest by file
        /// name without extension, ignoring case. Both components of such a pair get AddOP.
        /// </summary>
        public void ElaboraClamps()
        {
            Macro.g_f_f("ElaboraClamps=" + NewClamps.Count.ToString() + "   " + OldClamps.Count.ToString());
            foreach (Clamp c in NewClamps)
            {
                c.MatchedClamp = null;
                foreach (Componente CO in c.Componenti)
                {
                    CO.OP = ComponentOperation.AddOP;
                }
            }
            foreach (Clamp c in OldClamps)
            {
                c.MatchedClamp = null;
                foreach (Componente CO in c.Componenti)
                {
                    CO.OP = ComponentOperation.RemoveOP;
                }
            }
            Clamp OldClamppp=null;
            foreach (Clamp c in NewClamps)
            {
                OldClamppp = null;
                foreach (Clamp cR in OldClamps)
                {
                    if (cR.FaseMacchina != c.FaseMacchina)
                    {
                    }
                    else if (cR.MatchedClamp == null)
                    {
                        if ((c.GuidS == cR.GuidS))
                        {
                            OldClamppp = cR;
                            break;
                        }
                    }
                }
                c.CreaBreilStacks();
                if (OldClamppp != null)
                {
                    OldClamppp.CreaBreilStacks();
                    OldClamppp.MatchedClamp = c;
                    c.MatchedClamp = OldClamppp;
                    OldClamppp.ClampMode = c.ClampMode;
                    c.FindBreilStackChange(OldClamppp);
                    foreach (Componente cof in OldClamppp.Componenti)
                    {
                        if (cof.MatchedBreil != null)
                        {
                            continue;
                        }
                        foreach (Componente cof2 in c.Componenti)
                        {
                            if (cof2.MatchedBreil != null)
                            {
                                continue;
                            }
                            if ((cof.GLIDS == cof2.GLIDS) && (cof.GLIDS != null))
                            {
                                Macro.g_f_f("C.GLIDS=" + cof.GLIDS);
                                cof.MatchedBreil = cof2;
												cof2.MatchedBreil = cof;
												cof.OP = cof2.OP = ComponentOperation.AddOP;
                                break;
                            }
                        }
                    }

                        // This pass runs after the GLIDS pass and skips anything already linked,
                        // so a component paired by id is never paired again by name.
                        foreach (Componente cof in OldClamppp.Componenti)
                        {
                            if (cof.MatchedBreil != null)
                            {
                                continue;
                            }
                            foreach (Componente cof2 in c.Componenti)
                            {
                                if (cof2.MatchedBreil != null)
                                {
                                    continue;
                                }
                                if (Path.GetFileNameWithoutExtension(cof.coName).ToUpper() == Path.GetFileNameWithoutExtension(cof2.coName).ToUpper())
                                {
                                    cof.MatchedBreil = cof2;
                               cof2.MatchedBreil = cof;
                                cof.OP = cof2.OP = ComponentOperation.AddOP;
                                    break;
                                }
                            }
                        }
                }
            }
        }
    }
	#endregion
}
