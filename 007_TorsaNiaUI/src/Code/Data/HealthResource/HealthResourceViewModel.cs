namespace TorsaNia.UI.Code.Data.HealthResource;

/// <summary>
/// Adds nothing to HealthResourceViewModelBase; all its members come from there.
/// </summary>
public class HealthResourceViewModel : HealthResourceViewModelBase;
