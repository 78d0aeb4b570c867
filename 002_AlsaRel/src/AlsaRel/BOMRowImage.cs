/*
 * Keeps either a cube pointer or a stack-piece pointer for one row, never both. PathIMG is the
 * .bmp that sits beside the path read through Module1.hky and Module1.hlf, or null when that
 * pointer is null or no such file exists.
 */
using System.IO;
using System.Windows.Forms;
using MileLin;
using MileLinGL;

namespace AlsaRel
{
	internal class BOMRowImage
	{
		public string PathIMG;
		public unsafe GLStackPieceBase* Stack;
		public unsafe GLCube* Cube;
		public unsafe BOMRowImage(GLCube* C)
		{
			Stack = null;
			Cube = C;
			SetPath(C);
		}

		public unsafe BOMRowImage(GLStackPieceBase* S)
		{
			Stack = S;
			Cube = null;
			SetPath((GLCube*)S);
		}

		public unsafe void SetPath(GLCube* CC)
		{
			if (Module1.hky(CC) == null)
			{
				PathIMG = null;
				return;
			}
			string DiP = new string(Module1.hlf(Module1.hky(CC)));
			DiP = Path.ChangeExtension(DiP, "bmp");
			PathIMG = ((!File.Exists(DiP)) ? null : DiP);
		}
	}
}
