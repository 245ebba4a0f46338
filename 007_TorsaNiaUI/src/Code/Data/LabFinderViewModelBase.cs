/*
 * Holds a set of nullable dates, descriptive strings, a nullable lab id and a boolean colour flag
 * as change-notifying properties on a ModelBase subclass. Each of the fifteen properties repeats
 * the same setter: when the incoming value equals the stored one it returns without doing
 * anything; otherwise it stores the value and then calls the inherited OnPropertyChanged with that
 * value and the property's name as a string literal. The DisplayName and PropertyDescription
 * labels supply readable text, which does not always match the property name.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
	public class LabFinderViewModelBase : ModelBase 
    {

        #region Fields
		
		/// <summary>
		/// The four date fields are nullable and start as null, so a date that was never set reads
		/// as null rather than DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _orderDate;
	    private string _description;
	    private string _code;
	    private string _orderingProviderDisplayName;
	    private string _diagnosis;
	    private System.Nullable<System.DateTime> _collectDate;
	    private string _collectedBy;
	    private System.Nullable<System.DateTime> _performedDate;
	    private string _resultStatus;
	    /// <summary>
	    /// HasNotes and HasImages are held as strings, not booleans, so their setters compare text,
	    /// and any string, including null or empty, is stored as given.
	    /// </summary>
	    private string _hasNotes;
	    private string _hasImages;
	    private System.Nullable<System.DateTime> _encounterDate;
	    private string _signOffStatus;
	    /// <summary>
	    /// Starts as null; a lab id of 0 is a distinct, non-null value.
	    /// </summary>
	    private System.Nullable<int> _labId;
	    /// <summary>
	    /// A plain bool, so it starts false and has only two states.
	    /// </summary>
	    private bool _shouldUseAltTextColor;

        #endregion

        #region Properties

        /// <summary>
        /// These properties are virtual, so a derived class can override them. An override that
        /// does not call the base setter bypasses the unchanged-value check and the
        /// OnPropertyChanged call.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Order Date", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Order Date")]
        public virtual System.Nullable<System.DateTime> OrderDate 
        {
            get
            {
			    return this._orderDate;				
			}
            set
            {
				// Nullable DateTime == is true when both values are null and false when only one
				// is; otherwise it compares Ticks alone. Two values with equal Ticks but a
				// different Kind count as equal, so the new Kind is not stored and no notification
				// follows.
				if( value == this._orderDate )
                {
                    return;
                }
                
		        this._orderDate = value;
		        // The name is passed as a string literal, so renaming the property without
		        // changing this text would leave notifications going out under the old name.
		        this.OnPropertyChanged( value, "OrderDate" );
            }
        }
        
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
				// Equal text is skipped even when it comes from a different string instance. A
				// change only in letter case still counts as a change, because string == is
				// ordinal.
				if( value == this._description )
                {
                    return;
                }
                
		        this._description = value;
		        // The field is assigned before OnPropertyChanged runs, so a handler reading
		        // Description back gets the new text.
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
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider Display Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Ordering Provider Display Name")]
        public virtual string OrderingProviderDisplayName 
        {
            get
            {
			    return this._orderingProviderDisplayName;				
			}
            set
            {
				if( value == this._orderingProviderDisplayName )
                {
                    return;
                }
                
		        this._orderingProviderDisplayName = value;
		        this.OnPropertyChanged( value, "OrderingProviderDisplayName" );
            }
        }
        
        /// <summary>
        /// Labelled "Diagnoses" for display, while the property and the name passed to
        /// OnPropertyChanged are "Diagnosis"; code that listens by name must use the singular form.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnoses", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Diagnoses")]
        public virtual string Diagnosis 
        {
            get
            {
			    return this._diagnosis;				
			}
            set
            {
				if( value == this._diagnosis )
                {
                    return;
                }
                
		        this._diagnosis = value;
		        this.OnPropertyChanged( value, "Diagnosis" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collect Date", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Collect Date")]
        public virtual System.Nullable<System.DateTime> CollectDate 
        {
            get
            {
			    return this._collectDate;				
			}
            set
            {
				// Follows the same nullable DateTime rule as OrderDate: clearing a set date to
				// null notifies, and setting null again does not.
				if( value == this._collectDate )
                {
                    return;
                }
                
		        this._collectDate = value;
		        this.OnPropertyChanged( value, "CollectDate" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collected By", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Collected By")]
        public virtual string CollectedBy 
        {
            get
            {
			    return this._collectedBy;				
			}
            set
            {
				if( value == this._collectedBy )
                {
                    return;
                }
                
		        this._collectedBy = value;
		        this.OnPropertyChanged( value, "CollectedBy" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Performed Date", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Performed Date")]
        public virtual System.Nullable<System.DateTime> PerformedDate 
        {
            get
            {
			    return this._performedDate;				
			}
            set
            {
				if( value == this._performedDate )
                {
                    return;
                }
                
		        this._performedDate = value;
		        // Set independently of CollectDate and OrderDate. No setter compares the dates, so
		        // a performed date earlier than the collect date is stored as given.
		        this.OnPropertyChanged( value, "PerformedDate" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Status", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Result Status")]
        public virtual string ResultStatus 
        {
            get
            {
			    return this._resultStatus;				
			}
            set
            {
				// Stored as free text; the setter does not check it against any set of allowed
				// statuses.
				if( value == this._resultStatus )
                {
                    return;
                }
                
		        this._resultStatus = value;
		        this.OnPropertyChanged( value, "ResultStatus" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Has Notes", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Has Notes")]
        public virtual string HasNotes 
        {
            get
            {
			    return this._hasNotes;				
			}
            set
            {
				// Because these flags are strings, any text difference, including letter case or
				// surrounding spaces, counts as a change and raises a notification.
				if( value == this._hasNotes )
                {
                    return;
                }
                
		        this._hasNotes = value;
		        this.OnPropertyChanged( value, "HasNotes" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Has Images", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Has Images")]
        public virtual string HasImages 
        {
            get
            {
			    return this._hasImages;				
			}
            set
            {
				if( value == this._hasImages )
                {
                    return;
                }
                
		        this._hasImages = value;
		        this.OnPropertyChanged( value, "HasImages" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Date", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Encounter Date")]
        public virtual System.Nullable<System.DateTime> EncounterDate 
        {
            get
            {
			    return this._encounterDate;				
			}
            set
            {
				if( value == this._encounterDate )
                {
                    return;
                }
                
		        this._encounterDate = value;
		        this.OnPropertyChanged( value, "EncounterDate" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sign Off Status", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Sign Off Status")]
        public virtual string SignOffStatus 
        {
            get
            {
			    return this._signOffStatus;				
			}
            set
            {
				if( value == this._signOffStatus )
                {
                    return;
                }
                
		        this._signOffStatus = value;
		        this.OnPropertyChanged( value, "SignOffStatus" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Lab Id")]
        public virtual System.Nullable<int> LabId 
        {
            get
            {
			    return this._labId;				
			}
            set
            {
				// Nullable int ==: with null stored, setting 0 differs and notifies, while setting
				// null again returns here.
				if( value == this._labId )
                {
                    return;
                }
                
		        this._labId = value;
		        // The id is stored exactly as given; zero and negative values are not rejected.
		        this.OnPropertyChanged( value, "LabId" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Should Use Alt Text Color", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Should Use Alt Text Color")]
        public virtual bool ShouldUseAltTextColor 
        {
            get
            {
			    return this._shouldUseAltTextColor;				
			}
            set
            {
				// Setting false on a new instance does nothing, because the field already defaults
				// to false. No notification fires until true is first assigned.
				if( value == this._shouldUseAltTextColor )
                {
                    return;
                }
                
		        this._shouldUseAltTextColor = value;
		        this.OnPropertyChanged( value, "ShouldUseAltTextColor" );
            }
        }
        #endregion
		
	}
}
