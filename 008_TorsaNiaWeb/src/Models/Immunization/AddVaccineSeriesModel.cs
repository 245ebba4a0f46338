/*
 * Gathers one patient's set of vaccine quick-add entries and exposes them through IVaccineQuickArg
 * as IVaccineQuickAddImmArg items. It validates itself by also validating every entry and
 * collecting the entries' errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Encounter.Immunization;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Immunization
{
    [TypeScriptCodeGen]
    public class AddVaccineSeriesModel : ModelBase, IVaccineQuickArg
    {
        [PropertyDescription(Label = "Patient Id", Required = true)]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = "Vaccines")]
        [TypeScriptCodeGenReference("VaccineQuickAdd", "")]
        public List<VaccineQuickAddModel> Vaccines { get; set; } = new List<VaccineQuickAddModel>();

        public List<IVaccineQuickAddImmArg> GetVaccines()
        {
            // The cast holds for each item because VaccineQuickAddModel implements
            // IVaccineQuickAddImmArg; the list is new but the entries in it are the same objects.
            return Vaccines.Cast<IVaccineQuickAddImmArg>().ToList();
        }

        protected override bool InternalValidate()
        {
            base.InternalValidate();
            foreach (VaccineQuickAddModel vaccineQuickAddModel in Vaccines)
            {
                if (!vaccineQuickAddModel.Validate())
                {
                    // An entry's errors are copied in only when its own Validate fails, so an
                    // empty Vaccines list leaves the result to the base rules alone.
                    vaccineQuickAddModel.ValidationErrors.ForEach(e => ValidationErrors.Add(e));
                }
            }
            return ValidationErrors.Count == 0;
        }
    }
}
