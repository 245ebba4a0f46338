using System;
using System.Data.Common;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data {
/// <summary>
/// This class is available as a base class for the 'DravivelUserGroupModel'.  This base class provides the implementation
/// for working with a single 'DravivelUserGroupModel' entity.
///
/// This class is not intended to be instantiated directly.  Instead it is intended to be used from within the 
/// 'DravivelUserGroupModel' class, which exposes an event-handling model for relating data tier events 
/// with business-tier application logic.
/// </summary>
public class DravivelUserGroupModelBase : EntityModelBase
{
#region Fields.

    /// <summary>
    /// Every field starts as null. DravivelUserGroupId stays null until it is assigned.
    /// </summary>
    private Nullable<int> _dravivelUserGroupId;
    private Nullable<int> _ownerDravivelUserId;
    private string _name;
    private Nullable<bool> _shared;
    private string _createUser;
    private Nullable<DateTime> _createDate;
    private string _updateUser;
    private Nullable<DateTime> _updateDate;
    private string _deleteUser;
    private Nullable<DateTime> _deleteDate;
    private string _rowVersion;

#endregion

#region Entity Properties

    /// <summary>
    /// The DravivelUserGroupId property maps to the 'DravivelUserGroupId' column in the database, and is mapped to an underlying field of type 'Nullable<int>'.
    /// <para>
    /// Field Description: 'Unique identifier.'
    /// </para>
    /// <para>
    /// Database Type: 'int', Nullable=True, Length=9, Precision=10, IsAutoNumber=True, IsPrimaryKey=True, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Dravivel User Group ID", Description = "", Hint = "Unique identifier.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Dravivel User Group ID")]
    
    
    
    public virtual Nullable<int> DravivelUserGroupId
    {
        get
        {
            return _dravivelUserGroupId;
        }
         set
        {
            // Two nulls are equal, so a new, unsaved group with a null id raises no notice when
            // null is assigned again.
            if (!System.Nullable<int>.Equals(value, _dravivelUserGroupId))
            {
                _dravivelUserGroupId = value;
                // The field is set first, then the notice with the literal property name is
                // raised. The name must match the property for bound listeners.
                OnPropertyChanged(value,"DravivelUserGroupId");
            }
        }
    }

    /// <summary>
    /// The OwnerDravivelUserId property maps to the 'OwnerDravivelUserId' column in the database, and is mapped to an underlying field of type 'Nullable<int>'.
    /// <para>
    /// Field Description: 'The ID of the User who owns the Group.'
    /// </para>
    /// <para>
    /// Database Type: 'int', Nullable=False, Length=9, Precision=10, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=True, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Owner", Description = "", Hint = "The ID of the User who owns the Group.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Owner")]
    
    
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Owner is required")]
    
    public virtual Nullable<int> OwnerDravivelUserId
    {
        get
        {
            return _ownerDravivelUserId;
        }
         set
        {
            // Required rejects null only. An owner id of 0 passes validation because no range is
            // checked here.
            if (!System.Nullable<int>.Equals(value, _ownerDravivelUserId))
            {
                _ownerDravivelUserId = value;
                // Handlers reading OwnerDravivelUserId during this notice see the new owner.
                OnPropertyChanged(value,"OwnerDravivelUserId");
            }
        }
    }

    /// <summary>
    /// The Name property maps to the 'Name' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Field Description: 'The name of the User Group.'
    /// </para>
    /// <para>
    /// Database Type: 'nvarchar', Nullable=False, Length=100, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=100, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the User Group.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Name")]
    
    [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "Name exceeds maximum length of 100")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
    
    public virtual string Name
    {
        get
        {
            return _name;
        }
         set
        {
            // Comparison is ordinal and case-sensitive, and null and "" are distinct, so "Staff"
            // to "staff" raises a notice.
            if (value == _name)
            {
                return;
            }

            // MaxLength 100 and Required are enforced only by attribute-driven validation. This
            // setter stores any value.
            _name = value;
            OnPropertyChanged(value,"Name");
        }
    }

    /// <summary>
    /// The Shared property maps to the 'Shared' column in the database, and is mapped to an underlying field of type 'Nullable<bool>'.
    /// <para>
    /// Field Description: 'If true, this is a shared group that can be used by all users.'
    /// </para>
    /// <para>
    /// Database Type: 'tinyint', Nullable=False, Length=1, Precision=3, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Shared", Description = "", Hint = "If true, this is a shared group that can be used by all users.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Shared")]
    
    
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Shared is required")]
    
    public virtual Nullable<bool> Shared
    {
        get
        {
            return _shared;
        }
         set
        {
            // Required allows false, so a private group is stored as false. Only null fails
            // validation.
            if (!System.Nullable<bool>.Equals(value, _shared))
            {
                _shared = value;
                // Null, false and true are three distinct states. Going from null to false is a
                // change.
                OnPropertyChanged(value,"Shared");
            }
        }
    }

    /// <summary>
    /// The CreateUser property maps to the 'CreateUser' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Database Type: 'nvarchar', Nullable=True, Length=60, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Create User")]
    
    
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
     
    public virtual string CreateUser
    {
        get
        {
            return _createUser;
        }
         set
        {
            // Re-assigning the same audit name raises no notice.
            if (value == _createUser)
            {
                return;
            }

            _createUser = value;
            OnPropertyChanged(value,"CreateUser");
        }
    }

    /// <summary>
    /// The CreateDate property maps to the 'CreateDate' column in the database, and is mapped to an underlying field of type 'Nullable<DateTime>'.
    /// <para>
    /// Database Type: 'datetime', Nullable=True, Length=0, Precision=23, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Create Date")]
    
    
    
    public virtual Nullable<DateTime> CreateDate
    {
        get
        {
            return _createDate;
        }
         set
        {
            // Date equality uses ticks only, so values differing only in Kind are treated as
            // equal.
            if (!System.Nullable<System.DateTime>.Equals(value, _createDate))
            {
                _createDate = value;
                OnPropertyChanged(value,"CreateDate");
            }
        }
    }

    /// <summary>
    /// The UpdateUser property maps to the 'UpdateUser' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Database Type: 'nvarchar', Nullable=True, Length=60, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Update User")]
    
    
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
     
    public virtual string UpdateUser
    {
        get
        {
            return _updateUser;
        }
         set
        {
            // The same ordinal, null-sensitive rule applies as for CreateUser.
            if (value == _updateUser)
            {
                return;
            }

            _updateUser = value;
            OnPropertyChanged(value,"UpdateUser");
        }
    }

    /// <summary>
    /// The UpdateDate property maps to the 'UpdateDate' column in the database, and is mapped to an underlying field of type 'Nullable<DateTime>'.
    /// <para>
    /// Database Type: 'datetime', Nullable=True, Length=0, Precision=23, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Update Date")]
    
    
    
    public virtual Nullable<DateTime> UpdateDate
    {
        get
        {
            return _updateDate;
        }
         set
        {
            // Any tick difference counts as a change.
            if (!System.Nullable<System.DateTime>.Equals(value, _updateDate))
            {
                _updateDate = value;
                OnPropertyChanged(value,"UpdateDate");
            }
        }
    }

    /// <summary>
    /// The DeleteUser property maps to the 'DeleteUser' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Database Type: 'nvarchar', Nullable=True, Length=60, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Delete User")]
    
    
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
     
    public virtual string DeleteUser
    {
        get
        {
            return _deleteUser;
        }
         set
        {
            // Null to "" counts as a change and raises a notice.
            if (value == _deleteUser)
            {
                return;
            }

            _deleteUser = value;
            OnPropertyChanged(value,"DeleteUser");
        }
    }

    /// <summary>
    /// The DeleteDate property maps to the 'DeleteDate' column in the database, and is mapped to an underlying field of type 'Nullable<DateTime>'.
    /// <para>
    /// Database Type: 'datetime', Nullable=True, Length=0, Precision=23, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Delete Date")]
    
    
    
    public virtual Nullable<DateTime> DeleteDate
    {
        get
        {
            return _deleteDate;
        }
         set
        {
            // Null to a date, or a date to null, raises a notice. Null to null does not.
            if (!System.Nullable<System.DateTime>.Equals(value, _deleteDate))
            {
                _deleteDate = value;
                OnPropertyChanged(value,"DeleteDate");
            }
        }
    }

    /// <summary>
    /// The RowVersion property maps to the 'RowVersion' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Database Type: 'timestamp', Nullable=False, Length=0, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("RowVersion")]
    
    
     
    public override string RowVersion
    {
        get
        {
            return _rowVersion;
        }
         set
        {
            // RowVersion text is compared ordinally, so any difference in the string raises a
            // notice.
            if (value == _rowVersion)
            {
                return;
            }

            _rowVersion = value;
            OnPropertyChanged(value,"RowVersion");
        }
    }


#endregion

#region Table Metadata
    
    /// <summary>
    /// This function can be used to retrieve the unique identity property (and/or primary key) for this entity
    /// </summary>
    public override Nullable<int> UniqueNumber
    {
        get
        {
            // DravivelUserGroupId serves as the generic identity, so UniqueNumber is null until
            // that id is assigned.
            return this.DravivelUserGroupId;
        }
        set
        {
            // The write goes through the property setter, so the guard and the
            // "DravivelUserGroupId" notice apply. Nothing is raised under the name UniqueNumber.
            DravivelUserGroupId = value;
        }
    }
    
    /// <summary>
    /// This function can be used to retrieve a 'friendly' name for this Entity 
    /// </summary>
    public static string FriendlyName
    {
        get
        {
            // This is the display form, with spaces. EntityName below is the form without spaces.
            return "Dravivel User Group";
        }
    }

    /// <summary>
    /// This function returns the name of the actual entity in the database.
    /// </summary>
    public static string EntityName
    {
        get
        {
            // This is the entity name without spaces. Do not substitute FriendlyName where this
            // value is expected.
            return "DravivelUserGroup";
        }
    }
    
#endregion

}
}
