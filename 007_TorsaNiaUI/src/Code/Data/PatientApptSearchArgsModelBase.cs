/*
 * Carries the arguments for a patient appointment search: which patient, and which page of results
 * at what size. Each setter stores a changed value and reports it through OnPropertyChanged,
 * skipping values equal to the stored one.
 */
namespace TorsaNia.UI.Code.Data
{
    public class PatientApptSearchArgsModelBase : ModelBase
    {
        private System.Nullable<int> _patientId;
        /// <summary>
        /// The only required argument. DataAnnotations Required on an int? fails only when it is
        /// null, so 0 passes validation and a new instance fails until a patient is set.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Patient", Description = "", Hint = "The Patient the Appointment is for.", ParentTable="")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient is required")]
        [System.ComponentModel.DisplayName("Patient")]
        public virtual System.Nullable<int> PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                if (value == _patientId)
                    return;
                
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }
        
        /// <summary>
        /// Page and PageSize are nullable with no range check, so null, 0 and negative values are
        /// all accepted here. What they mean is left to whatever reads these arguments.
        /// </summary>
        private System.Nullable<int> _page;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Page", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Page")]
        public virtual System.Nullable<int> Page
        {
            get
            {
                return _page;
            }
            set
            {
                if (value == _page)
                    return;
                
                _page = value;
                OnPropertyChanged(value, "Page");
            }
        }
        
        private System.Nullable<int> _pageSize;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Page Size", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Page Size")]
        public virtual System.Nullable<int> PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                if (value == _pageSize)
                    return;
                
                _pageSize = value;
                OnPropertyChanged(value, "PageSize");
            }
        }
    }
}
