/*
 * Button subclass turning on standard click and double-click styles so DoubleClick fires.
 */
using System.Windows.Forms;

namespace AlsaRel
{
    public class DoubleClickButton : Button
    {
        public DoubleClickButton()
        {
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }
    }
}
