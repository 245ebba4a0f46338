/*
 * Carries an add-or-update request for an immunization in an encounter and converts it into
 * AddUpdateImmunizationArg. Validation runs in two passes that share the ValidationErrors list.
 * First, InternalValidate removes required-field errors that do not apply, based on IsNew and
 * UpdateEncounterNote. Then SecondaryValidate, given whether the vaccine is in local inventory,
 * checks the lot allocation. Because the list is shared, an error left by the first pass also
 * makes the second return false. ToAddUpdateImmunizationArg copies the fields and builds a
 * dispense only when a lot and quantity are ready now.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Immunization;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Encounter.Immunization
{
    [TypeScriptCodeGen, CoverageExclude]
    public class AddUpdateImmunizationModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Marked Required, but InternalValidate drops its error when IsNew is true. RowVersion
        /// below is treated the same way.
        /// </summary>
        [PropertyDescription(Label = "Immunization Id", Required = true)]
        public int? ImmunizationId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }

        [PropertyDescription(Label = "Reason", Required = true)]
        public string Reason { get; set; }

        [PropertyDescription(Label = "Date", Required = true)]
        public DateTime? Date { get; set; }

        [PropertyDescription(Label = "Billable")]
        public BillStatus? BillStatus { get; set; }

        [PropertyDescription(Label = "Show On Statement")]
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
        /// On an update, a false or null value makes InternalValidate drop the errors for
        /// EncounterNoteId and EncounterNoteRowVersion. The conversion maps null to false.
        /// </summary>
        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }

        [PropertyDescription(Label = "Modifiers")]
        public List<string> Modifiers { get; set; } = new List<string>();

        /// <summary>
        /// Starts as an empty allocation rather than null. SecondaryValidate and the conversion
        /// still tolerate a null if one is assigned.
        /// </summary>
        [PropertyDescription(Label = "Lot Allocation")]
        [TypeScriptCodeGenReference("LotAllocation", "")]
        public LotAllocationModel LotAllocation { get; set; } = new LotAllocationModel();

        /// <summary>
        /// When true, SecondaryValidate skips the allocation checks and the conversion builds no
        /// dispense.
        /// </summary>
        [PropertyDescription(Label = "Allocate Later")]
        public bool AllocateLater { get; set; }

        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }

        /// <summary>
        /// Has no PropertyDescription. It decides which required-field errors InternalValidate
        /// removes.
        /// </summary>
        public bool IsNew { get; set; }

        protected override bool InternalValidate()
        {
            // The removals below search ValidationErrors for PropertyValidationError entries by
            // PropertyName, so they only affect errors already in the list after this call.
            base.InternalValidate();

            if (IsNew)
            {
                // Each lookup removes at most one entry per property. The property names are plain
                // strings here, so renaming a property means updating its string too.
                var vError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError pv && pv.PropertyName == "ImmunizationId");
                if (vError != null)
                {
                    ValidationErrors.Remove(vError);
                }

                vError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError pv && pv.PropertyName == "RowVersion");
                if (vError != null)
                {
                    ValidationErrors.Remove(vError);
                }
            }

            // Example: an update with UpdateEncounterNote null keeps any ImmunizationId and
            // RowVersion errors but drops the note id and note row version errors, so those two
            // fields may be left empty.
            if (!IsNew)
            {
                if (!UpdateEncounterNote.GetValueOrDefault())
                {
                    var vError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError pv && pv.PropertyName == "EncounterNoteId");
                    if (vError != null)
                    {
                        ValidationErrors.Remove(vError);
                    }

                    vError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError pv && pv.PropertyName == "EncounterNoteRowVersion");
                    if (vError != null)
                    {
                        ValidationErrors.Remove(vError);
                    }
                }
            }

            return ValidationErrors.Count == 0;
        }

        //
        // Summary:
        //     Custom validation performed after model has been populated.
        public bool SecondaryValidate(bool includedInLocalInventory)
        {
            // The allocation must be exactly this one unit.
            int quantityAllocated = 1;
            // Runs only for stocked vaccines allocated now. With QtyAllocated 2, it adds the
            // quantity error and skips the lot check. With QtyAllocated 1 and LotId null, it adds
            // the lot error. A null LotAllocation gives null, which is not equal to 1, so it
            // reports the quantity error.
            if (includedInLocalInventory && !this.AllocateLater)
            {
                if (LotAllocation?.QtyAllocated != quantityAllocated)
                {
                    ValidationErrors.Add(new PropertyValidationError($"Quantity Allocated must equal 1.", "QtyAllocated"));
                }
                else if (LotAllocation is null || LotAllocation.LotId is null)
                {
                    ValidationErrors.Add(new PropertyValidationError($"Lot Id not specified.", "LotId"));
                }
            }

            // Counts errors from both passes, so calling this after InternalValidate also reports
            // any earlier error.
            return ValidationErrors.Count == 0;
        }

        public AddUpdateImmunizationArg ToAddUpdateImmunizationArg()
        {
            // Fields are copied one by one, so a property added to the model reaches the argument
            // only if it is also copied here.
            AddUpdateImmunizationArg res = new AddUpdateImmunizationArg();
            res.EncounterNoteId = EncounterNoteId;
            res.EncounterNoteRowVersion = EncounterNoteRowVersion;
            res.ImmunizationId = ImmunizationId;
            res.RowVersion = RowVersion;
            res.ClinicalCodeId = this.ClinicalCodeId;
            res.Reason = this.Reason;
            res.Date = this.Date;
            res.BillStatus = this.BillStatus;
            res.ShowOnStatement = this.ShowOnStatement;
            res.Dose = this.Dose;
            res.Units = this.Units;
            res.Route = this.Route;
            res.Site = this.Site;
            res.Manufacturer = this.Manufacturer;
            res.Lot = this.Lot;
            res.Expiration = this.Expiration;
            res.VISProvided = this.VISProvided;
            res.VISDate = this.VISDate;
            res.NDCCode = this.NDCCode;
            res.DoseNumber = this.DoseNumber;
            res.SeriesComplete = this.SeriesComplete;
            res.Note = this.Note;
            res.WhiteboardStatus = this.WhiteboardStatus;
            res.UpdateEncounterNote = this.UpdateEncounterNote ?? false;
            // Entries are added to res.Modifiers rather than the list being assigned, so that list
            // must already exist on a new argument.
            this.Modifiers.ForEach(m =>
            {
                res.Modifiers.Add(m);
            });
            res.AllocateLater = this.AllocateLater;
            // A dispense is built only when allocation happens now and a lot and quantity are set.
            // SecondaryValidate ensures both are set for stocked vaccines.
            if (!this.AllocateLater && this.LotAllocation != null
                && this.LotAllocation.LotId.HasValue && this.LotAllocation.QtyAllocated.HasValue)
            {
                // Example: AllocateLater false, LotId 42 and QtyAllocated 1 yield a dispense of
                // one unit from lot 42. A missing lot or quantity leaves DispenseArg unassigned.
                res.DispenseArg = new LITransDispenseArg(LotAllocation.LotId.Value, LotAllocation.QtyAllocated.Value);                
            }
            res.ActionGuid = ActionGuid;
            return res;
        }
    }
}
