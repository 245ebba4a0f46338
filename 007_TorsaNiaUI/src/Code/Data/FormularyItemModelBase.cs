/*
 * Holds a description, code, unit cost and message as plain fields behind properties on a
 * ModelBase subclass. Every setter follows one pattern: it returns at once when the incoming value
 * equals the stored one; otherwise it stores the value and then passes the new value and the
 * property's name to the inherited OnPropertyChanged. The attributes on each property carry
 * display labels, and Cost is labelled "Unit Cost" rather than its own name.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
	public class FormularyItemModelBase : ModelBase 
    {

        #region Fields
		
		private string _description;
	    private string _code;
	    /// <summary>
	    /// Starts at 0 until Cost is first set, because decimal fields default to zero.
	    /// </summary>
	    private decimal _cost;
	    private string _message;

        #endregion

        #region Properties

        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Description")]
        public virtual string Description 
        {
            get
            {
			    return this._description;				
			}
            set
            {
				// String == compares contents. Assigning an equal string from a different instance
				// therefore skips both the store and the call below, while null and an empty
				// string count as different values.
				if( value == this._description )
                {
                    return;
                }
                
		        this._description = value;
		        // The field is assigned before this call, so anything reached through
		        // OnPropertyChanged that reads Description back already sees the new text.
		        this.OnPropertyChanged( value, "Description" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Code")]
        public virtual string Code 
        {
            get
            {
			    return this._code;				
			}
            set
            {
				if( value == this._code )
                {
                    return;
                }
                
		        this._code = value;
		        this.OnPropertyChanged( value, "Code" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Unit Cost", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Unit Cost")]
        public virtual decimal Cost 
        {
            get
            {
			    return this._cost;				
			}
            set
            {
				// Decimal == ignores trailing zeros. With 2.5 stored, setting 2.50 counts as
				// equal, so nothing is raised and the field keeps 2.5 with its original scale.
				if( value == this._cost )
                {
                    return;
                }
                
		        this._cost = value;
		        this.OnPropertyChanged( value, "Cost" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Message")]
        public virtual string Message 
        {
            get
            {
			    return this._message;				
			}
            set
            {
				if( value == this._message )
                {
                    return;
                }
                
		        this._message = value;
		        this.OnPropertyChanged( value, "Message" );
            }
        }
        #endregion
		
	}
}
