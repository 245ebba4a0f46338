/*
 * Carries the editable parts of an existing medication fill, identified by MedicationFillId and
 * RowVersion, and maps them onto an UpdateMedFillArg. Only the note, the billing and statement
 * flags and the dispense date can be changed through it. The drug, quantity and fill date fields
 * of AddMedFillModel are not part of it.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Common.BLL.Encounter.Medication;
using EvmeTra.WebAPI.Common;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class UpdateMedFillModel : ModelBase
    {
        /// <summary>
        /// Copies all six properties unchanged and without validation, so a null MedicationFillId
        /// or RowVersion reaches the argument despite being marked required.
        /// </summary>
        public UpdateMedFillArg ToArg()
        {
            return new UpdateMedFillArg
            {
                MedicationFillId = MedicationFillId,
                RowVersion = RowVersion,
                InternalNote = InternalNote,
                Billable = Billable,
                ShowOnStatement = ShowOnStatement,
                DispenseDate = DispenseDate
            };
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "Medication Fill Id", Required = true, Scale = 0)]
        public int? MedicationFillId { get; set; }

        [PropertyDescription(Label = "RowVersion", Required = true)]
        public string RowVersion { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Standard, Label = "Note", Hint = "A general Internal Note related to the Medication Order.", Required = false, Scale = 0)]
        public string InternalNote { get; set; }

        /// <summary>
        /// Billable's description gives MaxLength 0 while ShowOnStatement's gives 1, the same split
        /// between these two flags as in AddMedFillModel.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Standard, Label = "Billable", Hint = "Indicates if the Medication should be included in the billing process.", Required = false, Scale = 0)]
        public bool? Billable { get; set; }
        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Standard, Label = "Show On Statement", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", Required = false, Scale = 0)]
        public bool? ShowOnStatement { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Dispense Date", Hint = "The date that the Medication Order was dispensed to the Patient.", Required = false, Scale = 0)]
        public DateTime? DispenseDate { get; set; }
    }
}
