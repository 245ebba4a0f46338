namespace TorsaNia.UI.Code.Data.Forms;

/// <summary>
/// Cached variant of the form list; only the user's forms are offered.
/// </summary>
public interface ICachedFormRepo
{
    /// <summary>
    /// Get the forms assigned to the current user and marked to show in the forms module
    /// </summary>
    Task<RepoServiceResult<List<FrmItemModel>>> UserForms();
}
