// Stand-in for the framework's medications: their state, fills (dispensing), factories, the drug finder and the errors of dispensing.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;

namespace SelveMex.Common.BLL.Medication
{
    /// <summary>What a new medication can be made from (a favorite or a drug of the finder).</summary>
    public interface IMedicationSource
    {
        int? Medid { get; }
        string Pmid { get; }
        int? ClinicalCodeId { get; }
        string Description { get; }
        decimal? Quantity { get; }
        string QuantityUnits { get; }
        string Sig { get; }
        int? Refills { get; }
        int? DaysSupply { get; }
        MedicationType? MedicationType { get; }
        bool? Custom { get; }
    }

    public partial class MedicationFavoriteBLL : IMedicationSource
    {
    }

    public partial class MedicationFinderView : IMedicationSource
    {
    }

    /// <summary>Whether a medication may be deleted, and why not.</summary>
    public class MedicationDeletionCheck
    {
        public bool CanDelete => Message == null;

        public string Message { get; set; }
    }

    public partial class MedicationBLL : Financial.IBillable
    {
        /// <summary>A medication is active from its start until it is discontinued or stopped.</summary>
        public bool? Active => Status != MedicationStatus.Discontinued && (!StopDate.HasValue || StopDate.Value.Date >= DateTime.Today);

        /// <summary>A scheduled drug (its DEA schedule code is set and not "0").</summary>
        public bool ControlledSubstance => !string.IsNullOrEmpty(DeaCode) && DeaCode != "0";

        /// <summary>A prescription for a pharmacy reached through an interface.</summary>
        public bool CanSendElectronically => MedicationType == BLL.MedicationType.OutsidePharmacy && InterfaceId.HasValue;

        /// <summary>Some fill of it has been dispensed.</summary>
        public bool IsFilled => AllMedicationFills.Any(f => f.DispenseDate.HasValue);

        public bool IsDiscontinued => Status == MedicationStatus.Discontinued;

        /// <summary>The prescription has been signed.</summary>
        public bool IsSigned => SignedDate.HasValue;

        /// <summary>The prescription has been printed (the audit trail records it).</summary>
        public bool WasPrinted() => !IsNew && new EntityFinder(ConnectionString).Search<AuditTrail.AppAuditBLL>("",
            new Predicate("MEDICATION_ID", Operator.Equal, MedicationId), new Predicate("APP_AUDIT_EVENT", Operator.Equal, (int)AppAuditEvent.MedicationPrinted)).Any();

        /// <summary>A prescription sent to a pharmacy is signed first, unless it has been signed.</summary>
        public bool RequiresSigning => MedicationType == BLL.MedicationType.OutsidePharmacy && InterfaceId.HasValue && !SignedDate.HasValue;

        /// <summary>The prescription summary is shown for prescriptions sent to a pharmacy.</summary>
        public bool ShouldShowSummary() => MedicationType == BLL.MedicationType.OutsidePharmacy && InterfaceId.HasValue;

        /// <summary>A medication dispensed from local inventory.</summary>
        public bool? IncludedInLocalInventory => MedicationType == BLL.MedicationType.LocalInventory;

        public BillStatus? BillStatus => AllMedicationFills.Select(f => f.BillStatus).FirstOrDefault(s => s == BLL.BillStatus.Billed);

        /// <summary>
        /// Puts the fill's units back in their lots (a reversing transaction each) and marks it
        /// returned to stock, in the transaction; throws LockException when someone else is editing the fill.
        /// </summary>
        public void ReturnToStock(TransBLL trans, int medicationFillId)
        {
            MedicationFillBLL fill = AllMedicationFills.FirstOrDefault(f => f.MedicationFillId == medicationFillId)
                                     ?? throw new DravivelException("The fill " + medicationFillId + " is not a fill of this medication.");
            fill.CommonFieldsSetter = CommonFieldsSetter;
            fill.LockAndThrow("The fill is being edited by another user.");
            trans.LockedObjects.Add(fill);
            var factory = new EntityFactory(ConnectionString);
            var reverses = Search<LITransactionBLL>(trans, "", new[] { new Predicate("MEDICATION_FILL_ID", Operator.Equal, medicationFillId) })
                .Select(t => t.GetReverseTransaction(factory)).ToList();
            reverses.ForEach(r => r.CommonFieldsSetter = CommonFieldsSetter);
            InventoryTransactionHelper.Create().ProcessLocalInventoryTransactions(trans, reverses);
            fill.FillStatus = MedicationFillStatus.ReturnedToStock;
            fill.Save(trans);
        }

