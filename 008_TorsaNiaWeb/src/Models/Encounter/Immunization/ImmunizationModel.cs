/*
 * Web-facing immunization model built on ImmunizationModelBase. The BLL constructor copies the
 * patient id and display text and wraps each modifier in a CodeModifierModel. Mapping back to the
 * entity copies every property except VaccineType, which is applied through SetVaccineType
 * instead.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Encounter.Immunization
{
    [TypeScriptCodeGen]
    public sealed class ImmunizationModel : EvmeTra.WebAPI.Common.Models.ImmunizationModelBase
    {
        [PropertyDescription(Label = "Modifiers")]
        [TypeScriptCodeGenReference("CodeModifierModel", "")]
        public List<CodeModifierModel> Modifiers { get; set; } = new List<CodeModifierModel>();


        public ImmunizationModel() : base()
        {
        }

        public ImmunizationModel(ImmunizationBLL immBLL)
            : base(immBLL)
        {
            PatientId = immBLL.PatientId;
            immBLL.Modifiers.ForEach(m => Modifiers.Add(new CodeModifierModel(m)));
            DisplayText = immBLL.DisplayText;
        }

        protected override void InternalMapToEntity(ImmunizationBLL entity)
        {
            var exceptions = new List<string>
            {
                nameof(VaccineType),
            };

            // VaccineType is excluded here so that it reaches the entity only through the
            // SetVaccineType call that follows.
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, exceptions);
            entity.SetVaccineType(this.VaccineType, true);
        }


        [PropertyDescription(Label = "Is Allocated")]
        public bool IsAllocated
        {
            // Reads the flag from bllObj and reports false when bllObj is null.
            get => bllObj?.IsAllocated ?? false;
        }

        [PropertyDescription(Label = "Display Text")]
        public string DisplayText { get; set; }


    }
}
