/*
 * Declares two callback delegates, an action-kind enum numbered 1 to 5, and a struct pairing a
 * name with a float.
 */
using System.Windows.Forms;
using MileLin.Properties;
using MileLin;
using System.Resources;

namespace MileLin {
    public delegate void EditSettingsPanelD();
    public enum ActionType { CameraMoveTA = 1, Move = 2, ShowHide = 3, All =4, Auto = 5};
}

public delegate void OnSelect(string ID);

namespace MileLin.VelsaNo {
    public struct DensityElement {
        public string Nome;
        public float Value;
    }
}
