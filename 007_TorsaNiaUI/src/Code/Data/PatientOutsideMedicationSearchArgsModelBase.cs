using System.ComponentModel;
using System.ComponentModel.DataAnnotations;    

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// The Model for the query PatientOutsideMedication.ListForPatient in the entity Patient Outside Medication.
    /// </summary>
    /// <remarks>
    /// Do not make changes to this file. Any property additions will be lost with regeneration!
    /// 
    /// PropertyDescription is relevant to the TorsaNia Web App UI builder, while other attributes are used in the IHttpRequestWrapper
    /// the Attributes serve a dual purpose (UI Builder and Model behaviour). 
    /// 
    /// </remarks>
    public class PatientOutsideMedicationSearchArgsModelBase : ModelBase
    {

#region PATIENT_ID

        /// <summary>
        /// The private instance of the PatientId property value
        /// </summary>
	    int? _patientId;

        /// <summary>
        /// The value of the PATIENT_ID property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = @"The Patient that the Outside Medication was entered for.", Hint = @"The Patient that the Outside Medication was entered for.", ParentTable = "PATIENT")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            get{ return _patientId;}
            set
            {
                // Lifted nullable comparison; null stays distinct from every id, so clearing the
                // patient still notifies.
                if(value == _patientId)
                {
                    return;
                }

                
                // Required rejects only null; any int value passes validation.
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

#endregion

#region PAGE

        /// <summary>
        /// The private instance of the Page property value
        /// </summary>
	    int? _page;

        /// <summary>
        /// The value of the PAGE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Page")]
        public virtual int? Page
        {
            get{ return _page;}
            set
            {
                // No Range attribute, so null, zero and negative pages are all accepted here.
                if(value == _page)
                {
                    return;
                }

                
                // Assigned before notifying so listeners read the new page.
                _page = value;
                OnPropertyChanged(value, "Page");
            }
        }

#endregion

#region PAGE_SIZE

        /// <summary>
        /// The private instance of the PageSize property value
        /// </summary>
	    int? _pageSize;

        /// <summary>
        /// The value of the PAGE_SIZE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        {
            get{ return _pageSize;}
            set
            {
                // Null, zero or negative sizes are not rejected here.
                if(value == _pageSize)
                {
                    return;
                }

                
                // Assigned before notifying, matching the other setters.
                _pageSize = value;
                OnPropertyChanged(value, "PageSize");
            }
        }

#endregion

    }
}
