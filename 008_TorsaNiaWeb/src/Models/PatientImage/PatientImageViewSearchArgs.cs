/*
 * Search criteria for patient images as received by the web layer, turned into the business-layer
 * PatientImageSearchArgs by ToArgs. Each filter is copied across as it stands, with no defaults
 * filled in and no checks made. The ids are nullable, so an unset id reaches the business
 * arguments as null rather than 0.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.PatientImage
{
    [TypeScriptCodeGen]
    public class PatientImageViewSearchArgs : SearchArgsBase
    {
        public PatientImageViewSearchArgs()
        {
            // Starting with an empty list means a caller that never sets ImgTypeIds passes an
            // empty list, not null, to ToArgs.
            ImgTypeIds = new List<int>();
        }

        public PatientImageSearchArgs ToArgs()
        {
            // ImgTypeIds is passed by reference, not copied, so changing the list after ToArgs
            // also changes the returned arguments. Any new criterion must be added both here and
            // as a property, or it never reaches the search.
            return new PatientImageSearchArgs()
            {
                PatientImageId = PatientImageId,
                PatientId = PatientId,
                EncounterId = EncounterId,
                ReferralOutboundId = ReferralOutboundId,
                ReferralInboundId = ReferralInboundId,
                LabId = LabId,
                RadiologyId = RadiologyId,
                AppointmentId = AppointmentId,
                AccommodationApplicationId = AccommodationApplicationId,
                PatientInjuryId = PatientInjuryId,
                ImgTypeIds = ImgTypeIds,
                ExcludeExistingEncounterNoteImages = ExcludeExistingEncounterNoteImages,
                PublishedToPortal = PublishedToPortal
            };
        }

        [PropertyDescription(Label = "PatientImageId")]
        public int? PatientImageId { get; set; }

        [PropertyDescription(Label = "PatientId")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "EncounterId")]
        public int? EncounterId { get; set; }

        [PropertyDescription(Label = "ReferralOutboundId")]
        public int? ReferralOutboundId { get; set; }

        [PropertyDescription(Label = "ReferralInboundId")]
        public int? ReferralInboundId { get; set; }

        [PropertyDescription(Label = "LabId")]
        public int? LabId { get; set; }

        [PropertyDescription(Label = "RadiologyId")]
        public int? RadiologyId { get; set; }

        [PropertyDescription(Label = "AppointmentId")]
        public int? AppointmentId { get; set; }

        [PropertyDescription(Label = "AccommodationApplicationId")]
        public int? AccommodationApplicationId { get; set; }

        [PropertyDescription(Label = "PatientInjuryId")]
        public int? PatientInjuryId { get; set; }

        [PropertyDescription(Label = "ImgTypeIds")]
        public List<int> ImgTypeIds { get; set; }

        /// <summary>
        /// This is a plain bool, so leaving it out means false. PublishedToPortal below is nullable
        /// and so can also be left unset.
        /// </summary>
        [PropertyDescription(Label = "ExcludeExistingEncounterNoteImages")]
        public bool ExcludeExistingEncounterNoteImages { get; set; }

        [PropertyDescription(Label = "PublishedToPortal")]
        public bool? PublishedToPortal { get; set; }
    }
}
