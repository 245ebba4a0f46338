/*
 * Carries one radiology order's fields to RadiologyService. Adding reads ClinicalCodeId, while
 * updating and deleting find the order by RadiologyId; the rest is copied onto the order.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Encounter.Radiology
{
    /// <summary>
    /// A radiology order to add to an encounter, or the changes to one (RadiologyId set).
    /// </summary>
    public class AddUpdateRadiologyArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        public int? RadiologyId { get; set; }

        public string RowVersion { get; set; }

        public int? EncounterId { get; set; }

        public int? ClinicalCodeId { get; set; }

        /// <summary>
        /// A null here keeps the order's current bill status, unlike the plain fields around it,
        /// which are copied even when null.
        /// </summary>
        public BillStatus? BillStatus { get; set; }

        public int? OutsideProviderId { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// Get-only and created with the argument, so it is never null.
        /// </summary>
        public List<string> Modifiers { get; } = new List<string>();

        public int? OrderingProviderId { get; set; }

        public RadRequestStatus? RequestStatus { get; set; }

        public DateTime? TestDate { get; set; }

        public PregnancyStatus? PregnancyStatus { get; set; }

        public string PregnancyStatusDesc { get; set; }

        public string Radiologist { get; set; }

        public DateTime? DateCompleted { get; set; }

        public bool? ShowOnStatement { get; set; }

        /// <summary>
        /// Taken only when the order is new; updates leave the stored value as it is.
        /// </summary>
        public string ActionGuid { get; set; }
    }
}
