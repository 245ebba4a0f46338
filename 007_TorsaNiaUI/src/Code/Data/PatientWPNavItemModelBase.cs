using System.ComponentModel;
#pragma warning disable


namespace TorsaNia.UI.Code.Data;

/// <summary>
/// This type is used as the Model for the Child View used by the action OpenPatientWPAction
/// This type is meant to be extended, but not modified.
/// </summary>
public class PatientWPNavItemModelBase : ModelBase
{
    /// <summary>
    /// Until this is set it holds the enum member whose value is zero, and no Required check
    /// applies here.
    /// </summary>
    private PatientWPNavItemId _wPNavItemId;

    /// <summary>
    /// Item ID represents the workplace navigation item.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Item Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Item Id")]
    public virtual PatientWPNavItemId WPNavItemId
    {
        get => _wPNavItemId;
        // Equal enum values return early, so reassigning the same item raises no notification.
        set
        {
            // do nothing if same value
            if (value == _wPNavItemId)
                return;

            _wPNavItemId = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Nothing here enforces that Order is unique. Items that are never set all share the default
    /// 0.
    /// </summary>
    private int _order;

    /// <summary>
    /// Order represents the order in which the workplace navigation items are displayed. This is unique within the item list.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Order", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Order")]
    public virtual int Order
    {
        get => _order;
        // Renumbering only notifies the items whose Order actually changes. Items given their
        // current position stay silent.
        set
        {
            // do nothing if same value
            if (value == _order)
                return;

            _order = value;
            OnPropertyChanged(value);
        }
    }
}
