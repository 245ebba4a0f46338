using System.ComponentModel;
using System.ComponentModel.DataAnnotations;    

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// The Model for the query Medication.LocalInventoryClinicalCode.LocalInventorySearch in the entity Medication.LocalInventoryClinicalCode.
    /// </summary>
    /// <remarks>
    /// Do not make changes to this file. Any property additions will be lost with regeneration!
    /// 
    /// PropertyDescription is relevant to the TorsaNia Web App UI builder, while other attributes are used in the IHttpRequestWrapper
    /// the Attributes serve a dual purpose (UI Builder and Model behaviour). 
    /// 
    /// </remarks>
    public class LocalInventorySearchArgsModelBase : ModelBase
    {

#region SEARCH_TEXT

        /// <summary>
        /// The private instance of the SearchText property value
        /// </summary>
	    string _searchText;

        /// <summary>
        /// The value of the SEARCH_TEXT property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Search Text", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Search Text")]
        public virtual string SearchText
        {
            get{ return _searchText;}
            set
            {
                // Ordinal comparison: null and "" differ, so clearing a null box to "" raises a
                // change, and case-only edits also count.
                if(value == _searchText)
                {
                    return;
                }

                
                // No trimming or length limit is applied here; the text is stored as given.
                _searchText = value;
                OnPropertyChanged(value, "SearchText");
            }
        }

#endregion

#region CLINICAL_CODE_ID

        /// <summary>
        /// The private instance of the ClinicalCodeId property value
        /// </summary>
	    int? _clinicalCodeId;

        /// <summary>
        /// The value of the CLINICAL_CODE_ID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Clinical Code Id")]
        public virtual int? ClinicalCodeId
        {
            get{ return _clinicalCodeId;}
            set
            {
                // Lifted nullable comparison; null means no code filter and differs from 0.
                if(value == _clinicalCodeId)
                {
                    return;
                }

                
                // Assigned before notifying so listeners read the new id.
                _clinicalCodeId = value;
                OnPropertyChanged(value, "ClinicalCodeId");
            }
        }

#endregion

    }
}
