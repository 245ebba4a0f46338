/*
 * Holds the inputs for a patient search: last name, first name and institution filters plus paging
 * values. Each input is a property that stores a value and calls OnPropertyChanged only when it
 * changes. Strings compare with ==, and nullable ints compare presence and value, so going from
 * null to 0 counts as a change. Length caps come from MaxLengthAttribute and apply only when
 * validation runs. No property is required, so an empty instance passes validation.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Derives from ModelBase rather than EntityModelBase, so it has no identity, row version or
    /// audit fields.
    /// </summary>
    public class PatientSearchArgsModelBase : ModelBase
    {

	    //***********
        //Variables
	    //***********
        private string _lastName;
        private string _firstName;
        private string _institutionId;
        /// <summary>
        /// Page and PageSize carry no range rules. Zero or negative numbers are stored as given,
        /// and null means no value was set.
        /// </summary>
        private int? _page;
        private int? _pageSize;

	    //***********
        //Properties
        //***********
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
                // Ordinal, case-sensitive comparison, so changing "smith" to "Smith" stores the
                // new text and notifies.
                if (value == this._lastName)
                    return;
                this._lastName = value;
                this.OnPropertyChanged(value, nameof (LastName));
            }
        }

        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "Patient's First Name.", Hint = "Patient's First Name.", ParentTable = "")]
        [DisplayName("First Name")]
        [MaxLength(30, ErrorMessage = "First Name exceeds maximum length of 30")]
        public virtual string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value == this._firstName)
                    return;
                this._firstName = value;
                this.OnPropertyChanged(value, nameof (FirstName));
            }
        }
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
                // An institution value longer than 20 characters is still stored by the setter. It
                // fails only when MaxLengthAttribute validation runs.
                if (value == this._institutionId)
                    return;
                this._institutionId = value;
                this.OnPropertyChanged(value, nameof (InstitutionId));
            }
        }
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
                int? newValue = value;
                int? oldValue = this._page;
                // Equal only when both the unwrapped values and HasValue match. Null and null
                // return early, and 2 and 2 return early, while null followed by 0 stores 0 and
                // notifies.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._page = value;
                this.OnPropertyChanged((object)value, nameof (Page));
            }
        }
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
                int? newValue = value;
                int? oldValue = this._pageSize;
                // Same presence-and-value test as Page. Setting PageSize to 0 on a fresh instance
                // is a change.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._pageSize = value;
                this.OnPropertyChanged((object)value, nameof (PageSize));
            }
        }
    }
}
