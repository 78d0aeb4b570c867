/*
 * Clears the debug log, then reads a STEP assembly from one fixed path and writes it to another.
 */
using System;

namespace StepLicCSharp {
    static class Program {

        [STAThread]
        static void Main() {
            MELNOTOR.Macro.del_log();

            StepLib.StepAssembly step = new StepLib.StepAssembly();

            step.LeggiStepFile("c:\\temp\\assy3.stp");


            step.ScriviStep("c:\\temp\\test_out3.stp");
        }
    }
}
