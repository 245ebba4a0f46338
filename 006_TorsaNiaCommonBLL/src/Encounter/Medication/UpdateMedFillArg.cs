/*
 * Holds the fields MedFillService.UpdateMedFill validates and UpdateFillProperties copies onto an
 * existing fill. MedicationFillId and RowVersion are required, and the other fields are optional.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using System;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class UpdateMedFillArg : BaseSimple
    {
        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Medication Fill Id", Required = true, Scale = 0)]
        public int? MedicationFillId { get; set; }

        /// <summary>
        /// Passed to the fill's SetRowVersion before any other field is assigned.
        /// </summary>
        [PropertyDescription(Label = "RowVersion", Required = true)]
        public string RowVersion { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Note", Hint = "A general Internal Note related to the Medication Order.", Required = false, Scale = 0)]
        public string InternalNote { get; set; }

        /// <summary>
        /// Null is not treated as "leave unchanged": UpdateFillProperties stores it as false.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Billable", Hint = "Indicates if the Medication should be included in the billing process.", Required = false, Scale = 0)]
        public bool? Billable { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Show On Statement", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", Required = false, Scale = 0)]
        public bool? ShowOnStatement { get; set; }

        /// <summary>
        /// Null clears the fill's dispensed state. A different date marks the fill dispensed by the
        /// current user, and the same date changes nothing.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.DateTime, Label = "Dispense Date", Hint = "The date that the Medication Order was dispensed to the Patient.", Required = false, Scale = 0)]
        public DateTime? DispenseDate { get; set; }

    }
}
