/*
 * Adds AddMultiple, which takes one exemptions model and returns a list of exemptions.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IImmExemptionRepo : IEntityRepoBase<ImmExemptionModel>
{
    Task<RepoServiceResult<List<ImmExemptionModel>>> AddMultiple(AddImmExemptionsModel model);
}
