/*
 * Deferred reply body; WebApiSaveHelper calls it only after a successful save.
 */
namespace EvmeTra.WebAPI.Common.Data
{
    public delegate object ResponseModelCreator();
}
