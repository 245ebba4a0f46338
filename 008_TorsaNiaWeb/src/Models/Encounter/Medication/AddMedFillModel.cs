/*
 * Carries the data for recording one medication fill and turns it into an AddMedFillArg. ToArg
 * copies the scalar fields across one-to-one. It then converts each lot allocation with a positive
 * quantity into a dispense transaction on the result. InternalValidate adds one rule on top of the
 * per-property descriptions: a filled quantity of exactly zero is rejected. ToArg does no checking
 * of its own, so that rule only has effect if validation runs before the conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Encounter.Medication;
using TorsaNia.Common.BLL.Inventory;
using EvmeTra.WebAPI.Common;
using EvmeTra.WebAPI.Common.Models;
using TorsaNia.Web.Models.Inventory;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class AddMedFillModel : ModelBase
    {
        /// <summary>
        /// Builds the business-layer argument. All sixteen scalar properties are copied unchanged,
        /// nulls included, and only LotAllocations is converted instead of copied.
        /// </summary>
        public AddMedFillArg ToArg()
        {
            var res = new AddMedFillArg
            {
                Description = Description,
                MedicationId = MedicationId,
                Billable = Billable,
                Medid = Medid,
                Pmid = Pmid,
                Code = Code,
                FillDate = FillDate,
                QuantityFilled = QuantityFilled,
                Sig = Sig,
                SpecialInstructions = SpecialInstructions,
                PrescriptionNumber = PrescriptionNumber,
                InternalNote = InternalNote,
                NabpNumber = NabpNumber,
                LocationDescription = LocationDescription,
                DispenseDate = DispenseDate,
                ShowOnStatement = ShowOnStatement
            };

            // A null LotAllocations list adds no transactions. The filter drops allocations whose
            // QtyAllocated is zero, negative or null, because a lifted comparison with null is
            // false. For example, given (lot 5, 2), (lot 7, 0) and (lot 9, null), only one
            // transaction is added: lot 5 with quantity 2.
            LotAllocations?.Where((t) => t.QtyAllocated > 0).ForEach((t) =>
            {
                // LotId.Value throws InvalidOperationException when a kept allocation has no
                // LotId, so each allocation with a positive quantity needs a lot id.
                // QtyAllocated.Value cannot throw here, because the filter has already shown it is
                // non-null.
                res.Transactions.Add(new LITransDispenseArg(t.LotId.Value, t.QtyAllocated.Value));
            });

            return res;
        }

        /// <summary>
        /// Only a value of exactly zero is caught; a null QuantityFilled compares unequal to 0 and
        /// adds no error. The result is true only when ValidationErrors is empty, so errors already
        /// in the list also make it false.
        /// </summary>
        protected override bool InternalValidate()
        {
            if (QuantityFilled == 0)
            {
                ValidationErrors.Add(new PropertyValidationError("{0} must be greater than zero.", GetType(), nameof(QuantityFilled)));
            }

            return ValidationErrors.Count == 0;
        }

        [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.Standard, Label = "Description", Hint = "The name of the Medication that was filled.", Required = true, Scale = 0)]
        public string Description { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "Medication Id", Hint = "The Id of the Medication.", Required = true, Scale = 0)]
        public int? MedicationId { get; set; }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Standard, Label = "Billable", Hint = "Indicates if the Medication should be included in the billing process.", Required = false, Scale = 0)]
        public bool? Billable { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "MEDID", Hint = "The unique number from the FDB_DISPENSABLE table.", Required = false, Scale = 0)]
        public int? Medid { get; set; }

        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Standard, Label = "PMID", Hint = "The unique number of the Package selected from the Drug Database.", Required = false, Scale = 0)]
        public string Pmid { get; set; }

        [PropertyDescription(MaxLength = 80, LogicalFieldType = LogicalFieldType.Standard, Label = "NDC", Hint = "The ten digit NDC number identifies the Labeler, product and package size of the Medication.", Required = true, Scale = 0)]
        public string Code { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Fill Date", Hint = "The date that the Medication Order was filled.", Required = true, Scale = 0)]
        public DateTime? FillDate { get; set; }

        [PropertyDescription(MaxLength = 8, LogicalFieldType = LogicalFieldType.Standard, Label = "Quantity Filled", Hint = "The quantity provided to the Patient when the Medication Order was filled.", Required = true, Scale = 3)]
        public decimal? QuantityFilled { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Standard, Label = "Sig", Hint = "The sig or Patient Instructions for the filled Medication Order.", Required = true, Scale = 0)]
        public string Sig { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Standard, Label = "Special Instructions", Hint = "Any additional Special Instructions for the filled Medication Order.", Required = false, Scale = 0)]
        public string SpecialInstructions { get; set; }

        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Standard, Label = "Rx Number", Hint = "The Prescription Number for the filled Medication Order.", Required = false, Scale = 0)]
        public string PrescriptionNumber { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Standard, Label = "Internal Note", Hint = "An Internal Note related to the filled Medication Order.", Required = false, Scale = 0)]
        public string InternalNote { get; set; }

        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Standard, Label = "NABP Number", Hint = "The National Association of Boards of Pharmacy Number.", Required = false, Scale = 0)]
        public string NabpNumber { get; set; }

        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Standard, Label = "Dispense Location", Hint = "The location from which the Medication was dispensed.", Required = false, Scale = 0)]
        public string LocationDescription { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Standard, Label = "Show On Statement", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", Required = false, Scale = 0)]
        public bool? ShowOnStatement { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Dispense Date", Hint = "The date that the Medication Order was dispensed to the Patient.", Required = false, Scale = 0)]
        public DateTime? DispenseDate { get; set; }

        /// <summary>
        /// These entries never pass through as a list. Only the positive-quantity ones reach the
        /// argument, as dispense transactions built in ToArg.
        /// </summary>
        [TypeScriptCodeGenReference("LotAllocation", "./medication", false)]
        [PropertyDescription(Label = "LotAllocations")]
        public List<LotAllocationModel> LotAllocations { get; set; }
    }
}
