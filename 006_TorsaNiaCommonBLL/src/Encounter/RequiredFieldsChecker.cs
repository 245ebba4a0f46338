/*
 * Builds a list of readable names for each form's remaining required controls, taken from the
 * ChartNotePhrase of whatever GetRequiredFieldsRemaining(false) returns across all of the
 * encounter's forms.
 */
using SelveMex.Common.BLL.Encounter;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Encounter
{
    public class RequiredFieldsChecker
    {
        public List<string> Check(EncounterBLL encounter)
        {
            var remainingRequiredFields = new List<string>();
            foreach (var form in encounter.AllEncounterForms)
            {
                foreach (var controlObject in form.Form.GetRequiredFieldsRemaining(false))
                {
                    if (!string.IsNullOrEmpty(controlObject.ChartNotePhrase))
                    {
                        // Every brace is removed, not only the outer pair, so "{Pain Scale}"
                        // becomes "Pain Scale". Duplicates are kept in form order, and controls
                        // with an empty phrase are skipped.
                        remainingRequiredFields.Add(controlObject.ChartNotePhrase.Replace("{", "").Replace("}", ""));
                    }
                }
            }
            return remainingRequiredFields;
        }
    }
}
