/*
 * Pairs display text with an arbitrary Value for list controls, which show each item through
 * ToString, here Text.
 */
using System.Windows.Forms;

namespace DalreTix.classes.Utility
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }


}
