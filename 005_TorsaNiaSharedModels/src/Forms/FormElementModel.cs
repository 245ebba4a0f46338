/*
 * Models one node of a form tree. Each element holds its child elements, its entry settings, its
 * label layout and its selection options, and can search itself and its descendants by context
 * string. Whether it counts as a selection is worked out from FormObjectType.
 */
using System.Collections.Generic;

namespace TorsaNia.Shared.Models.Forms
{
    public class FormElementModel
    {
        public List<FormElementModel> FormElements { get; set; } = new List<FormElementModel>();

        /// <summary>
        /// Searches depth-first, checking this element before its children and the children in list
        /// order, so the first match found is returned and null comes back when none matches.
        /// Passing null matches the first element whose ContextString is null.
        /// </summary>
        public FormElementModel FindByContextString(string contextString)
        {
            if (ContextString == contextString)
                return this;
            foreach (var elem in FormElements)
            {
                var child = elem.FindByContextString(contextString);
                if (child != null)
                    return child;
            }
            return null;
        }

        public string ContextString { get; set; }

        public int Level { get; set; }

        public string Label { get; set; }

        public string Style { get; set; }

        public FormElementType FormElementType { get; set; }

        public bool ShowTitle { get; set; }

        public string EditValue { get; set; }

        public bool Required { get; set; }

        public FormObjectType FormObjectType { get; set; }

        public bool ReadOnly { get; set; }

        public bool HasAction { get; set; }

        public DateTimeEntryMethod DateTimeEntryMethod { get; set; }

        public LabelPlacement LabelPlacement { get; set; }
        public int? DecimalPlaces { get; set; }
        public decimal? MinEntry { get; set; }
        public decimal? MaxEntry { get; set; }
        public List<SelectionModel> Selections { get; set; } = new List<SelectionModel>();

        public string OtherValue { get; set; }

        public bool ShowOtherEntry { get; set; }
        public List<string> EditValues { get; set; } = new List<string>();
        public int TextLength { get; set; }

        /// <summary>
        /// CheckBox counts as a single selection here, and MultiEntry is the only multi-selection
        /// type; Text, Numeric, DateTime, Info and Upload are neither.
        /// </summary>
        public bool IsSingleSelection => FormObjectType == FormObjectType.CheckBox || FormObjectType == FormObjectType.DropDownList || FormObjectType == FormObjectType.YesNoSelection;

        public bool IsMultiSelection => FormObjectType == FormObjectType.MultiEntry;

        public bool DisplayAsRadiogroup { get; set; }

        public bool IsSelection => IsSingleSelection || IsMultiSelection;
    }
}