        /// <summary>A medication that has been dispensed or sent (signed) cannot be deleted.</summary>
        public MedicationDeletionCheck CheckForDeletion()
        {
            if (AllMedicationFills.Any(f => f.FillStatus != MedicationFillStatus.ReturnedToStock))
                return new MedicationDeletionCheck { Message = string.Format("Medication {0} has been filled; its fills must be returned to stock before it is deleted.", Description) };
            if (SignedDate.HasValue)
                return new MedicationDeletionCheck { Message = string.Format("Medication {0} has been signed and sent; it can be discontinued, not deleted.", Description) };
            return new MedicationDeletionCheck();
        }
    }

    /// <summary>A fill that cannot be made or changed.</summary>
    public class MedicationFillException : DravivelException
    {
        public MedicationFillException(string message) : base(message)
        {
        }
    }

    public partial class MedicationFillBLL
    {
        /// <summary>The units the fill takes from lots (applied by the inventory helper in the save's transaction).</summary>
        public List<LITransactionBLL> PendingTransactions { get; set; } = new List<LITransactionBLL>();

        public MedicationBLL Medication => MedicationId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<MedicationBLL>(MedicationId.Value) : null;

        /// <summary>Dispensed on the date by the user: the fill is complete.</summary>
        public void MarkDispensed(DateTime dispenseDate, string userName)
        {
            if (FillStatus == MedicationFillStatus.ReturnedToStock)
                throw new MedicationFillException("A fill returned to stock cannot be dispensed.");
            DispenseDate = dispenseDate;
            DispenseUser = userName;
            FillStatus = MedicationFillStatus.Dispensed;
        }

        /// <summary>Not dispensed after all: the fill is filled only.</summary>
        public void UnmarkDispensed()
        {
            DispenseDate = null;
            DispenseUser = null;
            FillStatus = MedicationFillStatus.Filled;
        }

        protected override void OnSaved(TransBLL trans)
        {
            PendingTransactions.ForEach(t => t.MedicationFillId = MedicationFillId);
        }
    }

    public class MedicationFactory
    {
        private readonly IEntityFactory entityFactory;
        private readonly User.DravivelUserBLL currentUser;

        public MedicationFactory(IEntityFactory entityFactory, [Shared.DI.CurrentUser] User.DravivelUserBLL currentUser)
        {
            this.entityFactory = entityFactory;
            this.currentUser = currentUser;
        }

        /// <summary>A custom medication ordered today by the current user.</summary>
        public MedicationBLL CreateDefault()
        {
            var med = entityFactory.Create<MedicationBLL>();
            med.Status = MedicationStatus.Active;
            med.OrderDate = DateTime.Now;
            med.OrderingUserId = currentUser?.DravivelUserId;
            med.StartDate = DateTime.Today;
            med.Custom = true;
            med.Restricted = false;
            med.DispenseAsWritten = false;
            return med;
        }

        /// <summary>A medication of the source for the encounter's patient.</summary>
        public MedicationBLL Create(IMedicationSource source, EncounterBLL encounter)
        {
            MedicationBLL med = CreateDefault();
            med.Medid = source.Medid;
            med.Pmid = source.Pmid;
            med.ClinicalCodeId = source.ClinicalCodeId;
            med.Description = source.Description;
            med.ShortDescription = source.Description?.Length > 100 ? source.Description.Substring(0, 100) : source.Description;
            med.Quantity = source.Quantity;
            med.QuantityUnits = source.QuantityUnits;
            med.Sig = source.Sig;
            med.Refills = source.Refills;
            med.DaysSupply = source.DaysSupply;
            med.MedicationType = source.MedicationType;
            med.Custom = source.Custom ?? false;
            if (source is MedicationFinderView view)
            {
                med.Code = view.Code;
                med.InputCode = view.InputCode;
                med.Billable = view.Billable;
                med.ShowOnStatement = view.ShowOnStatement;
            }
            if (encounter != null)
            {
                med.EncounterId = encounter.EncounterId;
                med.PatientId = encounter.PatientId;
                med.OrderingUserId = encounter.ProviderId;
                med.PrescribingProviderId = encounter.ProviderId;
            }
            return med;
        }

