namespace TorsaNia.Web.Models.Immunization
{
    using System.Collections.Generic;
    using System.Linq;
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.Shared;
    using TorsaNia.Web.Models.Encounter.Immunization;

    using EvmeTra.WebAPI.Common.Models;

    /// <summary>
    /// Whiteplate Immunization package for RestAPI
    /// </summary>
    [TypeScriptCodeGen]
    public class PatientWPImmunizationsPackage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PatientWPImmunizationsPackage" /> class.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="addlDemoFields">Additional demographic fields.</param>
        public PatientWPImmunizationsPackage(PatientBLL from, List<string> addlDemoFields)
        {
            // Each business record list is projected into its client model; a null list on the
            // patient throws here.
            DiseaseIncidences = from.AllImmDiseaseIncidences.Select(x => new ImmDiseaseIncidenceModel(x)).ToList();
            // The source property is spelled AllImmExposurses on the patient and must be
            // referenced under that name.
            Exposures = from.AllImmExposurses.Select(x => new ImmExposureModel(x)).ToList();
            Exemptions = from.AllImmExemptions.Select(x => new ImmExemptionModel(x)).ToList();
            // ToList builds the lists here, so the package keeps its own lists and does not stay
            // tied to the source sequences.
            Titers = from.AllImmTiters.Select(x => new ImmTiterModel(x)).ToList();
            // Each TB record goes through the ImmTBInfoModel constructor, which picks a Date and
            // AdditionalText by record type.
            TBInfos = from.AllTBInfo.Select(x => new ImmTBInfoModel(x)).ToList();

            Immunizations = from.AllImmunizations.Select(x => new ImmunizationModel(x)).ToList();

            // The caller's list is stored as given, not copied, so later changes to that list show
            // up in the package.
            VisibleAddlDemoFieldNames = addlDemoFields;
        }

        /// <summary>
        /// Gets or sets the Immunization Records.
        /// </summary>
        [PropertyDescription(Label = "Immunizations")]
        [TypeScriptCodeGenReference("Immunization", "")]
        public List<ImmunizationModel> Immunizations { get; set; }

        /// <summary>
        /// Gets or sets the Disease Incidence Records.
        /// </summary>
        [PropertyDescription(Label = "Disease Incidences")]
        [TypeScriptCodeGenReference("ImmDiseaseIncidence", "")]
        public List<ImmDiseaseIncidenceModel> DiseaseIncidences { get; set; }

        /// <summary>
        /// Gets or sets the Immunization Exemption Records.
        /// </summary>
        [PropertyDescription(Label = "Exemptions")]
        [TypeScriptCodeGenReference("ImmExemption", "")]
        public List<ImmExemptionModel> Exemptions { get; set; }

        /// <summary>
        /// Gets or sets the Immunization Exposure Records.
        /// </summary>
        [PropertyDescription(Label = "Exposures")]
        [TypeScriptCodeGenReference("ImmExposure", "")]
        public List<ImmExposureModel> Exposures { get; set; }

        /// <summary>
        /// Gets or sets the Immunization Tuberculosis Info Records.
        /// </summary>
        [PropertyDescription(Label = "Tuberculosis Infos")]
        [TypeScriptCodeGenReference("ImmTBInfo", "")]
        public List<ImmTBInfoModel> TBInfos { get; set; }

        /// <summary>
        /// Gets or sets the Immunization Titer Records.
        /// </summary>
        [PropertyDescription(Label = "Titers")]
        [TypeScriptCodeGenReference("ImmTiter", "")]
        public List<ImmTiterModel> Titers { get; set; }

        /// <summary>
        /// Gets or sets the visible additional demo field names.
        /// </summary>
        /// <value>
        /// The visible additional demo field names.
        /// </value>
        [PropertyDescription(Label = "Addl. Demo Field Names")]
        public List<string> VisibleAddlDemoFieldNames { get; set; }
    }
}
