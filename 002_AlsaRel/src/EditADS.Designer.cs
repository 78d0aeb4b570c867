using System.Windows.Forms;
using MileLinGL;

internal class EditADS
{
    public static unsafe MileLin.RenderC R;

    static TabPage tabPage6;

    static Button buttonLP;

    static Button buttonMP;

    static TextBox textBoxLP;

    static TextBox textBoxMP;

    static TextBox stepXY;

    static TextBox stepZ;

    static TextBox textBoxPL;

    static TabControl tabControl1;

    static CheckBox useGridPosition;

    static ComboBox BattleShipCombo;

    public static AlsaRel.AdvancedSettingsGL ASGL;
}
