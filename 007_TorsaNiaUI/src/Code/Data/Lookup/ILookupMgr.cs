/*
 * Exposes lookup metadata synchronously, unlike the repository interfaces: the Lookups and
 * Categories lists, LookupInfo for each name, and full, list and edit field schemas keyed by
 * LookupName.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public interface ILookupMgr
{
    /// <summary>
    /// Returns a LookupInfo for a model type, category, name and display name. Both property-omit
    /// lists default to null.
    /// </summary>
    LookupInfo AddSimple(Type modelType, LookupCategory category, LookupName name, string displayName, IEnumerable<string> listPropertiesToOmit = null, IEnumerable<string> editPropertiesToOmit = null); 
    LookupName LookupNameFromModel<T>() where T : EntityModelBase;
    List<LookupInfo> Lookups { get; }
    
    List<CategoryHolder> Categories { get; }
    
    List<LookupFieldModel> GetFullSchema(LookupName name);
    
    List<LookupFieldModel> GetListSchema(LookupName name);

    List<LookupFieldModel> GetEditSchema(LookupName name);

    LookupInfo GetLookupInfo(LookupName name);
}
