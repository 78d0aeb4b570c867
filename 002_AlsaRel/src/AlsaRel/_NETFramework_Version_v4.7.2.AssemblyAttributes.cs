/*
 * Managed wrappers around unmanaged hole and stack-piece pointers, so they can be held in .NET
 * collections. SortSPB orders piece wrappers by the full name Module1 returns, using
 * culture-sensitive string.Compare.
 */
using System;
using System.Collections.Generic;
using MileLinGL;

namespace AlsaRel
{
    internal class GLHoleRW
    {
        public unsafe GLHoleR* Hole;

        public unsafe GLHoleRW(GLHoleR* GLH_)
        {
            Hole = GLH_;
        }
    }

    public class GLStackPieceBaseW
    {
        public unsafe GLStackPieceBase* Piece;

        public unsafe GLStackPieceBaseW(GLStackPieceBase* SPB_)
        {
            Piece = SPB_;
        }

        public unsafe string FullName()
        {
            // A null native name becomes an empty string, so unnamed pieces sort before named
            // ones.
            string text = ((Module1.GetPieceFullName((GLCube*)Piece) == null) ? "" : new string(Module1.NameToChars(Module1.GetPieceFullName((GLCube*)Piece))));
            GC.KeepAlive(this);
            return text;
        }
    }

    public class SortSPB : Comparer<GLStackPieceBaseW>
    {
        public override int Compare(GLStackPieceBaseW SPB1, GLStackPieceBaseW SPB2)
        {
            int result = string.Compare(SPB1.FullName(), SPB2.FullName());
            GC.KeepAlive(this);
            return result;
        }
    }
}
