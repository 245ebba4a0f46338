using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Interfaces;

/// <summary>
/// Interface configuration, including the Dradara check.
/// </summary>
public interface IInterfaceRepo
{
    Task<RepoServiceResult<InterfaceModel>> GetFullModel(int interfaceId);
    Task<RepoServiceResult<SingleValueResponse<bool>>> CheckIsDradara(int interfaceId);
    Task<RepoServiceResult<List<InterfaceModel>>> LabInterfaces();
}
