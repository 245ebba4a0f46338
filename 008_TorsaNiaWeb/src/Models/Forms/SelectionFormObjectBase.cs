/*
 * Wraps selection-style form objects. Each Selection becomes a SelectionWrapper that keeps its id,
 * value, default flag, abnormal flag and display order, and ShowOtherEntry is copied as is.
 * OtherValue is computed on each read through the virtual GetOtherValue, which subclasses can
 * override.
 */
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Forms
{
    public class SelectionFormObjectBaseWrapper : FormObjectWrapper
    {
        private readonly SelectionFormObjectBase sfob;

        [CoverageExclude]
        public SelectionFormObjectBaseWrapper()
        { }

        public SelectionFormObjectBaseWrapper(SelectionFormObjectBase sfob)
            : base(sfob)
        {
            this.sfob = sfob;

            // The wrappers are placed in a new list in the form object's order. DisplayOrder is
            // copied, but the list is not sorted by it.
            Selections = sfob.Selections.Select(s => new SelectionWrapper(s)).ToList();
            ShowOtherEntry = sfob.ShowOtherEntry;      
        }

        protected virtual string GetOtherValue()
        {
            // When MatchesAny on the form object is true, OtherValue is null. Otherwise the
            // current EditValue is reported as the other value.
            return sfob.MatchesAny() ? null : EditValue; 
        }

        [PropertyDescription]
        public List<SelectionWrapper> Selections { get; set; }

        [PropertyDescription]
        public bool ShowOtherEntry { get; set; }

        [PropertyDescription]
        public string OtherValue => GetOtherValue();
    }

    public class SelectionWrapper
    {
        public SelectionWrapper()
        { }

        public SelectionWrapper(Selection selection)
        {
            SelectionID = selection.SelectionID;
            SelectionValue = selection.SelectionValue;
            IsDefault = selection.IsDefault;
            Abnormal = selection.Abnormal;
            DisplayOrder = selection.DisplayOrder;
        }

        public int SelectionID { get; set; }

        public string SelectionValue { get; set; }

        public bool IsDefault { get; set; }

        public bool Abnormal { get; set; }

        public int DisplayOrder { get; set; }
    }
}
