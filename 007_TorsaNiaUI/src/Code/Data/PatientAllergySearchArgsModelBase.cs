/*
 * Carries the criteria for listing one patient's allergies: a required patient id, an optional
 * active flag and optional paging values. Each setter stores the value and calls OnPropertyChanged
 * with the property name only when the value differs from the stored one.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class PatientAllergySearchArgsModelBase: ModelBase
    {
        private int? _patientId;
        /// <summary>
        /// PatientId is the only Required field here. A null id fails validation, while 0 or a
        /// negative number is not null and passes, since no range attribute is applied.
        /// </summary>
        [PropertyDescription(ParentTable = "PATIENT",MaxLength = 9,Required = true,Scale = 0,Description = "The Patient that the allergy is related to.",Hint = "The Patient that the allergy is related to.",LogicalFieldType = LogicalFieldType.None,Label = "Patient ID")]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
        { 
            get => _patientId; 
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        private bool? _active;
        /// <summary>
        /// Active has no Required attribute, so null, true and false are three distinct states a
        /// caller can send. A change from false to null counts as a change and notifies.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 1,Required = false,Scale = 0,Description = "Indicates if the Patient Allergy is Active.",Hint = "Indicates if the Patient Allergy is Active.",LogicalFieldType = LogicalFieldType.None,Label = "Active")]
        [DisplayName("Active")]
        public virtual bool? Active
        { 
            get => _active; 
            set
            {
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        private int? _page;
        /// <summary>
        /// Page and PageSize accept any int or null. Nothing here sets defaults or checks that the
        /// values are positive, so a page size of 0 passes validation.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Page")]
        [DisplayName("Page")]
        public virtual int? Page
        { 
            get => _page; 
            set
            {
                if (value == _page) return;
                _page = value;
                OnPropertyChanged(value, "Page");
            }
        }

        private int? _pageSize;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Page Size")]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        { 
            get => _pageSize; 
            set
            {
                if (value == _pageSize) return;
                _pageSize = value;
                OnPropertyChanged(value, "PageSize");
            }
        }
    }
}
