/*
 * Holds the input for adding or updating an immunization entry on an encounter note. Every
 * value-type field is nullable, so a value the caller left out stays null rather than becoming
 * zero, false or a default date. The note id and the note row version carry Required in their
 * descriptions. ImmunizationId and RowVersion do not.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Inventory;


namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public class AddUpdateImmunizationArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        /// <summary>
        /// The label says ChartNote, but the value is the row version string of the note given by
        /// EncounterNoteId.
        /// </summary>
        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }       

        [PropertyDescription(Label = "Immunization Id")]
        public int? ImmunizationId { get; set; }

        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }

        [PropertyDescription(Label = "Reason", Required = true)]
        public string Reason { get; set; }

        [PropertyDescription(Label = "Date", Required = true)]
        public DateTime? Date { get; set; }

        /// <summary>
        /// The label reads Billable, but the type is the nullable BillStatus enum, so the field
        /// holds a status value rather than a yes/no flag.
        /// </summary>
        [PropertyDescription(Label = "Billable", Required = true)]
        public BillStatus? BillStatus { get; set; }

        [PropertyDescription(Label = "Show On Statement", Required = true)]
        public bool? ShowOnStatement { get; set; }

        [PropertyDescription(Label = "Dose", Required = true)]
        public string Dose { get; set; }

        [PropertyDescription(Label = "Units")]
        public string Units { get; set; }

        [PropertyDescription(Label = "Route", Required = true)]
        public string Route { get; set; }

        [PropertyDescription(Label = "Site", Required = true)]
        public string Site { get; set; }

        [PropertyDescription(Label = "Manufacturer")]
        public string Manufacturer { get; set; }

        [PropertyDescription(Label = "Lot")]
        public string Lot { get; set; }

        [PropertyDescription(Label = "Expiration")]
        public DateTime? Expiration { get; set; }

        /// <summary>
        /// VISProvided and VISDate are independent nullable fields, and nothing in this type
        /// requires a date when the flag is true.
        /// </summary>
        [PropertyDescription(Label = "VIS Provided")]
        public bool? VISProvided { get; set; }

        [PropertyDescription(Label = "VIS Date")]
        public DateTime? VISDate { get; set; }

        [PropertyDescription(Label = "NDC Code")]
        public string NDCCode { get; set; }

        [PropertyDescription(Label = "Dose Number")]
        public int? DoseNumber { get; set; }

        [PropertyDescription(Label = "Series Complete")]
        public bool? SeriesComplete { get; set; }

        [PropertyDescription(Label = "Whiteboard Status")]
        public WhiteboardStatus? WhiteboardStatus { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        /// <summary>
        /// UpdateEncounterNote is a Required nullable bool, so an omitted value is null rather than
        /// false.
        /// </summary>
        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }
        
        /// <summary>
        /// AllocateLater is a plain bool with no PropertyDescription, so it is false whenever the
        /// caller does not set it, unlike the nullable flags around it.
        /// </summary>
        public bool AllocateLater { get; set; }

        /// <summary>
        /// Modifiers starts as an empty list, so it can be enumerated without a null check unless a
        /// caller assigns null to it.
        /// </summary>
        [PropertyDescription(Label = "Modifiers")]
        public List<string> Modifiers { get; set; } = new List<string>();

        /// <summary>
        /// DispenseArg has no PropertyDescription and stays null unless set. It is the same
        /// inventory type that FillImmunizationArg carries.
        /// </summary>
        public LITransDispenseArg DispenseArg { get; set; }

        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }
    }
}
