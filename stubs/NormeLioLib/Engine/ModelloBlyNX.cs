// Stand-in for the native engine NormeLioLib.dll: its reading of NX bodies (ModelloBlyNX, a body's
// model for a .bly part, and MODNXBLY, the NX helpers of the writer).
using System;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using NXOpen;
using NXOpen.Utilities;

/// <summary>The model of an NX body, read by LeggiDatiModello and added to a part with
/// ParteBly.ModelliAdd.</summary>
public unsafe struct ModelloBlyNX
{
    public const int NameSize = 512;
    Tag tag;
    public fixed sbyte nome[NameSize];
    public int layer;

    public ModelloBlyNX(Tag T) { tag = T; }

    /// <summary>Reads the body's name and layer; F1 is the progress dialog of the conversion.</summary>
    public void LeggiDatiModello(System.Windows.Forms.Form F1)
    {
        Body b = NXObjectManager.Get(tag) as Body ?? throw new ArgumentException("Not a body: " + tag);
        byte[] s = System.Text.Encoding.UTF8.GetBytes(b.Name ?? "");
        int n = Math.Min(s.Length, NameSize - 1);
        for (int i = 0; i < n; i++) nome[i] = (sbyte)s[i];
        nome[n] = 0;
        layer = b.Layer;
    }
}

public static unsafe class MODNXBLY
{
    /// <summary>A handle of an object that stays the same from session to session, whatever its name:
    /// for a body, its part file, its place among the part's bodies and its version, which changes
    /// when the body's layer or box does; else its tag.</summary>
    public static sbyte* GetNXTAG(Tag T)
    {
        string s = NXObjectManager.Get(T) is Body b ? Path.GetFileName(b.OwningPart.FullPath) + "|" + b.OwningPart.Bodies.ToList().IndexOf(b) + "|" + Version(b) : ((uint)T).ToString();
        return (sbyte*)Marshal.StringToHGlobalAnsi(s);
    }

    /// <summary>A body's version: a hash (FNV-1a) of its layer and box.</summary>
    static string Version(Body b)
    {
        uint h = 2166136261;
        foreach (char c in b.Layer + " " + string.Join(",", (b.Box ?? new double[0]).Select(v => v.ToString("R", CultureInfo.InvariantCulture))))
            h = (h ^ c) * 16777619;
        return h.ToString("x8");
    }

    /// <summary>A time in seconds since 1970 as local time, "yyyy.MM.dd.HH:mm:ss".</summary>
    public static string GetNoSlash(int time) =>
        DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime.ToString("yyyy.MM.dd.HH:mm:ss");
}
