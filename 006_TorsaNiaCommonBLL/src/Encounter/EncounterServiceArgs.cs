/*
 * Argument contracts shared by encounter services, all validatable through IValidation.
 * IEncounterServiceArgs identifies the encounter note by id and row version, and the form and
 * health resource argument interfaces build on it. IOptionalEncounterServiceArgs adds a flag for
 * updating the encounter note. IAddEncounterArg extends the common encounter fields of
 * IEncounterArgCommon with patient, chart template, appointment, division and renewal details.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using System;

namespace TorsaNia.Common.BLL.Encounter
{
    public interface IEncounterServiceArgs : IValidation
    {
        int? EncounterNoteId { get; set; }

        string EncounterNoteRowVersion { get; set; }
    }

    public interface IAddEncounterArg : IEncounterArgCommon
    {
        int? PatientId { get; set; }

        int? ChartTemplateId { get; set; }

        int? AppointmentId { get; set; }

        int? DivisionId { get; set; }

        int? DradaraRenewalTaskId { get; set; }

        DradaraRenewalStatus? DradaraRenewalStatus { get; set; }

        /// <summary>
        /// This is set when there is a preceding active encounter (same patient, today),
        /// We need the user's response whether to replace or link to new.
        /// </summary>
        string ReplaceNote { get; set; }
    }

    public interface IEncounterArgCommon : IValidation
    {
        int? EncounterLength { get; set; }

        int? ProviderId { get; set; }

        int? ProviderOfRecordId { get; set; }

        int? EncounterTagId { get; set; }

        EncounterType? EncounterType { get; set; }

        DateTime? EncounterDate { get; set; }

        string ReasonForEncounter { get; set; }

        int? PatientPlanId { get; set; }

        bool? Active { get; set; }

        string Note { get; set; }

        bool? PublishedToPortal { get; set; }

        string DoNotPublishReason { get; set; }
    }

    public interface IOptionalEncounterServiceArgs : IEncounterServiceArgs
    {
        /// <summary>
        /// PropertyDescription supplies the display label for this flag.
        /// </summary>
        [PropertyDescription(Label = "Update Encounter Note")]
        bool? UpdateEncounterNote { get; set; }
    }
}
