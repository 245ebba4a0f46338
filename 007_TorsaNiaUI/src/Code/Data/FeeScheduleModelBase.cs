using System;
using System.Data.Common;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data {
/// <summary>
/// This class is available as a base class for the 'FeeScheduleModel'.  This base class provides the implementation
/// for working with a single 'FeeScheduleModel' entity.
///
/// This class is not intended to be instantiated directly.  Instead it is intended to be used from within the 
/// 'FeeScheduleModel' class, which exposes an event-handling model for relating data tier events 
/// with business-tier application logic.
/// </summary>
public class FeeScheduleModelBase : EntityModelBase
{
#region Fields.

    /// <summary>
    /// All fields start as null until they are loaded or assigned.
    /// </summary>
    private Nullable<int> _feeScheduleId;
    private string _name;
    private string _description;
    private Nullable<int> _parentFeeScheduleId;
    private Nullable<bool> _active;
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
    /// The FeeScheduleId property maps to the 'FeeScheduleId' column in the database, and is mapped to an underlying field of type 'Nullable<int>'.
    /// <para>
    /// Field Description: 'The unique number of the Fee Schedule.'
    /// </para>
    /// <para>
    /// Database Type: 'int', Nullable=True, Length=9, Precision=10, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Fee Schedule", Description = "", Hint = "The unique number of the Fee Schedule.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Fee Schedule")]
    
    
    
    public virtual Nullable<int> FeeScheduleId
    {
        get
        {
            return _feeScheduleId;
        }
         set
        {
            // The equality guard means re-assigning the same id, including from UniqueNumber,
            // raises no notice.
            if (!System.Nullable<int>.Equals(value, _feeScheduleId))
            {
                _feeScheduleId = value;
                // The field is updated before the notice so handlers read the new id.
                OnPropertyChanged(value,"FeeScheduleId");
            }
        }
    }

    /// <summary>
    /// The Name property maps to the 'Name' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Field Description: 'The name of the Fee Schedule.'
    /// </para>
    /// <para>
    /// Database Type: 'nvarchar', Nullable=False, Length=60, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Fee Schedule.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Name")]
    
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
    
    public virtual string Name
    {
        get
        {
            return _name;
        }
         set
        {
            // Comparison is ordinal, and null and "" are distinct values.
            if (value == _name)
            {
                return;
            }

            // MaxLength 60 and Required are checked only by attribute validation, not by this
            // setter.
            _name = value;
            OnPropertyChanged(value,"Name");
        }
    }

    /// <summary>
    /// The Description property maps to the 'Description' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Field Description: 'A general note related to the Fee Schedule.'
    /// </para>
    /// <para>
    /// Database Type: 'nvarchar', Nullable=True, Length=-1, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Fee Schedule.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Note")]
    
    
     
    public virtual string Description
    {
        get
        {
            return _description;
        }
         set
        {
            // Description has no MaxLength attribute, so validation places no length limit on it.
            // The form label shown for it is "Note".
            if (value == _description)
            {
                return;
            }

            // The field is set before the notice, as in the other setters.
            _description = value;
            OnPropertyChanged(value,"Description");
        }
    }

    /// <summary>
    /// The ParentFeeScheduleId property maps to the 'ParentFeeScheduleId' column in the database, and is mapped to an underlying field of type 'Nullable<int>'.
    /// <para>
    /// Field Description: 'The  Default Fee Schedule that the this Fee Schedule points to.'
    /// </para>
    /// <para>
    /// Database Type: 'int', Nullable=True, Length=9, Precision=10, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Default Fee Schedule", Description = "", Hint = "The  Default Fee Schedule that the this Fee Schedule points to.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Default Fee Schedule")]
    
    
    
    public virtual Nullable<int> ParentFeeScheduleId
    {
        get
        {
            return _parentFeeScheduleId;
        }
         set
        {
            // No check stops ParentFeeScheduleId from being set equal to FeeScheduleId. Any int or
            // null is stored.
            if (!System.Nullable<int>.Equals(value, _parentFeeScheduleId))
            {
                _parentFeeScheduleId = value;
                // A change to or from null raises a notice, so clearing the default schedule is
                // observable.
                OnPropertyChanged(value,"ParentFeeScheduleId");
            }
        }
    }

    /// <summary>
    /// The Active property maps to the 'Active' column in the database, and is mapped to an underlying field of type 'Nullable<bool>'.
    /// <para>
    /// Field Description: 'Indicates if the Fee Schedule is active.'
    /// </para>
    /// <para>
    /// Database Type: 'tinyint', Nullable=False, Length=1, Precision=3, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Fee Schedule is active.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Active")]
    
    
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Active is required")]
    
    public virtual Nullable<bool> Active
    {
        get
        {
            return _active;
        }
         set
        {
            // Required rejects only null. False is a valid inactive state.
            if (!System.Nullable<bool>.Equals(value, _active))
            {
                _active = value;
                // Null, false and true are distinct, so null to false raises a notice.
                OnPropertyChanged(value,"Active");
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
            // Re-assigning the same audit name raises nothing.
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
            // Date equality uses ticks and ignores Kind.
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
            // The same ordinal, null-sensitive comparison applies as for CreateUser.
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
            // Any tick difference raises a notice.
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
            // Null and "" count as different values.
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
            // Null to null is not a change, and null to a date is.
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
            // RowVersion strings are compared ordinally, so any textual difference raises a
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
            // FeeScheduleId serves as the generic identity, so UniqueNumber mirrors it, including
            // null.
            return this.FeeScheduleId;
        }
        set
        {
            // The write goes through the FeeScheduleId setter, so its guard and its
            // "FeeScheduleId" notice apply.
            FeeScheduleId = value;
        }
    }
    
    /// <summary>
    /// This function can be used to retrieve a 'friendly' name for this Entity 
    /// </summary>
    public static string FriendlyName
    {
        get
        {
            // This is the display label with a space. EntityName holds the form without spaces.
            return "Fee Schedule";
        }
    }

    /// <summary>
    /// This function returns the name of the actual entity in the database.
    /// </summary>
    public static string EntityName
    {
        get
        {
            // This is the entity name without spaces, distinct from FriendlyName.
            return "FeeSchedule";
        }
    }
    
#endregion

}
}
