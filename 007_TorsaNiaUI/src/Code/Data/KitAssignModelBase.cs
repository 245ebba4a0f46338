/*
 * Carries a nullable patient id and a bar code string on a ModelBase subclass. Each setter ignores
 * an unchanged value and otherwise stores it and calls the inherited OnPropertyChanged. Both
 * properties are marked required through PropertyDescription and through the DataAnnotations
 * Required attribute. The setters themselves accept null, so the requirement is checked only when
 * some validator reads these attributes.
 */
using TorsaNia.UI.Code.Data;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class KitAssignModelBase : ModelBase 
    {

        #region Fields
		
		private System.Nullable<int> _patientId;
	    private string _barCode;

        #endregion

        #region Properties

        [PropertyDescription( Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PatientId", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("PatientId")]
        [System.ComponentModel.DataAnnotations.Required( ErrorMessage = "PatientId is required" )]
        public virtual System.Nullable<int> PatientId 
        {
            get
            {
			    return this._patientId;				
			}
            set
            {
				// Nullable int == treats two nulls as equal and null versus 0 as different. Going
				// from null to 0 stores 0 and notifies, while setting null over null returns here.
				if( value == this._patientId )
                {
                    return;
                }
                
		        this._patientId = value;
		        this.OnPropertyChanged( value, "PatientId" );
            }
        }
        
        [PropertyDescription( Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "BarCode", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("BarCode")]
        [System.ComponentModel.DataAnnotations.Required( ErrorMessage = "BarCode is required" )]
        public virtual string BarCode 
        {
            get
            {
			    return this._barCode;				
			}
            set
            {
				if( value == this._barCode )
                {
                    return;
                }
                
		        this._barCode = value;
		        this.OnPropertyChanged( value, "BarCode" );
            }
        }
        #endregion
		
	}
}
