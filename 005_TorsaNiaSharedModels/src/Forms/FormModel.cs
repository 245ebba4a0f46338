/*
 * Top-level form that holds the root elements and an optional encounter form id.
 * FindByContextString searches each root tree in list order and returns the first match or null;
 * the form's own ContextString is never compared.
 */
using System.Collections.Generic;

namespace TorsaNia.Shared.Models.Forms
{
    public class FormModel
    {
        public List<FormElementModel> FormElements { get; set; } = new List<FormElementModel>();

        public int? EncounterFormId { get; set; }

        public FormElementModel FindByContextString(string contextString)
        {
            foreach (var elem in FormElements)
            {
                var child = elem.FindByContextString(contextString);
                if (child != null)
                    return child;
            }
            return null;
        }

        public string Name { get; set; }

        public string ContextString { get; set; }

        public int Level { get; set; }
    }
}
