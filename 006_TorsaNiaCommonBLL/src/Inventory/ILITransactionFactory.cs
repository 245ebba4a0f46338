using SelveMex.Common.BLL.Inventory;

namespace TorsaNia.Common.BLL.Inventory
{
    /// <summary>
    /// Factory for creating LI Transactions
    /// </summary>
    public interface ILITransactionFactory
    {
        /// <summary>
        /// Builds one transaction from a single dispense argument.
        /// </summary>
        LITransactionBLL Create(LITransDispenseArg dispenseArg);
    }
}
