/*
 * Wraps a SubFormObject as a form element and gives it a label. When the base leaves Label empty,
 * it uses DisplayName, or Name if DisplayName is empty too. ShowTitle is get-only, so it can only
 * be set in the constructor.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System;

namespace TorsaNia.Web.Models.Forms
{
    public class SubFormObjectWrapper : FormElementWrapper
    {
        [CoverageExclude]
        public SubFormObjectWrapper()
        { }

        public SubFormObjectWrapper(SubFormObject sfo)
            : base(sfo)
        {
            if (String.IsNullOrEmpty(this.Label))
            {
                this.Label = !String.IsNullOrEmpty(sfo.DisplayName) ? sfo.DisplayName : sfo.Name;
            }

            ShowTitle = sfo.ShowTitle;
        }

        [PropertyDescription]
        public bool ShowTitle { get; }
    }
}
