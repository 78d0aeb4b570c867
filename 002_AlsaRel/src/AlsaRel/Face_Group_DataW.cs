/*
 * Holds unmanaged pointers to a face group record and related native structures, with public
 * backing fields exposed through read-only properties. SetPunta passes its string to
 * FaceGroupRecord, while ClampString and UsedPieceP read from ProcessEval when it is set and
 * otherwise from FaceGroupRecord; each calls GC.KeepAlive afterward.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MileLinGL;
using SolveLin;

namespace AlsaRel
{
	public class Face_Group_DataW
	{
		public unsafe Face_Group_DataR*      FaceGroupRecord;
		public unsafe DrillSublav*           drillSubLav;
		public DataGridViewRow[]             Rows;

		public int    IDForo
		{
			get { return IDForo_; }
		}

		public int    IDForo_;

		public int    ID
		{
			get { return ID_; }
		}

		public int    ID_;

		public string Tipo
		{
			get { return Tipo_; }
		}

		public string Tipo_;

		public double Diametro
		{
			get { return Diametro_; }
		}

		public double Diametro_;

		public double Height
		{
			get { return H_; }
		}

		public double H_;

		public string Note
		{
			get { return Note_; }
		}

		public string Note_;

		public bool Prefinitura
		{
			// The U1 attribute marshals this bool as a single byte when it crosses into native
			// code.
			[return: MarshalAs(UnmanagedType.U1)] get { return Prefinitura_; }
		}

		public bool Prefinitura_;

		public double GAP
		{
			get { return GAP_; }
		}

		public double GAP_;

		public bool HasGun;

		public unsafe GLProLavNative*   lavinW;
		public unsafe FacciaProCLavEval *ProcessEval;

		public unsafe FacciaProInSequence *fProInSeq;

		public bool onStock;

		public unsafe void SetPunta(sbyte *A_0)
		{
			Module1.hro (FaceGroupRecord, A_0);
			// Keeps this instance reachable until the native call has returned.
			GC.KeepAlive(this);
		}

		public unsafe sbyte* ClampString()
		{
			var ret1 = ProcessEval != null ? Module1.hql (ProcessEval) : Module1.hrt (FaceGroupRecord);
			GC.KeepAlive(this);
			return ret1;
		}

		public unsafe PiecePosition* UsedPieceP()
		{
			// Same precedence as ClampString: a non-null ProcessEval overrides FaceGroupRecord.
			var pRet = ProcessEval != null ? Module1.hqk (ProcessEval, true) : Module1.hrp (FaceGroupRecord, true);
			GC.KeepAlive(this);
			return pRet;
		}
	}
}
