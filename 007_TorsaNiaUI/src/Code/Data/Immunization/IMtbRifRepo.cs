/*
 * Repository contract for MtbRif records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IMtbRifRepo : IEntityRepoBase<MtbRifModel>
{
}
