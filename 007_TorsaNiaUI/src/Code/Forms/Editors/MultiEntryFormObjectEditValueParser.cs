/*
 * Holds a multi-entry edit value as a list of strings and converts it to and from a single string
 * joined by a backslash.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class MultiEntryFormObjectEditValueParser
    {
        public static readonly char SELECTION_DELIM = '\\';
        private List<string> values = new List<string>();

        public MultiEntryFormObjectEditValueParser()
        {
        }
        public MultiEntryFormObjectEditValueParser(string editValue)
        {
            Parse(editValue);
        }

        public void AddValue(string value)
        {
            values.Add(value);
        }

        /// <summary>
        /// Replaces the current values rather than appending to them. For example, "a\b" gives "a"
        /// and "b", and "" gives a single empty value. A null input throws.
        /// </summary>
        private void Parse(string value)
        {
            values = new List<string>();
            string[] parts = value.Split(SELECTION_DELIM);
            foreach (var part in parts)
            {
                values.Add(part);
            }
        }

        public string EditValue
        {
            set
            {
                Parse(value);
            }
            get
            {
                // A value that contains a backslash splits into several values when the result is
                // parsed again.
                return String.Join(SELECTION_DELIM, values.ToArray());
            }
        }

        public string[] Values
        {
            get
            {
                // Returns a copy, so callers can't change the internal list.
                return this.values.ToArray();
            }
        }

    }
}
