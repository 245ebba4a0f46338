/*
 * Defines two client-facing medication models. MedicationModel wraps a MedicationBLL through its
 * base class and lists the fills that are not voided. It also redeclares StartDate to mark it
 * required and exposes several read-only flags taken from the wrapped object. When mapping back,
 * it writes only the internal note and stop date. MedicationFinderViewModel is a flat copy of a
 * MedicationFinderView, holding its drug, package, stock and billing fields.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public sealed class MedicationModel : MedicationModelBase
    {
        /// <summary>
        /// Initialised to an empty list, so a model built with the parameterless constructor, or
        /// from a null BLL object, has an empty Fills list rather than null.
        /// </summary>
        [PropertyDescription(Label = "Fills")]
        [TypeScriptCodeGenReference("MedicationFillModel", "")]
        public List<MedicationFillModel> Fills { get; set; } = new List<MedicationFillModel>();

        public MedicationModel()
        {

        }

        /// <summary>
        /// Passes the BLL object to the base constructor first. Fills are read only when that
        /// object is non-null, and voided fills are left out, so a medication with one active fill
        /// and one voided fill lists a single entry. The favorite id is assigned in either case and
        /// stays null when not given.
        /// </summary>
        public MedicationModel(MedicationBLL bllObj, int? medFavId = null) : base(bllObj)
        {
            if (bllObj != null)
            {
                bllObj.AllMedicationFills.Where(f => f.FillStatus != MedicationFillStatus.Voided).ForEach(f =>
                {
                    Fills.Add(new MedicationFillModel(f));
                });
            }

            MedicationFavoriteId = medFavId;
        }

        /// <summary>
        /// Redeclared with new so that it carries its own metadata, marking it required with a
        /// date-time field type. The getter and setter pass straight through to the base, so both
        /// declarations refer to the same stored value.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.DateTime, MaxLength = -1, Label = "Start Date", Hint = "The Start Date for the Medication Order.", Required = true, Scale = 0)]
        public new DateTime? StartDate
        {
            get { return base.StartDate; }
            set
            {
                base.StartDate = value;
            }
        }

        /// <summary>
        /// Only the internal note and stop date are written to the entity through this override.
        /// Every other field edited on this model leaves the MedicationBLL unchanged here.
        /// </summary>
        protected override void InternalMapToEntity(MedicationBLL med)
        {
            med.InternalNote = InternalNote;
            med.StopDate = StopDate;
        }

        /// <summary>
        /// DURConfirmationReason and AcknowledgeDUR are plain client-supplied values with no link
        /// to the wrapped BLL object.
        /// </summary>
        [PropertyDescription(MaxLength = -1, Label = "DUR Override Reason")]
        public string DURConfirmationReason { get; set; }

        [PropertyDescription(Label = "Acknowledge DUR", Hint = "Drug Utilization Review Acknowledgment.")]
        public bool? AcknowledgeDUR { get; set; }

        /// <summary>
        /// These flags read from the wrapped BLL object held by the base class. When there is none,
        /// as with a model made by the parameterless constructor, each one falls back to false.
        /// </summary>
        [PropertyDescription(Label = "Can Send Electronically")]
        public bool CanSendElectronically { get { return bllObj?.CanSendElectronically ?? false; } }

        [PropertyDescription(Label = "Is Filled")]
        public bool IsFilled { get { return bllObj?.IsFilled ?? false; } }

        [PropertyDescription(Label = "Is Discontinued")]
        public bool IsDiscontinued { get { return bllObj?.IsDiscontinued ?? false; } }

        [PropertyDescription(Label = "Controlled Substance")]
        public bool ControlledSubstance { get { return bllObj?.ControlledSubstance ?? false; } }
    }

    [TypeScriptCodeGen]
    public class MedicationFinderViewModel : ModelBase
    {
        public MedicationFinderViewModel() { }

        /// <summary>
        /// Copies each field from the view. A null view throws NullReferenceException at the first
        /// read.
        /// </summary>
        public MedicationFinderViewModel(MedicationFinderView view)
        {
            Description = view.Description;
            Sig = view.Sig;
            Refills = view.Refills;
            DaysSupply = view.DaysSupply;
            Quantity = view.Quantity;
            QuantityUnits = view.QuantityUnits;
            Medid = view.Medid;
            Pmid = view.Pmid;
            Type = view.Type;
            NDC = view.NDC;
            Form = view.Form;
            Strength = view.Strength;
            Route = view.Route;
            PackageDescription = view.PackageDescription;
            Labeler = view.Labeler;
            PackageSize = view.PackageSize;
            Fee = view.Fee;
            OnHand = view.OnHand;
            ClinicalCodeId = view.ClinicalCodeId;
            Code = view.Code;
            InputCode = view.InputCode;
            MedicationType = view.MedicationType;
            DispensableDescription = view.DispensableDescription;
            Billable = view.Billable;
            ShowOnStatement = view.ShowOnStatement;
            Custom = view.Custom;
            ShowOnStatement = view.ShowOnStatement;
        }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.Description))]
        public string Description { get; set; }

        [PropertyDescription(Label = "Sig")]
        public string Sig { get; set; }

        [PropertyDescription(Label = "Refills")]
        public int? Refills { get; set; }

        [PropertyDescription(Label = "Days Supply")]
        public int? DaysSupply { get; set; }

        [PropertyDescription(Label = "Quantity")]
        public decimal? Quantity { get; set; }

        [PropertyDescription(Label = "Quantity Units")]
        public string QuantityUnits { get; set; }

        [PropertyDescription(Label = "MedId")]
        public int? Medid { get; set; }

        [PropertyDescription(Label = "PMId")]
        public string Pmid { get; set; }

        [PropertyDescription(Label = "FDB Drug Type")]
        public SelveMex.Common.BLL.FDB.FDBDrugType Type { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.NDC))]
        public string NDC { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.Form))]
        public string Form { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.Strength))]
        public string Strength { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.Route))]
        public string Route { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.PackageDescription))]
        public string PackageDescription { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.Labeler))]
        public string Labeler { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.PackageSize))]
        public double? PackageSize { get; set; }

        [PropertyDescription(typeof(MedicationFinderView), nameof(MedicationFinderView.Fee))]
        public decimal? Fee { get; set; }

        [PropertyDescription(Label = "On Hand")]
        public decimal? OnHand { get; set; }

        [PropertyDescription(Label = "Clincial Code Id")]
        public int? ClinicalCodeId { get; set; }

        [PropertyDescription(Label = "Code")]
        public string Code { get; set; }

        [PropertyDescription(Label = "Input Code")]
        public string InputCode { get; set; }

        /// <summary>
        /// The setter is internal, so code outside this assembly cannot assign it. Inside this
        /// class it is set only by the view constructor.
        /// </summary>
        [PropertyDescription(Label = "Medication Type")]
        public MedicationType? MedicationType { get; internal set; }

        // Finder view properties
        [PropertyDescription(Label = "Dispensable Description")]
        public string DispensableDescription { get; set; }

        [PropertyDescription(Label = "Billable")]
        public bool? Billable { get; set; }

        [PropertyDescription(Label = "Show On Statement")]
        public bool? ShowOnStatement { get; set; }

        [PropertyDescription(Label = "Custom")]
        public bool? Custom { get; set; }

        /// <summary>
        /// Not filled by the view constructor, so it stays null unless it is assigned afterwards.
        /// </summary>
        [PropertyDescription(Label = "Folder", Hint = "")]
        public string CodeFolderName { get; set; }
    }
}
