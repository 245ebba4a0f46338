/*
 * Holds patient search input as change-notifying properties on ModelBase: last name, first name,
 * institution ID, and the page number and page size. Each setter compares the incoming value with
 * its backing field and returns early if they are equal. Otherwise it stores the value and calls
 * the inherited OnPropertyChanged with the new value and the property's name. Assigning the same
 * value twice therefore sends only one notification.
 */
namespace TorsaNia.UI.Code.Data;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

public class PatientFinderSearchArgsModelBase : ModelBase
{
    /// <summary>
    /// The DataAnnotations MaxLength(30) is checked only when a validator such as
    /// Validator.TryValidateObject runs. At that point a 31-character value fails with this
    /// ErrorMessage and null passes. The setter itself stores text of any length.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "Patient's Last Name - Required Field when creating a Patient Record.", Hint = "Patient's Last Name", ParentTable = "")]
    [DisplayName("Last Name")]
    [MaxLength(30, ErrorMessage = "Last Name exceeds maximum length of 30")]
    public virtual string LastName
    {
        get
        {
            return this._lastName;
        }
        set
        {
            // String == compares by value, ordinal and case-sensitive, and accepts null on either
            // side. Changing "smith" to "Smith" notifies, while assigning the same text again does
            // not.
            if(value == this._lastName)
            {
                return;
            }
            this._lastName = value;
            // This literal must match the property name. Renaming LastName without editing it
            // would pass the old name to OnPropertyChanged.
            this.OnPropertyChanged(value, "LastName");
        }
    }
    private string _lastName;
    
    [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "Patient's First Name.", Hint = "Patient's First Name.", ParentTable = "")]
    [DisplayName("First Name")]
    [MaxLength(30, ErrorMessage = "First Name exceeds maximum length of 30")]
    public virtual string FirstName
    {
        get
        {
            return this._firstName;
        }
        set
        {
            if(value == this._firstName)
            {
                return;
            }
            this._firstName = value;
            this.OnPropertyChanged(value, "FirstName");
        }
    }
    private string _firstName;
    
    [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inst. ID", Description = "Patient's Institution Identifier.", Hint = "Patient's Institution Identifier.\t", ParentTable = "")]
    [DisplayName("Inst. ID")]
    [MaxLength(20, ErrorMessage = "Inst. ID exceeds maximum length of 20")]
    public virtual string InstitutionId
    {
        get
        {
            return this._institutionId;
        }
        set
        {
            if(value == this._institutionId)
            {
                return;
            }
            this._institutionId = value;
            this.OnPropertyChanged(value, "InstitutionId");
        }
    }
    private string _institutionId;
    
    /// <summary>
    /// Page and PageSize carry no range attribute, so zero or negative numbers are stored as given.
    /// Null is the starting state.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Page")]
    public virtual int? Page
    {
        get
        {
            return this._page;
        }
        set
        {
            // int? equality is lifted: null == null is true. Clearing an already-null page sends
            // nothing, while going from null to 1 notifies.
            if((value == this._page))
            {
                return;
            }
            this._page = value;
            this.OnPropertyChanged(value, "Page");
        }
    }
    private int? _page;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Page Size")]
    public virtual int? PageSize
    {
        get
        {
            return this._pageSize;
        }
        set
        {
            if((value == this._pageSize))
            {
                return;
            }
            this._pageSize = value;
            this.OnPropertyChanged(value, "PageSize");
        }
    }
    private int? _pageSize;
}
