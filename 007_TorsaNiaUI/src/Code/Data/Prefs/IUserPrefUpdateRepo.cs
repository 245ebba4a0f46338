/*
 * Updates one named preference with a value of any type and returns no value.
 */
namespace TorsaNia.UI.Code.Data.Prefs
{
    public interface IUserPrefUpdateRepo
    {
        Task<RepoServiceResult<NoValueResponse>> Update(PrefName pref, object value);
    }
}
