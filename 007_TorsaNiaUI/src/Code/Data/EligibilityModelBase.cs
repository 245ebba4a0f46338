using System;
using System.Data.Common;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data {
/// <summary>
/// This class is available as a base class for the 'EligibilityModel'.  This base class provides the implementation
/// for working with a single 'EligibilityModel' entity.
///
/// This class is not intended to be instantiated directly.  Instead it is intended to be used from within the 
/// 'EligibilityModel' class, which exposes an event-handling model for relating data tier events 
/// with business-tier application logic.
/// </summary>
public class EligibilityModelBase : EntityModelBase
{
#region Fields.

    /// <summary>
    /// Each field stays null until it is assigned. A null in a required property is what the
    /// Required attributes reject.
    /// </summary>
    private Nullable<int> _planId;
    private Nullable<int> _eligibilityId;
    private string _name;
    private Nullable<DateTime> _effectiveDate;
    private Nullable<DateTime> _expirationDate;
    private Nullable<bool> _active;
    private Nullable<bool> _disallowTermination;
    private Nullable<bool> _canScheduleWebAppointments;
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
    /// The PlanId property maps to the 'PlanId' column in the database, and is mapped to an underlying field of type 'Nullable<int>'.
    /// <para>
    /// Field Description: 'The Eligibility Plan that is associated with the Eligibility value.  An Eligibility Plan can only be linked to one Eligibility value.'
    /// </para>
    /// <para>
    /// Database Type: 'int', Nullable=True, Length=9, Precision=10, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=True, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Plan", Description = "", Hint = "The Eligibility Plan that is associated with the Eligibility value.  An Eligibility Plan can only be linked to one Eligibility value.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Plan")]
    
    
    
    public virtual Nullable<int> PlanId
    {
        // This getter returns the field as it is, with no default and no lookup, so null means
        // "not set".
        get
        {
            return _planId;
        }
         set
        {
            // Nullable<int>.Equals treats two nulls as equal and null against a value as
            // different. So null to 5, or 5 to null, raises a notice, and null to null does not.
            if (!System.Nullable<int>.Equals(value, _planId))
            {
                // The field is assigned before the notice is raised, so any handler that reads
                // PlanId sees the new value.
                _planId = value;
                // The notice passes the new value and the property name as a literal. Renaming the
                // property without changing this string sends listeners a stale name.
                OnPropertyChanged(value,"PlanId");
            }
        }
    }

    /// <summary>
    /// The EligibilityId property maps to the 'EligibilityId' column in the database, and is mapped to an underlying field of type 'Nullable<int>'.
    /// <para>
    /// Field Description: 'The unique number of the Eligibility.'
    /// </para>
    /// <para>
    /// Database Type: 'int', Nullable=True, Length=9, Precision=10, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Eligibility ID", Description = "", Hint = "The unique number of the Eligibility.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Eligibility ID")]
    
    
    
    public virtual Nullable<int> EligibilityId
    {
        get
        {
            return _eligibilityId;
        }
         set
        {
            // This guard stops a change notice when the same id is assigned again, for example
            // when UniqueNumber writes back the value it already holds.
            if (!System.Nullable<int>.Equals(value, _eligibilityId))
            {
                _eligibilityId = value;
                // The string "EligibilityId" is also the name raised when the id is set through
                // UniqueNumber, because that setter calls this property.
                OnPropertyChanged(value,"EligibilityId");
            }
        }
    }

    /// <summary>
    /// The Name property maps to the 'Name' column in the database, and is mapped to an underlying field of type 'string'.
    /// <para>
    /// Field Description: 'The name of the Eligibility.'
    /// </para>
    /// <para>
    /// Database Type: 'nvarchar', Nullable=False, Length=200, Precision=0, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=200, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Eligibility.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Name")]
    
    [System.ComponentModel.DataAnnotations.MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
    
    public virtual string Name
    {
        get
        {
            return _name;
        }
         set
        {
            // String == compares by value and ordinally, so "abc" to "ABC" counts as a change.
            // Null and "" are different values, so moving between them raises a notice.
            if (value == _name)
            {
                return;
            }

            // Assignment comes before the notice, so handlers observe the stored value.
            _name = value;
            // Validation (Required, MaxLength 200) is not run here. Any string, including null or
            // a 250-character one, is stored, and only a form or validator using the attributes
            // reports it.
            OnPropertyChanged(value,"Name");
        }
    }

    /// <summary>
    /// The EffectiveDate property maps to the 'EffectiveDate' column in the database, and is mapped to an underlying field of type 'Nullable<DateTime>'.
    /// <para>
    /// Field Description: 'The Effective Date of the Eligibility.'
    /// </para>
    /// <para>
    /// Database Type: 'datetime', Nullable=True, Length=0, Precision=23, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateOnly, Label = "Effective Date", Description = "", Hint = "The Effective Date of the Eligibility.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Effective Date")]
    
    
    
    public virtual Nullable<DateTime> EffectiveDate
    {
        get
        {
            return _effectiveDate;
        }
         set
        {
            // DateTime equality compares ticks only and ignores Kind. The same instant with Utc
            // and Local kinds and equal ticks counts as unchanged and raises no notice.
            if (!System.Nullable<System.DateTime>.Equals(value, _effectiveDate))
            {
                _effectiveDate = value;
                OnPropertyChanged(value,"EffectiveDate");
            }
        }
    }

    /// <summary>
    /// The ExpirationDate property maps to the 'ExpirationDate' column in the database, and is mapped to an underlying field of type 'Nullable<DateTime>'.
    /// <para>
    /// Field Description: 'The Expiration Date of the Eligibility.'
    /// </para>
    /// <para>
    /// Database Type: 'datetime', Nullable=True, Length=0, Precision=23, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateOnly, Label = "Expiration Date", Description = "", Hint = "The Expiration Date of the Eligibility.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Expiration Date")]
    
    
    
    public virtual Nullable<DateTime> ExpirationDate
    {
        get
        {
            return _expirationDate;
        }
         set
        {
            // A change from a date to null, which clears the expiration, counts as a change and
            // raises a notice.
            if (!System.Nullable<System.DateTime>.Equals(value, _expirationDate))
            {
                _expirationDate = value;
                OnPropertyChanged(value,"ExpirationDate");
            }
        }
    }

    /// <summary>
    /// The Active property maps to the 'Active' column in the database, and is mapped to an underlying field of type 'Nullable<bool>'.
    /// <para>
    /// Field Description: 'Indicates if the Eligibility is active.'
    /// </para>
    /// <para>
    /// Database Type: 'tinyint', Nullable=False, Length=1, Precision=3, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Eligibility is active.", ParentTable = "")]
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
            // Required on a Nullable<bool> rejects only null. Both false and true pass validation,
            // so "not active" must be stored as false, not null.
            if (!System.Nullable<bool>.Equals(value, _active))
            {
                _active = value;
                OnPropertyChanged(value,"Active");
            }
        }
    }

    /// <summary>
    /// The DisallowTermination property maps to the 'DisallowTermination' column in the database, and is mapped to an underlying field of type 'Nullable<bool>'.
    /// <para>
    /// Field Description: 'When true, the data importer will not terminate associated patient eligibilities.'
    /// </para>
    /// <para>
    /// Database Type: 'tinyint', Nullable=False, Length=1, Precision=3, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Disallow Patient Eligibility Termination", Description = "", Hint = "When true, the data importer will not terminate associated patient eligibilities.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Disallow Patient Eligibility Termination")]
    
    
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Disallow Patient Eligibility Termination is required")]
    
    public virtual Nullable<bool> DisallowTermination
    {
        get
        {
            return _disallowTermination;
        }
         set
        {
            // The three-state value matters here: null, false and true are distinct, so a change
            // from null to false raises a notice.
            if (!System.Nullable<bool>.Equals(value, _disallowTermination))
            {
                _disallowTermination = value;
                OnPropertyChanged(value,"DisallowTermination");
            }
        }
    }

    /// <summary>
    /// The CanScheduleWebAppointments property maps to the 'CanScheduleWebAppointments' column in the database, and is mapped to an underlying field of type 'Nullable<bool>'.
    /// <para>
    /// Field Description: 'Indicates if a Patient with this active  Eligibility can schedule web appointments.'
    /// </para>
    /// <para>
    /// Database Type: 'tinyint', Nullable=False, Length=1, Precision=3, IsAutoNumber=False, IsPrimaryKey=False, IsForeignKey=False, IsInView=False
    /// </para>
    /// </summary>
    [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label = "Can Schedule Web Appointments", Description = "", Hint = "Indicates if a Patient with this active  Eligibility can schedule web appointments.", ParentTable = "")]
    [System.ComponentModel.DisplayName("Can Schedule Web Appointments")]
    
    
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Can Schedule Web Appointments is required")]
    
    public virtual Nullable<bool> CanScheduleWebAppointments
    {
        get
        {
            return _canScheduleWebAppointments;
        }
         set
        {
            // The same null, false and true rule applies. The guard suppresses repeated notices
            // when a checkbox rebinds the same value.
            if (!System.Nullable<bool>.Equals(value, _canScheduleWebAppointments))
            {
                _canScheduleWebAppointments = value;
                OnPropertyChanged(value,"CanScheduleWebAppointments");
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
            // The audit user is compared ordinally. Re-sending the same name from the server
            // raises nothing.
            if (value == _createUser)
            {
                return;
            }

            // MaxLength 60 is declared on the attribute only. The setter stores longer values
            // unchanged.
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
            // Audit dates follow the same tick comparison as the other dates, so reloading the
            // same timestamp raises nothing.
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
            // A change is detected by ticks, so a timestamp that differs by one tick still raises
            // a notice.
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
            // Null and "" are distinct here. Clearing the delete user from "" to null still raises
            // a notice.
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
            // The same Nullable<DateTime> rule applies: null to null is no change, and null to a
            // date is a change.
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
            // RowVersion is held as a string and compared ordinally. Any textual difference in the
            // encoded value counts as a change and raises a notice.
            if (value == _rowVersion)
            {
                return;
            }

            // The field is assigned before the notice, so a listener that copies RowVersion reads
            // the new string.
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
            // The generic identity for this entity is EligibilityId. Reading UniqueNumber gives
            // the same null or value as that property.
            return this.EligibilityId;
        }
        set
        {
            // The write goes through the EligibilityId setter, not the field, so its equality
            // guard and its "EligibilityId" notice apply. No separate "UniqueNumber" notice is
            // raised.
            EligibilityId = value;
        }
    }
    
    /// <summary>
    /// This function can be used to retrieve a 'friendly' name for this Entity 
    /// </summary>
    public static string FriendlyName
    {
        get
        {
            // FriendlyName is a fixed display label with a space-free value here, and it is
            // independent of any instance.
            return "Eligibility";
        }
    }

    /// <summary>
    /// This function returns the name of the actual entity in the database.
    /// </summary>
    public static string EntityName
    {
        get
        {
            // EntityName is a fixed constant, static, so it can be read without an instance.
            return "Eligibility";
        }
    }
    
#endregion

}
}
