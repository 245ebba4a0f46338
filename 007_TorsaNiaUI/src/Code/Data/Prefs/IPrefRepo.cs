/*
 * Reads preferences by name or by entity. It takes one name with an optional source object id,
 * many names, one entity name, or many entity names, and each form has its own dictionary type.
 */
namespace TorsaNia.UI.Code.Data.Prefs;

public interface IPrefRepo
{
    Task<RepoServiceResult<PrefDictionary>> Get(PrefName prefName, int? sourceObjectId = null);
    
    Task<RepoServiceResult<PrefDictionary>> GetMany(params PrefName[] prefs);

    Task<RepoServiceResult<EntityPrefDictionary>> ForEntity(string entityName);

    Task<RepoServiceResult<EntitiesPrefsDictionary>> ManyForEntity(params string[] entityNames);
}
