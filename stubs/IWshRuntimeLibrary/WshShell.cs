// Stand-in for the Windows Script Host's WshShell and IWshShortcut: reads the target path of a
// Windows .lnk shortcut file (the local base path of its link info).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
    }

    public class WshShortcut : IWshShortcut
    {
        public string FullName { get; internal set; }
        public string TargetPath { get; set; } = "";
    }

    public class WshShell
    {
        /// <summary>Opens the shortcut at path; a missing or unreadable file gives an empty target.</summary>
        public object CreateShortcut(string PathLink)
        {
            var s = new WshShortcut { FullName = PathLink };
            if (File.Exists(PathLink))
                s.TargetPath = ReadTarget(File.ReadAllBytes(PathLink)) ?? "";
            return s;
        }

        static string ReadTarget(byte[] b)
        {
            if (b.Length < 0x4C || BitConverter.ToInt32(b, 0) != 0x4C) return null;
            int flags = BitConverter.ToInt32(b, 0x14);
            int pos = 0x4C;
            if ((flags & 1) != 0) pos += 2 + BitConverter.ToUInt16(b, pos);   // HasLinkTargetIDList
            if ((flags & 2) == 0 || pos + 20 > b.Length) return null;          // HasLinkInfo
            int info = pos;
            int local = BitConverter.ToInt32(b, info + 16);
            if ((BitConverter.ToInt32(b, info + 8) & 1) == 0 || local == 0) return null;
            int start = info + local, end = start;
            while (end < b.Length && b[end] != 0) end++;
            return Encoding.Default.GetString(b, start, end - start);
        }
    }
}
