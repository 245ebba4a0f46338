namespace TorsaNia.UI.Code.Data.Forms;

/// <summary>
/// Live form lookups, for the current user or for all forms.
/// </summary>
public interface IFormRepo
{
    /// <summary>
    /// Get the forms assigned to the current user and marked to show in the forms module
    /// </summary>
    Task<RepoServiceResult<List<FrmItemModel>>> UserForms();
    
    /// <summary>
    /// Get all forms (to include inactive ones, specify true)
    /// </summary>
    Task<RepoServiceResult<List<FrmItemModel>>> AllForms(bool includeInactive = false);
}
