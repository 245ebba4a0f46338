/*
 * Holds optional filter values and paging settings for a kit search as a ModelBase subclass, using
 * the same setter path as the other models: an equal value returns early, and a new one is stored
 * and then passed with its property name to OnPropertyChanged. Every property is nullable and none
 * carries a Required attribute, so an empty instance passes DataAnnotations validation. Only Name,
 * PatientLastName and BarCode add MaxLength limits. The flag filters are bool? rather than bool,
 * which gives each of them three states, and CreateDate is held as a string rather than a
 * DateTime.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    #region Classes
    public class KitFinderViewSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Null until assigned; nothing in this class fills it in.
        /// </summary>
        private int? _kitTempalteId;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Template Id", Description = "", Hint = "", ParentTable = "KIT_TEMPLATE")]
        [DisplayName("Kit Template Id")]
        public virtual int? KitTempalteId
        {
            get
            {
                return _kitTempalteId;
            }
            set
            {
                // The lifted == makes repeating null a no-op, while changing null to 3 stores 3
                // and notifies.
                if (value == _kitTempalteId)
                {
                    return;
                }
                _kitTempalteId = value;
                OnPropertyChanged((object)value, nameof(KitTempalteId));
            }
        }
        private int? _kitId;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Id", Description = "The unique number of the Kit Record.", Hint = "The unique number of the Kit Record.", ParentTable = "")]
        [DisplayName("Kit Id")]
        public virtual int? KitId
        {
            get
            {
                return _kitId;
            }
            set
            {
                if (value == _kitId)
                {
                    return;
                }
                _kitId = value;
                OnPropertyChanged((object)value, nameof(KitId));
            }
        }
        private string? _name;

        /// <summary>
        /// Unlike the result model, Name is optional here; null or empty passes, and only more than
        /// 50 characters fails.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "The Name of the Kit.", Hint = "The Name of the Kit.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(50, ErrorMessage = "Name exceeds maximum length of 50")]
        public virtual string? Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(value, nameof(Name));
            }
        }
        private bool? _unassigned;

        /// <summary>
        /// Unassigned is a bool?, so null, true and false are three distinct values; going from
        /// null to false notifies, because the lifted == treats null and false as unequal.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Unassigned", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Unassigned")]
        public virtual bool? Unassigned
        {
            get
            {
                return _unassigned;
            }
            set
            {
                if (value == _unassigned)
                {
                    return;
                }
                _unassigned = value;
                OnPropertyChanged((object)value, nameof(Unassigned));
            }
        }
        private bool? _active;

        /// <summary>
        /// Active is a bool? here but a plain bool in KitFinderViewModelBase, so this filter can
        /// stay null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "Active", Hint = "Active", ParentTable = "")]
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
                OnPropertyChanged((object)value, nameof(Active));
            }
        }
        private bool? _discontinued;

        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontinued", Description = "Discontinued", Hint = "Discontinued", ParentTable = "")]
        [DisplayName("Discontinued")]
        public virtual bool? Discontinued
        {
            get
            {
                return _discontinued;
            }
            set
            {
                if (value == _discontinued)
                {
                    return;
                }
                _discontinued = value;
                OnPropertyChanged((object)value, nameof(Discontinued));
            }
        }
        private string? _patientLastName;

        /// <summary>
        /// PatientLastName lacks the Required rule that LastName has in the result model; only text
        /// longer than 30 characters fails.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "Patient's Last Name - Required Field when creating a Patient Record.", Hint = "Patient's Last Name - Required Field when creating a Patient Record.", ParentTable = "")]
        [DisplayName("Last Name")]
        [MaxLength(30, ErrorMessage = "Last Name exceeds maximum length of 30")]
        public virtual string? PatientLastName
        {
            get
            {
                return _patientLastName;
            }
            set
            {
                if (value == _patientLastName)
                {
                    return;
                }
                _patientLastName = value;
                OnPropertyChanged(value, nameof(PatientLastName));
            }
        }
        private string? _barCode;

        /// <summary>
        /// A null or empty BarCode passes; 201 characters fails MaxLength(200).
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Barcode", Description = "Barcode.", Hint = "Barcode.", ParentTable = "")]
        [DisplayName("Barcode")]
        [MaxLength(200, ErrorMessage = "Barcode exceeds maximum length of 200")]
        public virtual string? BarCode
        {
            get
            {
                return _barCode;
            }
            set
            {
                if (value == _barCode)
                {
                    return;
                }
                _barCode = value;
                OnPropertyChanged(value, nameof(BarCode));
            }
        }
        private string? _createDate;

        /// <summary>
        /// CreateDate is a string here, so nothing in this class parses it or checks its format,
        /// and equality is by text: two spellings of the same date count as different values and
        /// each one notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "Date that this record was created.", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual string? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged(value, nameof(CreateDate));
            }
        }
        private int? _page;

        /// <summary>
        /// Page accepts any int or null; no range rule is attached, so 0 or a negative page passes
        /// validation.
        /// </summary>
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
                OnPropertyChanged((object)value, nameof(Page));
            }
        }
        private int? _pageSize;

        /// <summary>
        /// PageSize has the same lack of range rule, and nothing here ties its value to Page.
        /// </summary>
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
                // Boxing lets a null PageSize reach OnPropertyChanged as a null reference.
                OnPropertyChanged((object)value, nameof(PageSize));
            }
        }
    }
    #endregion Classes
}
