/*
 * Turns an underscore-separated list of selection IDs into a multi-entry edit value. It looks up
 * each ID among the given selections and joins their SelectionValue strings in input order through
 * the parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNia.Shared.Models.Forms;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class MultiEntryEncodedChoiceIdsToEditValueBuilder
    {
        private readonly List<SelectionModel> selections;
        private readonly string encodedChoices;
        public MultiEntryEncodedChoiceIdsToEditValueBuilder(List<SelectionModel> selections, string encodedChoices)
        {
            this.selections = selections;
            this.encodedChoices = encodedChoices;
        }

        public string Build()
        {
            MultiEntryFormObjectEditValueParser parser = new();
            // A null or empty input yields an empty edit value.
            if (!String.IsNullOrEmpty(encodedChoices))
            {
                string[] selectionIds = encodedChoices.Split('_');
                for (int n = 0; n < selectionIds.Length; n++)
                {
                    string id = selectionIds[n];
                    // IDs are compared as strings with SelectionID.ToString(). Unknown IDs are
                    // skipped and duplicates add the value again; for example, "3_9_3" with only 3
                    // known yields that value twice.
                    SelectionModel? choice = selections.FirstOrDefault(s => s.SelectionID.ToString() == id);
                    if (choice != null)
                    {
                        parser.AddValue(choice.SelectionValue);
                    }
                }
            }

            return parser.EditValue;
        }
    }
}