        public MedicationBLL Create(MedicationFavoriteBLL favorite, EncounterBLL encounter) => Create((IMedicationSource)favorite, encounter);

        public MedicationBLL Create(MedicationFinderView view, EncounterBLL encounter) => Create((IMedicationSource)view, encounter);

        /// <summary>A copy of the medication (a renewal of it) for the encounter.</summary>
        public MedicationBLL Create(MedicationBLL medication, EncounterBLL encounter)
        {
            MedicationBLL med = CreateDefault();
            foreach (EntityField f in med.Map.Fields.Where(f => f != med.Map.Key && f.Property.DeclaringType != typeof(EntityBase)))
                f.Property.SetValue(med, f.Get(medication));
            med.Status = MedicationStatus.Active;
            med.OrderDate = DateTime.Now;
            med.SignedDate = null;
            med.Signature = null;
            med.RenewalOfMedicationId = medication.MedicationId;
            med.EncounterId = encounter?.EncounterId;
            return med;
        }
    }

    public class MedicationFillFactory
    {
        private readonly IEntityFactory entityFactory;

        public MedicationFillFactory(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        /// <summary>A fill of the medication now, of its quantity and sig.</summary>
        public MedicationFillBLL Create(MedicationBLL medication)
        {
            var fill = entityFactory.Create<MedicationFillBLL>();
            fill.MedicationId = medication.MedicationId;
            fill.Description = medication.Description;
            fill.Medid = medication.Medid;
            fill.Pmid = medication.Pmid;
            fill.ClinicalCodeId = medication.ClinicalCodeId;
            fill.Code = medication.Code;
            fill.InputCode = medication.InputCode;
            fill.ShortDescription = medication.ShortDescription;
            fill.Sig = medication.Sig;
            fill.SpecialInstructions = medication.SpecialInstructions;
            fill.QuantityFilled = medication.Quantity;
            fill.FillDate = DateTime.Now;
            fill.FillUser = medication.CommonFieldsSetter?.UserName;
            fill.FillStatus = MedicationFillStatus.Filled;
            fill.Billable = medication.Billable ?? false;
            fill.ShowOnStatement = medication.ShowOnStatement ?? false;
            fill.BillStatus = BLL.BillStatus.ToBeBilled;
            return fill;
        }
    }

    /// <summary>A search of the drug finder: the text its description or code starts with (a criterion left null is not applied).</summary>
    public abstract class MedicationSearchArgs
    {
        public string SearchText { get; set; }

        public bool UseSmartSearchForSearchText { get; set; }

        public int? ClinicalCodeId { get; set; }

        /// <summary>Codes one of which a drug has (not applied when empty).</summary>
        public List<int> ClinicalCodeIds { get; set; } = new List<int>();

        internal abstract MedicationType SearchedType { get; }
    }

    public class LocalInventorySearchArgs : MedicationSearchArgs
    {
        internal override MedicationType SearchedType => MedicationType.LocalInventory;
    }

    public class InHouseSearchArgs : MedicationSearchArgs
    {
        /// <summary>Search every drug of the finder, not only those of the in-house pharmacy.</summary>
        public bool SearchAll { get; set; }

        internal override MedicationType SearchedType => MedicationType.InHouse;
    }

    public class OutsidePharmacySearchArgs : MedicationSearchArgs
    {
        public FDBDrugType? Type { get; set; }

        public bool IncludeDevices { get; set; }

        internal override MedicationType SearchedType => MedicationType.OutsidePharmacy;
    }

    /// <summary>The drugs of the finder (MEDICATION_FINDER_VIEW) by medid and by search.</summary>
    public partial class MedicationFinderViewSvc
    {
        private readonly IEntityFinder finder;
        private readonly ITransFactory transFactory;

        public MedicationFinderViewSvc(IEntityFinder finder, ITransFactory transFactory)
        {
            this.finder = finder;
            this.transFactory = transFactory;
        }

