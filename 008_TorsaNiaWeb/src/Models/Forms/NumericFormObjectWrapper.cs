/*
 * Wraps a NumericFormObject, copying its number of decimal places and its minimum and maximum
 * entries. All three are nullable here, so a limit or precision that the form object leaves unset
 * can be carried as null.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Forms
{
    public class NumericFormObjectWrapper : FormObjectWrapper
    {
        [CoverageExclude]
        public NumericFormObjectWrapper()
        { }

        public NumericFormObjectWrapper(NumericFormObject nfo)
            : base(nfo)
        {
            DecimalPlaces = nfo.DecimalPlaces;
            MinEntry = nfo.MinEntry;
            MaxEntry = nfo.MaxEntry;
        }

        [PropertyDescription]
        public int? DecimalPlaces { get; set; }

        [PropertyDescription]
        public decimal? MinEntry { get; set; }

        [PropertyDescription]
        public decimal? MaxEntry { get; set; }
    }
}
