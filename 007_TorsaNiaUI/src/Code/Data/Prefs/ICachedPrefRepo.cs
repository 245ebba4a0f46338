/*
 * Adds to IPrefRepo a synchronous Clear for one named preference.
 */
namespace TorsaNia.UI.Code.Data.Prefs;

public interface ICachedPrefRepo : IPrefRepo
{
    void Clear(PrefName pref);
}
