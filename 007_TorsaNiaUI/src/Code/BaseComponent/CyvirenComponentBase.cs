namespace TorsaNia.UI.Code.BaseComponent;

/// <summary>
/// The component bases under the names the newer pages give them; each is its Phs base.
/// </summary>
public class CyvirenComponentBase : PhsComponentBase
{
}

public class CyvirenSearchableComponentBase : PhsSearchableComponentBase
{
}

public abstract class CyvirenSelectableGridBase<T> : PhsSelectableGridBase<T> where T : Data.ModelBase
{
}
