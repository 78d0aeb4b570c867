/*
 * Declares flag enums for selection and box-selection modes, plus an index enum for three lines.
 */
using System;

namespace MileLin {
    [Flags()]
    public enum SelectionType {
        None = 0x000,
        FaceSelection = 0x004,
        ModelSelection = 0x008,
        ComponentSelection = 0x010,
        /// <summary>
        /// Combined members add distinct single bits, so each sum equals a bitwise OR: 0x004 +
        /// 0x008 = 0x00C, the same as FaceSelection | ModelSelection.
        /// </summary>
        FaceModel = 0x004 + 0x008,
        FaceComponent = 0x004 + 0x010,
        ModelComponent = 0x008 + 0x010,
        FaceModelComponent = 0x004 + 0x008 + 0x010,
        ColorSelection = 0x020,
        LoopSelection = 0x040,
        FaceLoopSelection = 0x004 + 0x040,
        ModelLoopSelection = 0x008 + 0x040,
        FaceLModelLoopSelection = 0x004 + 0x008 + 0x040,
        ComponentLoopSelection = 0x010 + 0x040,
        FaceComponentLoopSelection = 0x004 + 0x010 + 0x040,
        ModelComponentLoopSelection = 0x008 + 0x010 + 0x040,
        /// <summary>
        /// All five selection bits: 4 + 8 + 16 + 32 + 64 = 0x07C.
        /// </summary>
        Everything = 0x004 + 0x008 + 0x010 + 0x020 + 0x040

    }

    [Flags()]
    public enum BoxSelectionType {
        None = 0,
        Intersect = 1,
        Internal = 2
    }

    internal enum LINE_INDEX { CAMERA_INDEX = 0, MOVEMENTS_INDEX = 1, BLANKUNBLANK_INDEX = 2 }
    

}
