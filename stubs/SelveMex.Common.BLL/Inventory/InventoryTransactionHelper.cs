// Stand-in for the framework's local inventory: transactions move units in and out of lots, never below none.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Inventory
{
    /// <summary>A transaction the lots cannot take (more units out than a lot holds, a lot that is gone).</summary>
    public class InventoryException : DravivelException
    {
        public InventoryException(string message) : base(message)
        {
        }
    }

    /// <summary>A clinical code kept in local inventory, whose on-hand count follows its lots.</summary>
    public interface IInventoryCode
    {
        int? ClinicalCodeId { get; }

        decimal? OnHand { get; set; }

        /// <summary>The lots units can be taken from: active, unexpired, with units left, the first to expire first.</summary>
        List<LILotBLL> GetDispensableLots();
    }

    public static class DispensableLots
    {
        public static List<LILotBLL> Of(IEnumerable<LILotBLL> lots) =>
            lots.Where(l => l.Active != false && l.RemainingUnits > 0 && (!l.ExpirationDate.HasValue || l.ExpirationDate.Value.Date >= DateTime.Today))
                .OrderBy(l => l.ExpirationDate ?? DateTime.MaxValue).ThenBy(l => l.LiLotId).ToList();
    }

    public class InventoryTransactionHelper
    {
        public static InventoryTransactionHelper Create() => new InventoryTransactionHelper();

        /// <summary>Applies each transaction to its lot and its code's on-hand count, saving them in the transaction.</summary>
        public void ProcessLocalInventoryTransactions(TransBLL trans, IEnumerable<LITransactionBLL> transactions)
        {
            ProcessTransactions(trans, new List<IInventoryCode>(), transactions.ToList());
        }

        /// <summary>
        /// As ProcessLocalInventoryTransactions, with codes already loaded; throws InventoryException
        /// (and saves nothing more) when a lot would go below no units.
        /// </summary>
        public void ProcessTransactions(TransBLL trans, IList<IInventoryCode> codes, IList<LITransactionBLL> transactions)
        {
            var lots = new Dictionary<int, LILotBLL>();
            var allCodes = codes.ToList();
            foreach (LITransactionBLL t in transactions)
            {
                if (!lots.TryGetValue(t.LiLotId.Value, out LILotBLL lot))
                {
                    lot = EntityBase.Search<LILotBLL>(trans, "", new[] { new Predicate("LI_LOT_ID", Operator.Equal, t.LiLotId) }).FirstOrDefault();
                    if (lot == null)
                        throw new InventoryException("Lot " + t.LiLotId + " no longer exists.");
                    lots[lot.LiLotId.Value] = lot;
                }
                decimal remaining = lot.RemainingUnits.GetValueOrDefault() + t.Quantity.GetValueOrDefault();
                if (remaining < 0)
                    throw new InventoryException(string.Format("Lot {0} has {1:0.##} units left: {2:0.##} cannot be taken.",
                        lot.LotNumber, lot.RemainingUnits.GetValueOrDefault(), -t.Quantity.GetValueOrDefault()));
                lot.RemainingUnits = remaining;
                IInventoryCode code = allCodes.FirstOrDefault(c => c.ClinicalCodeId == lot.ClinicalCodeId);
                if (code == null)
                {
                    code = EntityBase.Search<LocalInventoryMedCodeBLL>(trans, "", new[] { new Predicate("CLINICAL_CODE_ID", Operator.Equal, lot.ClinicalCodeId) }).FirstOrDefault();
                    if (code != null)
                        allCodes.Add(code);
                }
                if (code != null)
                    code.OnHand = code.OnHand.GetValueOrDefault() + t.Quantity.GetValueOrDefault();
                if (t.TransactionDate == null)
                    t.TransactionDate = DateTime.Now;
                if (string.IsNullOrEmpty(t.Description))
                    t.Description = t.TransactionType?.GetEnumDescription();
                t.Save(trans);
            }
            foreach (LILotBLL lot in lots.Values)
                lot.Save(trans);
            foreach (EntityBase code in allCodes.OfType<EntityBase>().Where(c => c.Dirty))
                code.Save(trans);
        }
    }

    public partial class KitItemBLL
    {
        /// <summary>Whether a fill of the item is still out (not returned to stock).</summary>
        public bool IsFilled => AllKitItemFills.Any(f => f.ReturnedToStock != true);
    }

    public partial class LITransactionBLL
    {
        /// <summary>A new transaction putting back what this one moved.</summary>
        public LITransactionBLL GetReverseTransaction(IEntityFactory entityFactory)
        {
            var reverse = entityFactory.Create<LITransactionBLL>();
            reverse.LiLotId = LiLotId;
            reverse.Quantity = -Quantity;
            reverse.TransactionType = LITransactionType.ReturnToStock;
            reverse.Description = LITransactionType.ReturnToStock.GetEnumDescription();
            reverse.MedicationFillId = MedicationFillId;
            reverse.KitItemFillId = KitItemFillId;
            reverse.ImmunizationId = ImmunizationId;
            reverse.ProcedureId = ProcedureId;
            return reverse;
        }
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    using SelveMex.Common.BLL.Inventory;

    public partial class LocalInventoryMedCodeBLL : IInventoryCode
    {
        /// <summary>Saves a new lot of the code with its units received, which the code then has on hand.</summary>
        public void AddLot(TransBLL trans, LILotBLL lot)
        {
            lot.ClinicalCodeId = ClinicalCodeId;
            if (lot.RemainingUnits == null)
                lot.RemainingUnits = lot.StartingUnits;
            if (lot.RemainingUnits < 0 || lot.StartingUnits < 0)
                throw new InventoryException("A lot cannot hold fewer than no units.");
            lot.Save(trans);
            OnHand = OnHand.GetValueOrDefault() + lot.RemainingUnits.GetValueOrDefault();
            Save(trans);
        }
    }
}
