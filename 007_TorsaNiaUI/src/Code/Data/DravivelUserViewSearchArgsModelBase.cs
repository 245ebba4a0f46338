/*
 * Holds search criteria and paging for Dravivel users: an id, user name, first and last name,
 * division and active flag, plus Page and PageSize. Each property follows the same pattern: a
 * nullable backing field, and a setter that returns early on an equal value and otherwise stores
 * it and calls OnPropertyChanged with the value and the property name. No property has
 * DataAnnotations attributes, and every PropertyDescription gives MaxLength = 0, so nothing here
 * limits or requires any criterion.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
	/// Dravivel User View Search Args Model Base Class
	/// </summary>
    public class DravivelUserViewSearchArgsModelBase : ModelBase
    {
        #region Public Properties
		
        /// <summary>
        /// Nullable, so an unset id (null) stays distinct from 0; the equality guard means that
        /// repeating the same id raises no notification.
        /// </summary>
        private int? _dravivelUserId;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dravivel User Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Dravivel User Id")]
    	public virtual int? DravivelUserId
		{
            get
            {
                return _dravivelUserId;
            }
            set
            {
                if (value == _dravivelUserId)
                {
                    return;
                }
				_dravivelUserId = value;
                OnPropertyChanged(value, "DravivelUserId");
            }
        }
		
        /// <summary>
        /// Stored exactly as given, with no trimming or case change; going from null to an empty
        /// string counts as a change and notifies.
        /// </summary>
        private string _userName;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("User Name")]
    	public virtual string UserName
		{
            get
            {
                return _userName;
            }
            set
            {
                if (value == _userName)
                {
                    return;
                }
				_userName = value;
                OnPropertyChanged(value, "UserName");
            }
        }
		
        private string _lastName;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Last Name")]
    	public virtual string LastName
		{
            get
            {
                return _lastName;
            }
            set
            {
                if (value == _lastName)
                {
                    return;
                }
				_lastName = value;
                OnPropertyChanged(value, "LastName");
            }
        }
		
        private string _firstName;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("First Name")]
    	public virtual string FirstName
		{
            get
            {
                return _firstName;
            }
            set
            {
                if (value == _firstName)
                {
                    return;
                }
				_firstName = value;
                OnPropertyChanged(value, "FirstName");
            }
        }
		
        private int? _divisionId;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Division Id")]
    	public virtual int? DivisionId
		{
            get
            {
                return _divisionId;
            }
            set
            {
                if (value == _divisionId)
                {
                    return;
                }
				_divisionId = value;
                OnPropertyChanged(value, "DivisionId");
            }
        }
		
        /// <summary>
        /// A nullable flag, so the criteria can carry true, false or no value at all.
        /// </summary>
        private bool? _active;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Active")]
    	public virtual bool? Active
		{
            get
            {
                return _active;
            }
            set
            {
                if (value == _active)
                {
                    return;
                }
				_active = value;
                OnPropertyChanged(value, "Active");
            }
        }
		
        /// <summary>
        /// No range check: 0 or a negative page is stored as given, and the setter does not check
        /// it against PageSize.
        /// </summary>
        private int? _page;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page")]
    	public virtual int? Page
		{
            get
            {
                return _page;
            }
            set
            {
                if (value == _page)
                {
                    return;
                }
				_page = value;
                OnPropertyChanged(value, "Page");
            }
        }
		
        /// <summary>
        /// Also unchecked: 0 or a negative size is stored as given, and a change notifies like any
        /// other criterion.
        /// </summary>
        private int? _pageSize;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page Size")]
    	public virtual int? PageSize
		{
            get
            {
                return _pageSize;
            }
            set
            {
                if (value == _pageSize)
                {
                    return;
                }
				_pageSize = value;
                OnPropertyChanged(value, "PageSize");
            }
        }
		
		#endregion Public Properties

    }

}
