/*
 * Declares generic lookup access keyed by LookupName: whole lookups or many at once, one item by
 * id, saving an EntityModelBase, deleting by id, and full models, typed or for editing.
 * FullModelForEdit returns a bare list of objects with no result wrapper, and Save returns a
 * RepoServiceResultObject.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Lookup;

public interface ILookupRepo
{
    Task<RepoServiceResult<LookupResult>> Get(LookupName lookupName, bool includeInactive = false);

    Task<RepoServiceResult<LookupItemModel>> Get(LookupName lookupName, int id);

    Task<RepoServiceResult<LookupsResult>> GetMany(params LookupName[] lookups);

    Task<RepoServiceResult<LookupsResult>> GetMany(bool includeInactive, params LookupName[] lookups);

    Task<RepoServiceResultObject> Save(LookupName name, EntityModelBase lookup);

    Task<RepoServiceResult<List<T>>> FullModel<T>(bool includeInactive = false) where T : EntityModelBase;

    Task<RepoServiceResult<T>> FullModel<T>(int id) where T : EntityModelBase;

    Task<List<object>> FullModelForEdit(LookupName lookupName, bool includeInactive = false);
    
    Task<RepoServiceResult<NoValueResponse>> Delete(LookupName lookupName, int id);
}