        public MedicationFinderView Load(int? medid) =>
            SafeLoad(medid) ?? throw new DravivelException("Unable to find Medication with MedId: " + medid + ".");

        public MedicationFinderView SafeLoad(int? medid) => medid.HasValue ? finder.SafeLoad<MedicationFinderView>(medid.Value) : null;

        public List<MedicationFinderView> Search(MedicationSearchArgs args)
        {
            using (TransBLL trans = transFactory.CreateTrans())
                return Search(trans, args);
        }

        public List<MedicationFinderView> Search(TransBLL trans, MedicationSearchArgs args)
        {
            var preds = new List<Predicate>();
            if (!(args is InHouseSearchArgs inHouse && inHouse.SearchAll))
                preds.Add(new Predicate("MEDICATION_TYPE", Operator.Equal, args.SearchedType));
            if (args.ClinicalCodeIds.Count > 0)
                preds.Add(new Predicate("CLINICAL_CODE_ID", Operator.In, args.ClinicalCodeIds));
            if (args.ClinicalCodeId.HasValue)
                preds.Add(new Predicate("CLINICAL_CODE_ID", Operator.Equal, args.ClinicalCodeId));
            if (!string.IsNullOrEmpty(args.SearchText))
                preds.Add(new Predicate("DESCRIPTION", Operator.BeginsWith, args.SearchText));
            if (args is OutsidePharmacySearchArgs outside && outside.Type.HasValue)
                preds.Add(new Predicate("TYPE", Operator.Equal, outside.Type));
            return EntityBase.Search<MedicationFinderView>(trans, "DESCRIPTION", preds.ToArray());
        }

        /// <summary>The packages of the drug medid.</summary>
        public List<MedicationFinderView> GetPackages(int medid) =>
            finder.Search<MedicationFinderView>("DESCRIPTION", new[] { new Predicate("MEDID", Operator.Equal, medid) });

        /// <summary>The kind of code folder that holds medications of the type.</summary>
        public static CodeFolderType ConvertToCodeFolderType(MedicationType type)
        {
            switch (type)
            {
                case MedicationType.LocalInventory: return CodeFolderType.LocalInventoryMedication;
                case MedicationType.OutsidePharmacy: return CodeFolderType.OutsidePharmMedication;
                default: return CodeFolderType.InHouseMedication;
            }
        }
    }

    public partial class PatientOutsideMedicationBLL
    {
        public bool IsCurrent => Active == true && (!StopDate.HasValue || StopDate.Value.Date >= DateTime.Today);
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    using SelveMex.Common.BLL.Inventory;

    public partial class LocalInventoryMedCodeBLL
    {
        /// <summary>The units left in the code's active lots that have not expired.</summary>
        public decimal UnexpiredOnHand => AllLots.Where(l => l.Active != false && (!l.ExpirationDate.HasValue || l.ExpirationDate.Value.Date >= DateTime.Today))
            .Sum(l => l.RemainingUnits.GetValueOrDefault());
    }
}

namespace SelveMex.Common.BLL.Inventory
{
    /// <summary>A lot cannot be added: its code is being edited.</summary>
    public class AddLotLockedCodeException : InventoryException
    {
        public AddLotLockedCodeException(string message) : base(message)
        {
        }
    }

    /// <summary>A transaction cannot be made: its code is being edited.</summary>
    public class AddTransLockedCodeException : InventoryException
    {
        public AddTransLockedCodeException(string message) : base(message)
        {
        }
    }

    /// <summary>A transaction cannot be made: its lot is being edited.</summary>
    public class AddTransLockedLotException : InventoryException
    {
        public AddTransLockedLotException(string message) : base(message)
        {
        }
    }
}

namespace SelveMex.Common.BLL.Patient
{
    using SelveMex.Common.BLL.Medication;

    public partial class PatientBLL
    {
        public BindingListCachedDelete<MedicationBLL> AllMedications => Children<MedicationBLL>("PATIENT_ID");

        /// <summary>Loads the patient's medications again (in LoadTrans when it is set).</summary>
        public void ReloadCurrentMedications()
        {
            ReloadChildCollection(nameof(AllMedications), LoadTrans);
            ReloadChildCollection(nameof(AllPatientOutsideMedications), LoadTrans);
        }
    }
}
