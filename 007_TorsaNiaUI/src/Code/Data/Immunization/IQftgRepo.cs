/*
 * Repository contract for Qftg records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IQftgRepo : IEntityRepoBase<QftgModel>
{
}
