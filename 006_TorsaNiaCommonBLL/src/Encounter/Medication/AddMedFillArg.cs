/*
 * Carries the input for recording one filled medication order: what was filled, the codes
 * identifying it, when it was filled and dispensed, how much, the instructions, and any dispense
 * transactions. Each value is nullable and tagged with PropertyDescription metadata giving a
 * label, hint, required flag and length limits. That metadata can be read from the type to label
 * or check each field.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class AddMedFillArg : BaseSimple
    {
        [PropertyDescription(Label = "Description", Hint = "The name of the Medication that was filled.", Required = true, MaxLength = 200)]
        public string Description { get; set; }

        /// <summary>
        /// The hint repeats the one on Description, but this property holds an integer identifier
        /// rather than a name.
        /// </summary>
        [PropertyDescription(Label = "Medication", Hint = "The name of the Medication that was filled.", Required = true, MaxLength = 9)]
        public int? MedicationId { get; set; }

        [PropertyDescription(Label = "Billable", Hint = "Indicates if the Medication should be included in the billing process.", Required = false, MaxLength = 0)]
        public bool? Billable { get; set; }

        [PropertyDescription(Label = "MEDID", Hint = "The unique number from the FDB_DISPENSABLE table.", Required = false, MaxLength = 9)]
        public int? Medid { get; set; }

        [PropertyDescription(Label = "PMID", Hint = "The unique number of the Package selected from the Drug Database.", Required = false, MaxLength = 20)]
        public string Pmid { get; set; }

        /// <summary>
        /// Required, like Description and Sig, even though the property itself can hold null; the
        /// Required flag on the attribute states the rule.
        /// </summary>
        [PropertyDescription(Label = "NDC", Hint = "The ten digit NDC number identifies the Labeler, product and package size of the Medication.", Required = true, MaxLength = 80)]
        public string Code { get; set; }

        /// <summary>
        /// A MaxLength of -1 appears here and on the free-text fields, which carry no fixed length.
        /// </summary>
        [PropertyDescription(Label = "Fill Date", Hint = "The date that the Medication Order was filled.", Required = true, MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime)]
        public DateTime? FillDate { get; set; }

        /// <summary>
        /// MaxLength 8 with Scale 3 reads as precision and scale, so a value such as 12345.678
        /// fits: eight digits, three after the point.
        /// </summary>
        [PropertyDescription(Label = "Quantity Filled", Hint = "The quantity provided to the Patient when the Medication Order was filled.", Required = true, MaxLength = 8, Scale = 3)]
        public decimal? QuantityFilled { get; set; }

        [PropertyDescription(Label = "Sig", Hint = "The sig or Patient Instructions for the filled Medication Order.", Required = true, MaxLength = -1)]
        public string Sig { get; set; }

        [PropertyDescription(Label = "Special Instructions", Hint = "Any additional Special Instructions for the filled Medication Order.", Required = false, MaxLength = -1)]
        public string SpecialInstructions { get; set; }

        [PropertyDescription(Label = "Rx Number", Hint = "The Prescription Number for the filled Medication Order.", Required = false, MaxLength = 100)]
        public string PrescriptionNumber { get; set; }

        [PropertyDescription(Label = "Internal Note", Hint = "An Internal Note related to the filled Medication Order.", Required = false, MaxLength = -1)]
        public string InternalNote { get; set; }

        [PropertyDescription(Label = "NABP Number", Hint = "The National Association of Boards of Pharmacy Number.", Required = false, MaxLength = 20)]
        public string NabpNumber { get; set; }

        [PropertyDescription(Label = "Dispense Location", Hint = "The location from which the Medication was dispensed.", Required = false, MaxLength = 20)]
        public string LocationDescription { get; set; }

        /// <summary>
        /// Kept apart from FillDate, so a fill can be recorded before the medication reaches the
        /// patient.
        /// </summary>
        [PropertyDescription(Label = "Dispense Date", Hint = "The date that the Medication Order was dispensed to the Patient.", Required = false, MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime)]
        public DateTime? DispenseDate { get; set; }

        [PropertyDescription(Label = "Show On Statement", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", Required = false, MaxLength = 1)]
        public bool? ShowOnStatement { get; set; }

        /// <summary>
        /// The list is created with the object and has no setter, so it is never null and callers
        /// add entries rather than replace it.
        /// </summary>
        [PropertyDescription(Label = "Transactions")]
        public IList<LITransDispenseArg> Transactions { get; } = new List<LITransDispenseArg>();
    }
}
