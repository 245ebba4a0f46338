using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.User;

namespace TorsaNia.UI.Code.Data.Lookup;

/// <summary>
/// A view class for holding a grid layout as well as preference information.
/// </summary>
public class GridCustomLayoutViewModel
{
    public PrefName PrefName { get; set; } 
    public int? LookupId { get; set; }
    /// <summary>
    /// Defaults to institution level unless set.
    /// </summary>
    public PrefLevel PrefLevel { get; set; } = PrefLevel.Institution;
    public GridPersistentLayout? Layout { get; set; }
}
