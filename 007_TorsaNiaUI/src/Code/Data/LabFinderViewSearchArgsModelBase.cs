/*
 * Holds a set of optional values as change-notifying properties on a ModelBase subclass: nullable
 * ids for encounter, lab, outside provider, ordering user, ordering provider, clinical code and
 * patient, plus an encounter date, a test date range, three nullable yes/no flags, a plain
 * active-only flag and a list of integer request statuses. Every setter returns early when the
 * incoming value equals the stored one; otherwise it stores the value and calls the inherited
 * OnPropertyChanged with that value and the property's name. The list is the only reference-typed
 * property and follows different equality rules from the rest.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
	public class LabFinderViewSearchArgsModelBase : ModelBase 
    {

        #region Fields
		
		/// <summary>
		/// All id fields are Nullable&lt;int&gt; and start as null, so an unset id can be told
		/// apart from 0.
		/// </summary>
		private System.Nullable<int> _encounterId;
	    private System.Nullable<System.DateTime> _encounterDate;
	    private System.Nullable<int> _labId;
	    private System.Nullable<int> _outsideProviderId;
	    private System.Nullable<int> _orderingUserId;
	    private System.Nullable<int> _orderingProviderId;
	    private System.Nullable<int> _clinicalCodeId;
	    private System.Nullable<int> _patientId;
	    /// <summary>
	    /// ActiveOnly is a plain bool starting false. The three flags below are
	    /// Nullable&lt;bool&gt; starting null, and each can hold true, false or no value.
	    /// </summary>
	    private bool _activeOnly;
	    private System.Nullable<bool> _certified;
	    private System.Nullable<bool> _performed;
	    private System.Nullable<bool> _collected;
	    /// <summary>
	    /// Initialised to an empty list, so RequestStatus reads non-null on a new instance; only
	    /// assigning null through the setter makes it null.
	    /// </summary>
	    private System.Collections.Generic.List<int> _requestStatus = new System.Collections.Generic.List<int>();
	    private System.Nullable<System.DateTime> _testDateFrom;
	    private System.Nullable<System.DateTime> _testDateTo;

        #endregion

        #region Properties

        /// <summary>
        /// These properties are virtual, so a derived class can override them. An override that
        /// skips the base setter also skips the equality check and the OnPropertyChanged call.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Encounter Id")]
        public virtual System.Nullable<int> EncounterId 
        {
            get
            {
			    return this._encounterId;				
			}
            set
            {
				// Nullable int == treats null as equal to null and any value as different from
				// null. Moving from null to 0 therefore stores 0 and notifies.
				if( value == this._encounterId )
                {
                    return;
                }
                
		        this._encounterId = value;
		        // The name is a string literal, so renaming EncounterId alone would leave
		        // "EncounterId" as the name passed to OnPropertyChanged.
		        this.OnPropertyChanged( value, "EncounterId" );
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this property carries no DisplayName attribute, and its
        /// PropertyDescription Label is empty.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "", Description = "", Hint = "", ParentTable = "" )]
        public virtual System.Nullable<System.DateTime> EncounterDate 
        {
            get
            {
			    return this._encounterDate;				
			}
            set
            {
				// Equal Ticks with a different DateTime.Kind compare equal here, so such an
				// assignment keeps the old value and its Kind and raises nothing.
				if( value == this._encounterDate )
                {
                    return;
                }
                
		        this._encounterDate = value;
		        this.OnPropertyChanged( value, "EncounterDate" );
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
				if( value == this._labId )
                {
                    return;
                }
                
		        this._labId = value;
		        this.OnPropertyChanged( value, "LabId" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Provider Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Outside Provider Id")]
        public virtual System.Nullable<int> OutsideProviderId 
        {
            get
            {
			    return this._outsideProviderId;				
			}
            set
            {
				if( value == this._outsideProviderId )
                {
                    return;
                }
                
		        this._outsideProviderId = value;
		        this.OnPropertyChanged( value, "OutsideProviderId" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering User Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Ordering User Id")]
        public virtual System.Nullable<int> OrderingUserId 
        {
            get
            {
			    return this._orderingUserId;				
			}
            set
            {
				if( value == this._orderingUserId )
                {
                    return;
                }
                
		        this._orderingUserId = value;
		        this.OnPropertyChanged( value, "OrderingUserId" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Ordering Provider Id")]
        public virtual System.Nullable<int> OrderingProviderId 
        {
            get
            {
			    return this._orderingProviderId;				
			}
            set
            {
				if( value == this._orderingProviderId )
                {
                    return;
                }
                
		        this._orderingProviderId = value;
		        this.OnPropertyChanged( value, "OrderingProviderId" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Clinical Code Id")]
        public virtual System.Nullable<int> ClinicalCodeId 
        {
            get
            {
			    return this._clinicalCodeId;				
			}
            set
            {
				if( value == this._clinicalCodeId )
                {
                    return;
                }
                
		        this._clinicalCodeId = value;
		        this.OnPropertyChanged( value, "ClinicalCodeId" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Patient Id")]
        public virtual System.Nullable<int> PatientId 
        {
            get
            {
			    return this._patientId;				
			}
            set
            {
				if( value == this._patientId )
                {
                    return;
                }
                
		        this._patientId = value;
		        this.OnPropertyChanged( value, "PatientId" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active Only", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Active Only")]
        public virtual bool ActiveOnly 
        {
            get
            {
			    return this._activeOnly;				
			}
            set
            {
				// Assigning false to a new instance returns here, because the field already
				// defaults to false.
				if( value == this._activeOnly )
                {
                    return;
                }
                
		        this._activeOnly = value;
		        this.OnPropertyChanged( value, "ActiveOnly" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Certified", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Certified")]
        public virtual System.Nullable<bool> Certified 
        {
            get
            {
			    return this._certified;				
			}
            set
            {
				// Nullable bool ==: null and false are different, so switching between them
				// notifies, while setting true over true does not.
				if( value == this._certified )
                {
                    return;
                }
                
		        this._certified = value;
		        this.OnPropertyChanged( value, "Certified" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Performed", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Performed")]
        public virtual System.Nullable<bool> Performed 
        {
            get
            {
			    return this._performed;				
			}
            set
            {
				// Each of the three nullable flags is set on its own; none of these setters
				// assigns any other field.
				if( value == this._performed )
                {
                    return;
                }
                
		        this._performed = value;
		        this.OnPropertyChanged( value, "Performed" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collected", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Collected")]
        public virtual System.Nullable<bool> Collected 
        {
            get
            {
			    return this._collected;				
			}
            set
            {
				if( value == this._collected )
                {
                    return;
                }
                
		        this._collected = value;
		        this.OnPropertyChanged( value, "Collected" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Request Status", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Request Status")]
        public virtual System.Collections.Generic.List<int> RequestStatus 
        {
            get
            {
			    // The getter returns the stored list itself. Callers that Add or Remove items
			    // change it in place without passing through the setter and without any
			    // OnPropertyChanged call.
			    return this._requestStatus;				
			}
            set
            {
				// List == compares references, not contents. Assigning a different list that holds
				// the same numbers, even a freshly built empty list, counts as a change, is stored
				// and notifies; assigning the same instance back returns here.
				if( value == this._requestStatus )
                {
                    return;
                }
                
		        // The list is kept by reference, so later changes the caller makes to the list it
		        // passed in show through RequestStatus.
		        this._requestStatus = value;
		        this.OnPropertyChanged( value, "RequestStatus" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date From", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Test Date From")]
        public virtual System.Nullable<System.DateTime> TestDateFrom 
        {
            get
            {
			    return this._testDateFrom;				
			}
            set
            {
				// The setters never compare TestDateFrom with TestDateTo, so a From later than To
				// is stored as given.
				if( value == this._testDateFrom )
                {
                    return;
                }
                
		        this._testDateFrom = value;
		        // The field is set before OnPropertyChanged, so anything reading TestDateFrom
		        // during that call sees the new value.
		        this.OnPropertyChanged( value, "TestDateFrom" );
            }
        }
        
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date To", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Test Date To")]
        public virtual System.Nullable<System.DateTime> TestDateTo 
        {
            get
            {
			    return this._testDateTo;				
			}
            set
            {
				// Uses the same Ticks-only equality as TestDateFrom. Clearing to null notifies
				// once, and a second null assignment returns here.
				if( value == this._testDateTo )
                {
                    return;
                }
                
		        this._testDateTo = value;
		        this.OnPropertyChanged( value, "TestDateTo" );
            }
        }
        #endregion
		
	}
}
