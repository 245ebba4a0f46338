// Stand-in for the framework's fill of a procedure or immunization from local inventory: its code must have the units, which its lots then give.
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    public class FillHelperResult
    {
        public bool Success => ErrorMessage == null;

        public string ErrorMessage { get; set; }
    }

    public class FillHelper
    {
        private readonly IEntityFinder finder;
        private readonly ITransFactory transFactory;

        public FillHelper(IEntityFinder finder, ITransFactory transFactory)
        {
            this.finder = finder;
            this.transFactory = transFactory;
        }

        /// <summary>The procedure's code has its units on hand.</summary>
        public FillHelperResult CheckQuantityOnHand(ProcedureBLL procedure) => CheckQuantityOnHand(procedure.ClinicalCodeId, procedure.Units ?? 1);

        /// <summary>The immunization's code has a unit on hand.</summary>
        public FillHelperResult CheckQuantityOnHand(ImmunizationBLL immunization) => CheckQuantityOnHand(immunization.ClinicalCodeId, 1);

        private FillHelperResult CheckQuantityOnHand(int? clinicalCodeId, decimal units)
        {
            LocalInventoryMedCodeBLL code = clinicalCodeId.HasValue
                ? finder.Search<LocalInventoryMedCodeBLL>("", new Predicate("CLINICAL_CODE_ID", Operator.Equal, clinicalCodeId)).FirstOrDefault()
                : null;
            if (code == null)
                return new FillHelperResult { ErrorMessage = "The code is not kept in local inventory." };
            if (code.OnHand.GetValueOrDefault() < units)
                return new FillHelperResult { ErrorMessage = string.Format("Only {0:0.##} of {1} on hand; {2:0.##} needed.", code.OnHand.GetValueOrDefault(), code.Code, units) };
            return new FillHelperResult();
        }

        /// <summary>Takes the procedure's pending transactions from its lots and saves it, in a transaction of its own.</summary>
        public FillHelperResult Fill(ProcedureBLL procedure) => Fill(procedure, () => procedure.PendingTransactions, () => procedure.IncludedInLocalInventory = true);

        public FillHelperResult Fill(ImmunizationBLL immunization) => Fill(immunization, () => immunization.PendingTransactions, () => immunization.IncludedInLocalInventory = true);

        private FillHelperResult Fill(ORMapping.EntityBase entity, System.Func<System.Collections.Generic.List<LITransactionBLL>> pending, System.Action filled)
        {
            using (TransBLL trans = transFactory.CreateTrans())
            {
                try
                {
                    pending().ForEach(t => t.CommonFieldsSetter = entity.CommonFieldsSetter);
                    InventoryTransactionHelper.Create().ProcessLocalInventoryTransactions(trans, pending());
                }
                catch (InventoryException e)
                {
                    return new FillHelperResult { ErrorMessage = e.Message };
                }
                filled();
                entity.Save(trans);
                trans.Commit();
                pending().Clear();
                return new FillHelperResult();
            }
        }
    }
}
