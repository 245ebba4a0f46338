/*
 * Request objects for the lab operations in LabService. AddUpdateLabArg carries the note identity
 * plus the lab fields that AddLab, UpdateLab and UpdateLabOnly copy onto a lab. DeleteLabArg
 * carries only what DeleteLab needs to find and remove one lab. Both implement
 * IEncounterServiceArgs, so AddLab, UpdateLab and DeleteLab pass the whole object to
 * EncounterPreconditionChecker.Check before the encounter is touched. Each property's
 * PropertyDescription gives its label and, for some, a Required flag.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.Lab
{
    /// <summary>
    /// One shape serves both add and update. SetLabProperties assigns its fields straight onto the
    /// lab with no merging, so a field left null clears the lab's stored value rather than keeping
    /// the old one.
    /// </summary>
    public class AddUpdateLabArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        /// <summary>
        /// Handed to lab.SetRowVersion on every add or update, before the other fields are copied.
        /// </summary>
        [PropertyDescription(Label = "RowVersion")]
        public string RowVersion { get; set; }
        /// <summary>
        /// Identifies the lab to change. UpdateLab looks it up among the encounter's AllLabs, and
        /// UpdateLabOnly loads it directly by this id.
        /// </summary>
        [PropertyDescription(Label = "Lab Id")]
        public  int? LabId { get; set; }
        [PropertyDescription(Label = "Encounter Id")]
        public int? EncounterId { get; set; }
        [PropertyDescription(Label = "Code")]
        public string Code { get; set; }
        [PropertyDescription(Label = "Input Code")]
        public string InputCode { get; set; }
        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }
        [PropertyDescription(Label = "Short Description")]
        public string ShortDescription { get; set; }
        [PropertyDescription(Label = "Route")]
        public bool? Route { get; set; }
        /// <summary>
        /// Gates the schedule fields. StartDate, StopDate and Frequency are copied only when this
        /// is true, and false or null stores null in all three.
        /// </summary>
        [PropertyDescription(Label = "Standing Order")]
        public bool? StandingOrder { get; set; }
        [PropertyDescription(Label = "Outside Provider Id")]
        public int? OutsideProviderId { get; set; }        
        /// <summary>
        /// AddLab loads the LabCodeBLL with this id and builds the new lab from it. The update
        /// paths find an existing lab by LabId instead.
        /// </summary>
        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }
        [PropertyDescription(Label = "Billable", Required = true)]
        public BillStatus? BillStatus { get; set; }
        [PropertyDescription(Label = "Ordering User Id")]
        public int? OrderingUserId { get; set; }
        [PropertyDescription(Label = "Test Date")]
        public DateTime? TestDate { get; set; }
        /// <summary>
        /// Stored on the lab's CollectDate property.
        /// </summary>
        [PropertyDescription(Label = "Collected Date")]
        public DateTime? CollectedDate { get; set; }
        [PropertyDescription(Label = "Collected By")]
        public string CollectedBy { get; set; }
        [PropertyDescription(Label = "Certified Date")]
        public DateTime? CertifiedDate { get; set; }
        [PropertyDescription(Label = "Certified By")]
        public string CertifiedBy { get; set; }
        [PropertyDescription(Label = "Specimen Type")]
        public string SpecimenType { get; set; }
        [PropertyDescription(Label = "Body Site")]
        public string BodySite { get; set; }
        [PropertyDescription(Label = "Container")]
        public string Container { get; set; }
        [PropertyDescription(Label = "Storage")]
        public string Storage { get; set; }
        [PropertyDescription(Label = "Result Status")]
        public string ResultStatus { get; set; }
        [PropertyDescription(Label = "ShowOnStatement", Required = true)]
        public bool? ShowOnStatement { get; set; }
        /// <summary>
        /// Kept only for standing orders. For example, StandingOrder = false with Frequency = 3
        /// saves a null Frequency.
        /// </summary>
        [PropertyDescription(Label = "Frequency")]
        public int? Frequency { get; set; }
        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }
        [PropertyDescription(Label = "Ordering Provider Id")]
        public int? OrderingProviderId { get; set; }
        [PropertyDescription(Label = "Performed Date")]
        public DateTime? PerformedDate { get; set; }
        [PropertyDescription(Label = "Performed By")]
        public string PerformedBy { get; set; }
        [PropertyDescription(Label = "Collected Location")]
        public string CollectedLocation { get; set; }
        [PropertyDescription(Label = "Sample Volume")]
        public decimal? SampleVolume { get; set; }
        [PropertyDescription(Label = "Fasting")]
        public bool? Fasting { get; set; }
        [PropertyDescription(Label = "Request Status")]
        public LabRequestStatus? RequestStatus { get; set; }
        [PropertyDescription(Label = "Start Date")]
        public DateTime? StartDate { get; set; }
        [PropertyDescription(Label = "Stop Date")]
        public DateTime? StopDate { get; set; }
        /// <summary>
        /// Only an explicit false sends UpdateLab to UpdateLabOnly. Because the comparison is on a
        /// bool?, null behaves like true and takes the note-saving path.
        /// </summary>
        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }

        /// <summary>
        /// Written only when the target lab reports IsNew, so an update does not change the guid of
        /// an existing lab.
        /// </summary>
        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }

        /// <summary>
        /// Starts as an empty list and is passed to HandleModifiers together with the lab's
        /// AllLabModifiers.
        /// </summary>
        [PropertyDescription(Label = "Modifiers")]
        public List<string> Modifiers { get; set; } = new List<string>();
    }

    /// <summary>
    /// DeleteLab matches LabId against the encounter's AllLabs and returns NotFoundError when none
    /// matches.
    /// </summary>
    public class DeleteLabArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Lab Id", Required = true)]
        public  int? LabId { get; set; }        
    }
}
