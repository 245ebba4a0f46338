/*
 * Client-side medication order that adds derived behaviour to MedicationModelBase so it can sit in
 * problem-list folders and in the services and orders tree, where its fills become child rows.
 * Changing StartDate, Refills or DaysSupply through the overridden setters recomputes StopDate.
 * RefillsRemaining works out how many refills are left from Refills, Quantity and
 * QuantityRemaining. CanEdit and IsAllocated use Status, MedicationType, signature, interface id
 * and fills to decide whether the order may still be changed, and several computed members are
 * marked JsonIgnore so they stay out of serialized output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Problem;

namespace TorsaNia.UI.Code.Data.Encounter.Medications
{
    public class MedicationModel : MedicationModelBase, IAppliedClinicalCode, IServicesOrdersTreeItem, IProblemEditorModelBase
    {
        public int? Id => MedicationId;
        public ClinicalCodeType CodeType => ClinicalCodeType.Medication; 
        /// <summary>
        /// Maps Status to a folder: Active goes to CurrentMeds, Discontinued to InactiveMeds, and
        /// every other status to the general Meds folder.
        /// </summary>
        public ProblemListFolderType FolderType { get {
                return Status switch
                {
                    MedicationStatus.Active => ProblemListFolderType.CurrentMeds,
                    MedicationStatus.Discontinued => ProblemListFolderType.InactiveMeds,
                    _ => ProblemListFolderType.Meds,
                };
            } }
        /// <summary>
        /// Alias for QuantityUnits, so writing UnitsText changes the stored quantity units.
        /// </summary>
        public string? UnitsText { get { return QuantityUnits; } set { QuantityUnits = value; } }
        /// <summary>
        /// Medications carry no modifiers here, so this always yields an empty string.
        /// </summary>
        public string? ModifiersText { get { return ""; } }
        [System.Text.Json.Serialization.JsonIgnore]
        public bool Active => Status == MedicationStatus.Active;
        /// <summary>
        /// Tree key built from the code type and id, for example Medication_42. A null Id gives
        /// Medication_ with nothing after the underscore.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string ItemId => $"{CodeType}_{Id}";
        /// <summary>
        /// False when Fills is null or empty.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public bool HasChildren => Children?.Any() ?? false;
        /// <summary>
        /// Exposes Fills as tree children, newest FillDate first. The getter builds a new list on
        /// every read, so adding to or removing from that list leaves Fills untouched; assign the
        /// property instead. On assignment each item is cast to MedicationFillModel, and any other
        /// item type throws InvalidCastException.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public List<IServicesOrdersTreeItem>? Children
        {
            get
            {
                return 
                    this.Fills?
                    .OrderByDescending(x => x.FillDate)
                    .ToList<IServicesOrdersTreeItem>();
            }
            set
            {
                Fills = value?.Cast<MedicationFillModel>().ToList();
            }
        }
        /// <summary>
        /// True for every type except LocalInventory, including when MedicationType is null.
        /// </summary>
        public bool SupportsInterfaces => !IsLocalInventory;
        public bool IsLocalInventory => MedicationType == Data.MedicationType.LocalInventory;
        public bool IsInHousePharmacy => MedicationType == Data.MedicationType.InHouse;
        public bool IsOutsidePharmacy => MedicationType == Data.MedicationType.OutsidePharmacy;

        /// <summary>
        /// Sets StopDate to StartDate plus DaysSupply times (Refills + 1) days, which counts the
        /// original fill and each refill. For example, 30 days supply with 2 refills gives
        /// StartDate plus 90 days. If any input is null or negative, StopDate keeps its previous
        /// value rather than being cleared.
        /// </summary>
        public void CalculateStopDate()
        {
            if (StartDate == null || Refills == null || DaysSupply == null)
                return;
            if (Refills < 0 || DaysSupply < 0)
                return;
            double daysSupply = DaysSupply.Value;
            // If the sum falls outside the DateTime range, AddDays throws an ArgumentException
            // subtype, which is caught here, and StopDate stays as it was.
            try
            {
                StopDate = StartDate.Value.AddDays(daysSupply * (Refills.Value + 1));
            }
            catch (ArgumentException) { }

        }

        /// <summary>
        /// Refills left, rounded to three decimals, or null when Quantity, Refills or
        /// QuantityRemaining is null or Quantity is zero. The quantity dispensed is divided by
        /// Quantity to get fills used, and the first fill counts as the original rather than a
        /// refill. Example: Refills 2, Quantity 30, QuantityRemaining 45 gives 90 - 45 = 45
        /// dispensed, 1.5 fills, 0.5 refills used, result 1.5. With nothing dispensed the result
        /// stays 2.
        /// </summary>
        public decimal? RefillsRemaining
        {
            get
            {
                int subtractRefillCount = 1;

                if (QuantityRemaining == null || Quantity == null || Refills == null || Quantity == 0)
                {
                    return null;
                }

                decimal? refillsDispensed = TotalQuantityDispensed / Quantity;
                // Dispensing up to one full quantity uses no refills, so this value never goes
                // below zero.
                decimal? unusedFillsAllowed = refillsDispensed <= subtractRefillCount ? 0 : refillsDispensed - subtractRefillCount;
                decimal? result = Refills - unusedFillsAllowed;

                return Math.Round(result.Value, 3);
            }
        }

        /// <summary>
        /// Total allowed across the original fill and all refills, minus what remains. The result
        /// is null if any operand is null.
        /// </summary>
        private decimal? TotalQuantityDispensed => ((Refills + 1) * Quantity) - QuantityRemaining;

        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = "", Hint = "The Start Date for the Medication Order.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Start Date")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Start Date is required")]
        public override DateTime? StartDate
        {
            get => base.StartDate;
            // The equality guard skips recalculation when the value is unchanged. Any real change,
            // including one made while the object is being populated, recomputes StopDate and
            // overwrites a StopDate assigned earlier.
            set
            {
                if (base.StartDate == value) return;
                base.StartDate = value;
                CalculateStopDate();
            }
        }

        /// <summary>
        /// Refills also feeds CalculateStopDate and RefillsRemaining, so changing it moves StopDate
        /// once StartDate and DaysSupply are set.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Refills", Description = "", Hint = "The number of refills allowed for the Medication Order.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Refills")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Refills is required")]
        public override int? Refills 
        { 
            get => base.Refills;
            set
            {
                if (base.Refills == value) return;
                base.Refills = value;
                CalculateStopDate();
            }        
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Days Supply", Description = "", Hint = "The Days Supply specified for the Medication Order.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Days Supply")]
        public override int? DaysSupply 
        { 
            get => base.DaysSupply;
            set
            {
                if (base.DaysSupply == value) return; 
                base.DaysSupply = value;
                CalculateStopDate();
            }
        }

        /// <summary>
        /// Checked in order: a discontinued order is never editable, an order with no
        /// MedicationType always is, and otherwise the rule depends on the type.
        /// </summary>
        public bool CanEdit
        {
            get
            {
                if (Status == MedicationStatus.Discontinued)
                {
                    return false;
                }

                if (MedicationType is null)
                {
                    return true;
                }

                switch (MedicationType)
                {
                    case Data.MedicationType.InHouse:
                    case Data.MedicationType.OutsidePharmacy:
                        // In-house and outside-pharmacy orders stay editable only while unsigned
                        // and either new or without an InterfaceId.
                        return (IsNew || !InterfaceId.HasValue) && !IsSigned;

                    case Data.MedicationType.LocalInventory:
                        // Local-inventory orders are editable while they have no UniqueNumber or
                        // no fills.
                        return !UniqueNumber.HasValue || (Fills?.Count ?? 0) == 0;

                    default:
                        // Any other MedicationType value throws instead of returning a default.
                        throw new SelveMex.Common.Shared.Exceptions.DravivelException("unknown medication type: " + MedicationType.ToString());
                }
            }
        }

        public bool IsSigned => this.Signature is not null;

        public string StatusText => Util.EnumHelper.GetEnumDescription(Status);

        /// <summary>
        /// True only for local-inventory orders with at least one fill; a null Fills counts as
        /// none.
        /// </summary>
        public bool IsAllocated => MedicationType == Data.MedicationType.LocalInventory && (this.Fills?.Count ?? 0) > 0;
    }
}
