/*
 * Extends the selection wrapper for multi-entry fields. It copies the entry's EditValues into a
 * list and reports the entry's own OtherValue in place of the base class's match test.
 */
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Forms
{
    public class MultiEntryFormObjectWrapper : SelectionFormObjectBaseWrapper
    {
        [PropertyDescription]
        public List<string> EditValues { get; set; } = new List<string>();

        private readonly MultiEntryFormObject mefo;

        [CoverageExclude]
        public MultiEntryFormObjectWrapper()
        { }

        public MultiEntryFormObjectWrapper(MultiEntryFormObject mefo)
            : base(mefo)
        {
            this.mefo = mefo;

            // ToList makes a separate list, so later changes to it do not change the form object's
            // collection.
            EditValues = mefo.EditValues.ToList();
        }

        protected override string GetOtherValue()
        {
            return mefo.OtherValue;
        }
    }
}
