// Stand-in for the framework's local inventory codes: the lots a code dispenses from, a transaction on a
// lot, a code made from a medication, and a packaged medication kept by one code only.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;

namespace SelveMex.Common.BLL.Lookup
{
    /// <summary>The names of the columns of local inventory codes.</summary>
    public static class LocalInventoryMedCodeBLLBase
    {
        public static class Cols
        {
            public const string Description = "DESCRIPTION";
            public const string Code = "CODE";
            public const string Active = "ACTIVE";
        }
    }

    /// <summary>The names of the columns of clinical codes.</summary>
    public static class CDCols
    {
        public const string CLINICAL_CODE_ID = "CLINICAL_CODE_ID";
    }

    public partial class LocalInventoryMedCodeBLL
    {
        public const string PackagedMedAlreadyAddedMsg = "The packaged medication is already kept by another local inventory code.";

        public List<LILotBLL> GetDispensableLots() => DispensableLots.Of(AllLots);

        /// <summary>Applies the transaction to the lot and to the code's units on hand, in a transaction of its own.</summary>
        public void AddTransaction(LILotBLL lot, LITransactionBLL transaction)
        {
            transaction.LiLotId = lot.LiLotId;
            if (transaction.TransactionType == null)
                transaction.TransactionType = LITransactionType.ManualAdjustment;
            using (var trans = new TransBLL(ConnectionString))
            {
                InventoryTransactionHelper.Create().ProcessTransactions(trans, new List<IInventoryCode> { this }, new List<LITransactionBLL> { transaction });
                trans.Commit();
            }
        }

        /// <summary>Takes the medication's description, code, package and defaults.</summary>
        public void SetPropertiesFromView(MedicationFinderView view)
        {
            Medid = view.Medid;
            Pmid = view.Pmid;
            Description = view.Description;
            ShortDescription = view.Description?.Length > 255 ? view.Description.Substring(0, 255) : view.Description;
            Code = view.Code ?? view.NDC;
            InputCode = view.InputCode;
            Labeler = view.Labeler;
            PackageSize = (decimal?)view.PackageSize;
            DefaultSig = view.Sig;
            DefaultRefills = view.Refills;
            DefaultDaysSupply = view.DaysSupply;
            DefaultQuantity = view.Quantity;
            Fee = view.Fee;
            CustomMedication = view.Custom ?? false;
        }

        /// <summary>Whether a code other than uniqueNumber keeps the packaged medication pmid.</summary>
        public static bool IsPackageAlreadyAdded(TransBLL trans, string pmid, int? uniqueNumber, IEntityFinder finder) =>
            !string.IsNullOrEmpty(pmid)
            && Search<LocalInventoryMedCodeBLL>(trans, "", new[] { new Predicate("PMID", Operator.Equal, pmid) }).Any(c => c.ClinicalCodeId != uniqueNumber);

        protected override void OnSaving(TransBLL trans)
        {
            base.OnSaving(trans);
            if (IsPackageAlreadyAdded(trans, Pmid, ClinicalCodeId, null))
                throw new DravivelException(PackagedMedAlreadyAddedMsg);
        }
    }

    public partial class ImmunizationCodeBLL : IInventoryCode
    {
        [PropertyDescription(FieldName = "ON_HAND", Label = "On Hand")] public decimal? OnHand { get; set; }

        public ORMapping.BindingListCachedDelete<LILotBLL> AllLots => Children<LILotBLL>("CLINICAL_CODE_ID");

        public List<LILotBLL> GetDispensableLots() => DispensableLots.Of(AllLots);
    }

    public partial class ProcedureCodeBLL : IInventoryCode
    {
        [PropertyDescription(FieldName = "ON_HAND", Label = "On Hand")] public decimal? OnHand { get; set; }

        public ORMapping.BindingListCachedDelete<LILotBLL> AllLots => Children<LILotBLL>("CLINICAL_CODE_ID");

        public List<LILotBLL> GetDispensableLots() => DispensableLots.Of(AllLots);
    }
}

namespace SelveMex.Common.BLL.Medication
{
    public partial class MedicationFinderViewSvc
    {
        /// <summary>The medication (a list of one, or none).</summary>
        public List<MedicationFinderView> Search(int medid)
        {
            MedicationFinderView view = SafeLoad(medid);
            return view == null ? new List<MedicationFinderView>() : new List<MedicationFinderView> { view };
        }

        /// <summary>The medication of the packaged medication; throws COMException (as the drug database does) for an unknown one.</summary>
        public MedicationFinderView LoadByPackageId(string pmid) =>
            finder.Search<MedicationFinderView>("", new Predicate("PMID", Operator.Equal, pmid)).FirstOrDefault()
            ?? throw new System.Runtime.InteropServices.COMException("No packaged medication has the id " + pmid + ".");
    }
}
