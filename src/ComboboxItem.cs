/*
 * Pairs display text with an arbitrary value for a combo box list; ToString returns Text, which is
 * what the box shows.
 */
using System;

namespace Database_Generator
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public ComboboxItem()
        {

        }

        public ComboboxItem(string text, Object value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
