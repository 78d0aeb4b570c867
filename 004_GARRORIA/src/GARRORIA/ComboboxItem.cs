/*
 * Pairs display text with any value; ToString returns the text.
 */
namespace GARRORIA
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
