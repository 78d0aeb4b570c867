/*
 * Builds every image and cursor the viewer asks for in code instead of loading it. Each Bitmap
 * property returns a new transparent 16x16 bitmap from Blank, and each byte[] property returns the
 * bytes of a monochrome .cur file from BlankCursor. Nothing is cached, so every read allocates a
 * new object that the caller then holds.
 */
using System.Drawing;
using System.IO;

namespace MileLin.Properties
{
    /// <summary>
    /// The viewer's images and cursors. The originals are not in the repo: each is a blank
    /// placeholder made in code, a transparent 16x16 bitmap or an empty 32x32 cursor.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// A new Bitmap(16, 16) is 32-bit ARGB with every pixel zero, so it is fully transparent;
        /// the caller owns it and should dispose it.
        /// </summary>
        static Bitmap Blank() => new Bitmap(16, 16);

        /// <summary>A blank 32x32 monochrome .cur file: transparent everywhere.</summary>
        static byte[] BlankCursor()
        {
            // ToArray copies the written bytes out, so the returned array does not depend on the
            // stream after the method returns.
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            // Each mask row is 32 pixels at one bit per pixel, which is 4 bytes, so each mask is
            // 32 * 4 = 128 bytes. The image data is then a 40-byte bitmap header, 8 bytes of
            // palette and both masks: 40 + 8 + 128 + 128 = 304.
            int andSize = 32 * 4, xorSize = 32 * 4, size = 40 + 8 + xorSize + andSize;
            w.Write((short)0); w.Write((short)2); w.Write((short)1);          // header: cursor, one image
            w.Write((byte)32); w.Write((byte)32); w.Write((byte)2); w.Write((byte)0);
            // The offset 22 counts the bytes written before the image: the 6 header bytes plus
            // this 16-byte directory entry.
            w.Write((short)0); w.Write((short)0); w.Write(size); w.Write(22);  // hotspot, size, offset
            // The bitmap header gives a height of 64, twice the 32 rows, because a .cur image
            // stacks the XOR and AND masks and counts them together; it has one plane at one bit
            // per pixel.
            w.Write(40); w.Write(32); w.Write(64); w.Write((short)1); w.Write((short)1);
            w.Write(0); w.Write(xorSize + andSize); w.Write(0); w.Write(0); w.Write(2); w.Write(0);
            w.Write(0); w.Write(0xFFFFFF);                                     // palette: black, white
            w.Write(new byte[xorSize]);                                        // XOR mask
            // With every AND bit set and every XOR bit clear, each pixel leaves the screen beneath
            // it unchanged, so the whole cursor is invisible.
            for (int i = 0; i < andSize; i++) w.Write((byte)0xFF);             // AND mask: transparent
            return m.ToArray();
        }

        /// <summary>
        /// Every Bitmap property below calls Blank on each read, so they all look the same and no
        /// two reads share an instance.
        /// </summary>
        internal static Bitmap AdvancedSelection => Blank();
        internal static Bitmap BOM => Blank();
        internal static Bitmap BlyBlack => Blank();
        internal static Bitmap BlyLogoTransp => Blank();
        internal static Bitmap Body => Blank();
        internal static Bitmap Checked_Checkbox_64 => Blank();
        internal static Bitmap Compare_64 => Blank();
        internal static Bitmap Copy => Blank();
        internal static Bitmap DeleteSave1 => Blank();
        internal static Bitmap EdgeCompare => Blank();
        internal static Bitmap Excel => Blank();
        internal static Bitmap Filter => Blank();
        internal static Bitmap Fit_to_Width_64 => Blank();
        internal static Bitmap Front_View_64 => Blank();
        internal static Bitmap Globe_Bulb => Blank();
        internal static Bitmap Info_Squared_64 => Blank();
        internal static Bitmap Left_View_64 => Blank();
        internal static Bitmap Light_Off => Blank();
        internal static Bitmap Minus_Math__64 => Blank();
        internal static Bitmap Plus_2_Math_50 => Blank();
        internal static Bitmap Plus_Math => Blank();
        internal static Bitmap RemoveFaces => Blank();
        internal static Bitmap Rename => Blank();
        internal static Bitmap RightArrow => Blank();
        internal static Bitmap Save_64 => Blank();
        internal static Bitmap Screenshot => Blank();
        internal static Bitmap SetRotationPoint => Blank();
        internal static Bitmap Settings_64 => Blank();
        internal static Bitmap Terna_64 => Blank();
        internal static Bitmap Top_View_64 => Blank();
        internal static Bitmap Tree_Structure_64 => Blank();
        internal static Bitmap Tree_Structure_Selected => Blank();
        internal static Bitmap Unchecked_Checkbox_64 => Blank();
        internal static Bitmap Update => Blank();
        internal static Bitmap WhereUsedMarkup3D => Blank();
        internal static Bitmap Zoom1 => Blank();
        internal static Bitmap albero => Blank();
        internal static Bitmap asterisk_white => Blank();
        internal static Bitmap axis => Blank();
        internal static Bitmap b_blu => Blank();
        internal static Bitmap b_verde => Blank();
        internal static Bitmap back => Blank();
        /// <summary>
        /// The cursor properties return raw .cur bytes, not a Cursor; each read builds a new 22 +
        /// 304 = 326-byte array.
        /// </summary>
        internal static byte[] blendcursor => BlankCursor();
        internal static Bitmap bottom => Blank();
        internal static Bitmap chiudi => Blank();
        internal static Bitmap colors => Blank();
        internal static Bitmap conorosso => Blank();
        internal static Bitmap conoverde => Blank();
        internal static Bitmap cursor => Blank();
        internal static Bitmap curve4 => Blank();
        internal static Bitmap delete => Blank();
        internal static Bitmap face => Blank();
        internal static Bitmap hide => Blank();
        internal static Bitmap icons8_Save_as_32 => Blank();
        internal static Bitmap import => Blank();
        internal static Bitmap isolate => Blank();
        internal static Bitmap isometric => Blank();
        internal static Bitmap measurebox => Blank();
        internal static byte[] move => BlankCursor();
        internal static Bitmap move1 => Blank();
        internal static Bitmap pan => Blank();
        internal static Bitmap point => Blank();
        internal static Bitmap pointLabel => Blank();
        internal static Bitmap preview_96 => Blank();
        internal static Bitmap resetColor => Blank();
        internal static Bitmap reverse => Blank();
        internal static Bitmap right => Blank();
        internal static byte[] rot => BlankCursor();
        internal static Bitmap rotate => Blank();
        internal static Bitmap section2 => Blank();
        internal static Bitmap sferarossa => Blank();
        internal static Bitmap sferaverde => Blank();
        internal static Bitmap show => Blank();
        internal static Bitmap showhideedge => Blank();
        internal static Bitmap subdivide => Blank();
        internal static Bitmap threepoints => Blank();
        internal static Bitmap trimetric => Blank();
        internal static byte[] zoom => BlankCursor();
        internal static byte[] zoomSelCur => BlankCursor();
        internal static Bitmap zoomwindow => Blank();
    }
}
