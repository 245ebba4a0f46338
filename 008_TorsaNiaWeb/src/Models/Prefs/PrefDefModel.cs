/*
 * Describes one preference definition: its name, the range of levels it may be set at, its
 * category, storage and default value, plus the label, hint and subcategory used to show it. All
 * fields are plain properties with no logic of their own.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Prefs
{
    [TypeScriptCodeGen]
    public class PrefDefModel : ModelBase
    {
        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// MinLevel and MaxLevel bound the levels at which the preference can be set. This class
        /// does not check that they are in order.
        /// </summary>
        [PropertyDescription(Label = "Min Level")]
        public PrefLevel MinLevel { get; set; }

        [PropertyDescription(Label = "Max Level")]
        public PrefLevel MaxLevel { get; set; }

        [PropertyDescription(Label = "Category")]
        public PrefCategory Category { get; set; }

        /// <summary>
        /// This is typed as object so one model can carry a default of any preference's type.
        /// Nothing here converts or checks it.
        /// </summary>
        [PropertyDescription(Label = "Default Value")]
        public object DefaultValue { get; set; }

        [PropertyDescription(Label = "Use Division of Source Object")]
        public bool UsesDivisionOfSourceObject { get; set; }

        [PropertyDescription(Label = "Pref Storage Type")]
        public PrefStorageType PrefStorageType { get; set; }

        [PropertyDescription(Label = "External Storage")]
        public bool ExternalStorage { get; set; }

        [PropertyDescription(Label = "Label")]
        public string Label { get; set; }

        [PropertyDescription(Label = "Hint")]
        public string Hint { get; set; }

        [PropertyDescription(Label = "Subcategory")]
        public string SubCategory { get; set; }

        [PropertyDescription(Label = "Must Have Value")]
        public bool MustHaveValue { get; set; }

        [PropertyDescription(Label = "Hide from Pref Screen")]
        public bool HideFromPrefsScreen { get; set; }
    }
}
