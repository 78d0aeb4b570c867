
/*
 * Pairs a mutable name with a double value.
 */
namespace CNC2Bly {
    internal class Variable {

        internal double Value;
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        internal string Name = string.Empty;
    }
}
