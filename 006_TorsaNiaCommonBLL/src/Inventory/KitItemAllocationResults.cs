/*
 * Outcome of allocating a kit item: only Success or Error.
 */
namespace TorsaNia.Common.BLL.Inventory
{
    public enum KitItemAllocationResults
    {
        Success,
        Error
    }
}
