/*
 * Holds one group id and a list of user ids. Each setter stores the new value and raises a change
 * notification through the base class only when it differs from the stored one.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public class AddUserGroupMembersModelBase : ModelBase
{
    #region Properties

    private int _dravivelUserGroupId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Group Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Group Id")]
    public virtual int DravivelUserGroupId
    {
        get { return _dravivelUserGroupId; }
        set
        {
            if (_dravivelUserGroupId != value)
            {
                _dravivelUserGroupId = value;
                OnPropertyChanged(value, "DravivelUserGroupId");
            }
        }
    }

    /// <summary>
    /// The list starts empty, so reading it before any assignment never gives null. The setter
    /// compares list references, not contents: calling Add on the current list raises no
    /// notification, and only assigning a different list instance does.
    /// </summary>
    private List<int> _dravivelUserIds = new();
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Ids", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("User Ids")]
    public virtual List<int> DravivelUserIds
    {
        get { return _dravivelUserIds; }
        set
        {
            if (_dravivelUserIds != value)
            {
                _dravivelUserIds = value;
                OnPropertyChanged(value, "DravivelUserIds");
            }
        }
    }
    #endregion
}
