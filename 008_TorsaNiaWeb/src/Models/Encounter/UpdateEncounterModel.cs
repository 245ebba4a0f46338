/*
 * Carries the values a client submits to change an encounter and its note, and implements
 * IUpdateEncounterArg so it can be passed on as that argument. Every property is nullable or a
 * string, so each can hold null. PropertyDescription attributes add label, hint, length and
 * required metadata to each property. EncounterNoteId together with EncounterNoteRowVersion names
 * which note, at which row version, the change is meant for.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Common.BLL.Encounter;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter
{
	/// <summary>
	///  Update encounter
	/// </summary>
	[TypeScriptCodeGen, CoverageExclude]
    public class UpdateEncounterModel : BaseSimple, IUpdateEncounterArg
    {
        [PropertyDescription(Required = true, Label = "Encounter Note Id")]
        public Nullable<int> EncounterNoteId { get; set; }

        /// <summary>
        /// Both this and EncounterNoteId are declared required through the attribute; this class
        /// itself does not check that.
        /// </summary>
        [PropertyDescription(Required = true, Label = "Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// The integer fields here share MaxLength 9 and Scale 0 in their metadata.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Int, Label = "Encounter Length", Hint = "The length of time for an Encounter.", Required = false, Scale = 0)]
        public Nullable<int> EncounterLength { get; set; }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Int, Label = "Provider", Hint = "The Primary Provider associated with the Encounter.", Required = false, Scale = 0)]
        public Nullable<int> ProviderId { get; set; }
        /// <summary>
        /// Nullable, so true, false or null can be sent; its metadata describes it with
        /// LogicalFieldType.Int and MaxLength 1.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Int, Label = "Published to Portal", Hint = "When true, the Encounter Summary and Chart Note are available on the Patient Portal.", Required = false, Scale = 0)]
        public Nullable<bool> PublishedToPortal { get; set; }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Int, Label = "Encounter Tag Id", Hint = "Encounter Tag Id", Required = false, Scale = 0)]
        public Nullable<int> EncounterTagId { get; set; }
        /// <summary>
        /// Declared required yet typed Nullable&lt;EncounterType&gt;, so the language still lets it
        /// be null; the same holds for EncounterDate and Active.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Int, Label = "Encounter Type", Hint = "The type of Encounter.  Options include Appointment, Laboratory, Radiology etc..", Required = true, Scale = 0)]
        public Nullable<EncounterType> EncounterType { get; set; }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Encounter Date", Hint = "The date of the Encounter.", Required = true, Scale = 0)]
        public Nullable<DateTime> EncounterDate { get; set; }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Int, Label = "Provider of Record", Hint = "The Provider of Record for the Encounter.", Required = false, Scale = 0)]
        public Nullable<int> ProviderOfRecordId { get; set; }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Int, Label = "Reason for Encounter", Hint = "The Reason for the Encounter.", Required = false, Scale = 0)]
        public string ReasonForEncounter { get; set; }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Int, Label = "Patient Plan", Hint = "The default Patient Plan to be used for the Encounter.", Required = false, Scale = 0)]
        public Nullable<int> PatientPlanId { get; set; }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Int, Label = "Note", Hint = "A general note related to the Encounter.", Required = false, Scale = 0)]
        public string Note { get; set; }
        /// <summary>
        /// Free-text reason capped at 250 by its attribute, the only string here with a positive
        /// MaxLength.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Int, Label = "Do Not Publish Reason", Hint = "The reason that the Encounter Summary and Chart Note are not published to the Portal.", Required = false, Scale = 0)]
        public string DoNotPublishReason { get; set; }
        /// <summary>
        /// Unlike EncounterFinderViewModel.Active, this stays nullable, so no false is filled in
        /// when it is null.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Int, Label = "Active", Hint = "Indicates if the Encounter is active.", Required = true, Scale = 0)]
        public Nullable<bool> Active { get; set; }
    }
}
