/*
 * Wraps a native ParteBly in unmanaged memory and forwards to it. The wrapper handles strings,
 * child components and child matrices. Strings are passed as ANSI copies, and arrays are pinned
 * only for the length of each native call. GetLastWriteTimeBly gives a part's timestamp from NX
 * history while NX2Bly_ is active, or otherwise from the file system.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NXOpen;
using NXOpen.Utilities;
using NXOpen.UF;
using GalriNo;


namespace NX2NormelioLib2cpp
{
    public class ParteBlyW
    {
        unsafe  public ParteBly* PBbly;
        unsafe  public ParteBlyW(string nomeFile)
        {  
            ParteBly* parte = (ParteBly*)Marshal.AllocHGlobal(sizeof(ParteBly));
            try
            {
                // The ANSI copy of nomeFile is made inside the try, so a conversion failure also
                // frees the struct.
                IntPtr par_partname = Marshal.StringToHGlobalAnsi(nomeFile);
                *parte = new ParteBly((sbyte*)par_partname.ToPointer());
            }
            catch
            {
                Marshal.FreeHGlobal((IntPtr)parte);
                throw;
            }
            PBbly = parte;
            GC.KeepAlive(this);
        }


        unsafe public void stringheAdd(string s)
        {
            // The ANSI buffer is freed as soon as stringheAdd returns, so the pointer is valid
            // only during that call.
            IntPtr sp = Marshal.StringToHGlobalAnsi(s);
            PBbly->stringheAdd((sbyte*)sp);
            Marshal.FreeHGlobal(sp);
        }

        unsafe public void AllocStringhe() { PBbly->AllocStringhe(); }

        unsafe public int ChildrenBlyAdd(ComponenteBlyW c) { return PBbly->ChildrenBlyAdd(c.Cbly); }

        /// <summary>
        /// fixed pins mat16 so its address stays put while setChildrenMat reads it.
        /// </summary>
        unsafe public void setChildrenMat(int index, double[] mat16) { fixed (double* m = mat16) PBbly->setChildrenMat(index, m); }

        unsafe public int getChildrenCount() { return PBbly->getChildrenCount(); }

        public static string GetLastWriteTimeBly(NXOpen.Tag tagParte ,string partNameCompleto)
        {
            UFSession nxus;
            IntPtr history_list;
            Int32 id;
            Int32 num_histories;
            Int32 look_at;
            string name = null;
            string id_for_item = null;
            string time = null;
            // With NX active, the time comes from the part history; without it, the time comes
            // from the file's last write time.
            if (NX2Bly_.isactive)
            {
                history_list = new IntPtr();
                name = null;
                id_for_item = null;
                time = null;

                nxus = NX2Bly_.nxus;
                nxus.Part.CreateHistoryList(out history_list);
                nxus.Part.AskPartHistory(tagParte, history_list);
                nxus.Part.AskNumHistories(history_list, out num_histories);
                int startIndex;
                // The entry read is at index 1 when there are at least two histories. Otherwise it
                // is num_histories-1: 0 for one history, -1 for none.
                if ((num_histories - 1) >= 1)
                {
                    startIndex = 1;
                }
                else
                {
                    startIndex = (num_histories - 1);
                }
                int iFrom = startIndex;
                nxus.Part.AskNthHistory(history_list, iFrom, out name, out id_for_item, out time, out id, out look_at);

                // Only look_at from the chosen entry goes into the result; the name, item id and
                // time strings are read but not returned.
                return MODNXBLY.GetNoSlash(look_at); 
           }
            else
            {
                DateTime lw;
                lw = System.IO.File.GetLastWriteTime(partNameCompleto);
                // The last write time is in local time, formatted by the pattern shown.
                return lw.ToString("yyy.MM.dd.HH:mm:ss").ToString();

            }

        }

    }
     
   

}
