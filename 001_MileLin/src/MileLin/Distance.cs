/*
 * Runs a two-point distance measurement dialog on top of a renderer. User actions go out as text
 * commands through RenderC.ExecuteCommand, and results come back through ProcessCommandDistance.
 * The constructor registers the form in R.DistanceF, hands the snap check boxes and unit labels to
 * the base class, and starts the selection command; closing the form clears that reference and
 * ends the command. The two radio buttons choose which point the next pick fills. Typed point 2
 * coordinates are sent only once all three boxes pass CheckIsNumber.
 */
using System;
using System.Windows.Forms;

namespace MileLin
{
    public partial class Distance : PointSelection
    {
        public CheckBox AxisSelection;

        public Distance()
        {
            InitializeComponent();
        }
        public Distance(RenderC R_) : base(R_, true)
        {
            Skip = true;

            R.DistanceF = this;

            InitializeComponent();
            simplePointSel = false;
            DX.Text = DY.Text = DZ.Text = "";

            selectBody = solidCheck;
            selectFace = faceCheck;
            selectCurve = curveCheck;

            AddCheck(solidCheck);
            AddCheck(faceCheck);
            AddCheck(curveCheck);

            UnitLabels = new Label[] { label1, label2, label3, label9, label10, label11 };
            // UnitLabels and CC are filled before SettaLabelUnity runs, so it sees the final label
            // and value control lists.
            CC = new Control[] { XC, YC, ZC, XX, YY, ZZ, distanceText, smartDistanceText, DX, DY, DZ };
            SettaLabelUnity();

            UnitCombo.SelectedIndex = RenderC.DistanceUnitI;

            RenderC.ExecuteCommand("distanceselection");

            Skip = false;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButtonAxis1.Checked)
                RenderC.ExecuteCommand("distanceselection:point1:true");
            else
                RenderC.ExecuteCommand("distanceselection:point2:true");

            // The active point button gets FlatStyle.Standard and the other gets Flat, which marks
            // the current point visually.
            radioButtonAxis1.FlatStyle = radioButtonAxis1.Checked ? FlatStyle.Standard : FlatStyle.Flat;
            radioButtonAxis2.FlatStyle = radioButtonAxis2.Checked ? FlatStyle.Standard : FlatStyle.Flat;
        }

        private void infoB_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("Distance:ShowInfo");
        }

        private void snapCheck2_CheckedChanged(object sender, EventArgs e)
        {
            snapCheck_CheckedChanged(sender, e);
        }

        private void Distance_FormClosing(object sender, FormClosingEventArgs e)
        {
            R.DistanceF = null;
            RenderC.ExecuteCommand("distanceselection:close");
        }

        private void Distance_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A is the command name and B its payload; an unknown A does nothing.
        /// </summary>
        public void ProcessCommandDistance(string A, string B)
        {
            if (A == "SetDistanceText")
            {
                // B must hold at least four ';'-separated fields: dx, dy, dz, then the 3D
                // distance. For example, "1;2;2;3" fills DX, DY, DZ and distanceText through
                // ConvertNumber. With fewer fields, indexing throws.
                string[] xyz = B.Split(';');
                DX.Text = ConvertNumber(xyz[0]);
                DY.Text = ConvertNumber(xyz[1]);
                DZ.Text = ConvertNumber(xyz[2]);
                distanceText.Text = ConvertNumber(xyz[3]);
                smartDistanceText.Text = "";
            }
            else if (A == "SetSmarDistanceText")
            {
                string[] xyz = B.Split(';');
                // Only the fourth field is used here.
                smartDistanceText.Text = ConvertNumber(xyz[3]);
            }
            else if (A == "ActivatePoint")
            {
                // Returns when the requested point is already active. B "1" with point 1 checked
                // gives true == true. B "2" with point 1 unchecked gives false == false. Any B
                // other than "2" selects point 1.
                if (B == "1" == radioButtonAxis1.Checked)
                    return;

                if (B == "2")
                    radioButtonAxis1.Checked = false;
                else
                    radioButtonAxis1.Checked = true;

                radioButtonAxis2.Checked = !radioButtonAxis1.Checked;

                // Called directly so that the renderer command and button styles update exactly as
                // they do after a click.
                radioButton1_CheckedChanged(null, null);
            }
            else if (A == "Close")
            {
                Close();
            }
            else if (A == "ReShowForm")
            {
                Show();
            }
        }

        private void XC_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on the XC, YC or ZC boxes activate point 1. ActivatePoint then sends the same
            // command again, unless point 1 was already active.
            RenderC.ExecuteCommand("distanceselection:point1:true");
            
            ProcessCommandDistance("ActivatePoint","1");
        }

        private void XX_MouseClick(object sender, MouseEventArgs e)
        {
            RenderC.ExecuteCommand("distanceselection:point2:true");
            
            ProcessCommandDistance("ActivatePoint", "2");
        }

        private void UpdatePointCoords2()
        {
            if (!CheckIsNumber(XX) || !CheckIsNumber(YY) || !CheckIsNumber(ZZ))
                return;

            // Sends "<fName>:setpointcoords:x;y;z" using the MM values of the three boxes.
            RenderC.ExecuteCommand(fName + ":setpointcoords:" + MM(XX) + ";" + MM(YY) + ";" + MM(ZZ));
        }

        public void XX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter.
            if (e.KeyChar == (char)13) UpdatePointCoords2();
        }

        public void XX_Leave(object sender, EventArgs e)
        {
            UpdatePointCoords2();
        }

        private void distanceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Min Dist" and 1 is "Max Dist", in item order.
            RenderC.ExecuteCommand("distanceselection:setMeasureType:" + distanceType.SelectedIndex.ToString());
        }

        private void SaveQt_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("distanceselection:SaveQt");
        }

        private void AxisSelection_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change, whether checking or unchecking. It hides this form before
            // showing the new AxisSelection window.
            Hide();
            AxisSelection axsel = new AxisSelection(R, null);
            RenderC.ExecuteCommand("distanceselection:AxisSelection");
            axsel.Show();
        }
    }
}
