// Stand-in for the framework's li transaction record (LI_TRANSACTION).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL
{
    /// <summary>The columns of LITransactionBLL.</summary>
    public abstract class LITransactionBLLBase : EntityBase
    {
        /// <summary>The names of the transaction's columns.</summary>
        public static class Cols
        {
            public const string LiLotId = "LI_LOT_ID";
        }

        [PropertyDescription(FieldName = "LI_TRANSACTION_ID", Label = "LI Transaction ID")] public int? LiTransactionId { get; set; }
        [PropertyDescription(FieldName = "TRANSACTION_DATE", Required = true, Label = "Transaction Date")] public DateTime? TransactionDate { get; set; } = DateTime.Now;
        [PropertyDescription(FieldName = "QUANTITY", Required = true, Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_FILL_ID", Label = "Medication Fill ID")] public int? MedicationFillId { get; set; }
        [PropertyDescription(FieldName = "LI_LOT_ID", Required = true, Label = "Lot ID")] public int? LiLotId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "TRANSACTION_TYPE", Required = true, Label = "Transaction Type")] public LITransactionType? TransactionType { get; set; } = LITransactionType.ManualAdjustment;
        [PropertyDescription(FieldName = "IMMUNIZATION_ID", Label = "Immunization ID")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "PROCEDURE_ID", Label = "Procedure ID")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "KIT_ITEM_FILL_ID", Label = "Kit Item Fill Id")] public int? KitItemFillId { get; set; }
    }
}

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "LI_TRANSACTION", FriendlyName = "LI Transaction")]
    /// <summary>A new transaction is a manual adjustment made now, until its maker says otherwise.</summary>
    public partial class LITransactionBLL : LITransactionBLLBase
    {
    }
}
