// Stand-in for NX's Open C wrappers (NXOpen.UF): the session's object statuses, error messages,
// part names and histories, Teamcenter part names and the CSYS dialog.
using System;
using System.Collections.Generic;
using System.IO;

namespace NXOpen.UF
{
    public static partial class UFConstants
    {
        public const int UF_OBJ_DELETED = 0;
        public const int UF_OBJ_CONDEMNED = 1;
        public const int UF_OBJ_ALIVE = 2;
        public const int UF_UI_OK = 1;
        public const int UF_UI_CANCEL = 2;
    }

    public partial class UFSession
    {
        static UFSession theUfSession;

        UFSession() { }

        public static UFSession GetUFSession() => theUfSession ??= new UFSession();

        public UFObj Obj { get; } = new UFObj();

        public UFUf UF { get; } = new UFUf();

        public UFPart Part { get; } = new UFPart();

        public UFUgmgr Ugmgr { get; } = new UFUgmgr();

        public UFUi Ui { get; } = new UFUi();
    }

    public partial class UFPart
    {
        readonly List<int[]> histories = new List<int[]>();

        public void AskPartName(Tag part, out string partName)
        {
            partName = Session.Get(part) is BasePart p ? p.FullPath : throw new NXException("Not a part: " + part);
        }

        /// <summary>An empty history list, known by its index.</summary>
        public void CreateHistoryList(out IntPtr historyList)
        {
            histories.Add(new int[0]);
            historyList = (IntPtr)histories.Count;
        }

        /// <summary>The stand-in's part history holds one save, with its part file's last write
        /// time (seconds since 1970).</summary>
        public void AskPartHistory(Tag part, IntPtr historyList)
        {
            if (!(Session.Get(part) is BasePart p)) throw new NXException("Not a part: " + part);
            histories[(int)historyList - 1] = new[] { (int)new DateTimeOffset(File.GetLastWriteTimeUtc(p.FullPath)).ToUnixTimeSeconds() };
        }

        public void AskNumHistories(IntPtr historyList, out int numHistories)
        {
            numHistories = histories[(int)historyList - 1].Length;
        }

        public void AskNthHistory(IntPtr historyList, int index, out string program, out string user, out string machine, out int version, out int time)
        {
            time = histories[(int)historyList - 1][index];
            version = index + 1;
            program = "NX";
            user = Environment.UserName;
            machine = Environment.MachineName;
        }
    }

    public class UFUgmgr
    {
        /// <summary>Splits a Teamcenter part name "@DB/number/revision[/type/name]".</summary>
        public void DecodePartFileName(string encodedName, out string partNumber, out string partRevision, out string partFileType, out string partFileName)
        {
            if (!encodedName.StartsWith("@DB/")) throw new NXException("Not an encoded part name: " + encodedName);
            string[] w = encodedName.Substring(4).Split('/');
            partNumber = w[0];
            partRevision = w.Length > 1 ? w[1] : "";
            partFileType = w.Length > 2 ? w[2] : "";
            partFileName = w.Length > 3 ? w[3] : "";
        }
    }

    public partial class UFUi
    {
        /// <summary>The CSYS dialog: the stand-in's user accepts the coordinate system it opens
        /// with (matrix, 9 numbers by rows, and origin), and creates no CSYS object.</summary>
        public void SpecifyCsys(string title, ref int method, double[] csysMatrix, double[] origin, out Tag csysTag, out int response)
        {
            csysTag = Tag.Null;
            response = UFConstants.UF_UI_OK;
        }
    }

    public partial class UFObj
    {
        /// <summary>Alive, condemned (a dead component) or deleted (no such object).</summary>
        public int AskStatus(Tag tag) =>
            Session.Get(tag) is Assemblies.Component c ? (c.Dead ? UFConstants.UF_OBJ_CONDEMNED : UFConstants.UF_OBJ_ALIVE)
            : Session.Get(tag) != null ? UFConstants.UF_OBJ_ALIVE : UFConstants.UF_OBJ_DELETED;
    }

    public class UFUf
    {
        /// <summary>The stand-in runs without Teamcenter (see libufun.c).</summary>
        public void IsUgmanagerActive(out bool isActive) { isActive = false; }

        public void GetFailMessage(int errorCode, out string message)
        {
            message = errorCode == 0 ? "No error" : "Error " + errorCode + " of the NX stand-in";
        }
    }
}
