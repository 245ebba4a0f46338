/*
 * Holds nine independent values (seven nullable ints or strings and one bool) on a ModelBase
 * subclass. Each value sits in a private field behind a virtual property, and the setter skips a
 * value equal to the stored one; otherwise it stores the new value and then passes it, with the
 * property's name as a string, to the inherited OnPropertyChanged. No property reads or changes
 * another, so they can be set in any order. The attributes attach a label and descriptive metadata
 * that other code can read through reflection.
 */
using Microsoft.AspNetCore.Components;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections.Immutable;
using System.ServiceModel.Channels;
using Newtonsoft.Json;
using System.Linq.Expressions;
using TorsaNia.Shared;
using HtmlAgilityPack;

namespace TorsaNia.UI.Code.Data
{
    public class ReferralInboundViewSearchArgsModelBase : ModelBase
    {
		/// <summary>
		/// The nullable fields start as null, so a property that was never assigned reads as null
		/// rather than 0.
		/// </summary>
		private Nullable<int> _referralInboundId; 
		private Nullable<int> _patientId; 
		private Nullable<int> _appointmentId; 
		private string _groupName; 
		private string _lastName; 
		private string _firstName; 
		/// <summary>
		/// This bool starts as false, so an unassigned value cannot be told apart from one
		/// explicitly set to false.
		/// </summary>
		private bool _activeOnly; 
		private Nullable<int> _page; 
		private Nullable<int> _pageSize; 

		/// <summary>
		/// Every property here carries the same PropertyDescription settings apart from Label, and
		/// each Label matches its DisplayName text.
		/// </summary>
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Referral Inbound Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Referral Inbound Id")]

		public virtual Nullable<int> ReferralInboundId 
		{ 
			get
			{ 
				return _referralInboundId;
			} 
			set
			{ 
				// Nullable equality treats two nulls as equal and null against any number as
				// unequal, so assigning null over null returns here silently, while assigning 0
				// over null gets past this check and notifies.
				if (value == _referralInboundId) return; 

				_referralInboundId = value; 
				// The field is updated before the notification, so a handler that reads the
				// property back sees the new value.
				OnPropertyChanged(value, "ReferralInboundId"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Patient Id")]

		public virtual Nullable<int> PatientId 
		{ 
			get
			{ 
				return _patientId;
			} 
			set
			{ 
				if (value == _patientId) return; 

				_patientId = value; 
				OnPropertyChanged(value, "PatientId"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Appointment Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Appointment Id")]

		public virtual Nullable<int> AppointmentId 
		{ 
			get
			{ 
				return _appointmentId;
			} 
			set
			{ 
				if (value == _appointmentId) return; 

				_appointmentId = value; 
				OnPropertyChanged(value, "AppointmentId"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Group Name", Description="", Hint="", ParentTable="")]
		[DisplayName("Group Name")]

		public virtual string GroupName 
		{ 
			get
			{ 
				return _groupName;
			} 
			set
			{ 
				// String == compares contents, so an equal string from another instance raises
				// nothing, but null and "" count as different and switching between them does
				// notify.
				if (value == _groupName) return; 

				_groupName = value; 
				OnPropertyChanged(value, "GroupName"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Last Name", Description="", Hint="", ParentTable="")]
		[DisplayName("Last Name")]

		public virtual string LastName 
		{ 
			get
			{ 
				return _lastName;
			} 
			set
			{ 
				if (value == _lastName) return; 

				_lastName = value; 
				OnPropertyChanged(value, "LastName"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="First Name", Description="", Hint="", ParentTable="")]
		[DisplayName("First Name")]

		public virtual string FirstName 
		{ 
			get
			{ 
				return _firstName;
			} 
			set
			{ 
				if (value == _firstName) return; 

				_firstName = value; 
				OnPropertyChanged(value, "FirstName"); 
			}

		}

		/// <summary>
		/// Label and DisplayName here read "Active", not the property name.
		/// </summary>
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="", ParentTable="")]
		[DisplayName("Active")]

		public virtual bool ActiveOnly 
		{ 
			get
			{ 
				return _activeOnly;
			} 
			set
			{ 
				// Only a real flip between true and false gets past this check; repeated
				// assignments of the same value send no notification.
				if (value == _activeOnly) return; 

				_activeOnly = value; 
				OnPropertyChanged(value, "ActiveOnly"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page", Description="", Hint="", ParentTable="")]
		[DisplayName("Page")]

		public virtual Nullable<int> Page 
		{ 
			get
			{ 
				return _page;
			} 
			set
			{ 
				// No range check is made: zero or negative page values are stored and reported
				// like any other.
				if (value == _page) return; 

				_page = value; 
				OnPropertyChanged(value, "Page"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page Size", Description="", Hint="", ParentTable="")]
		[DisplayName("Page Size")]

		public virtual Nullable<int> PageSize 
		{ 
			get
			{ 
				return _pageSize;
			} 
			set
			{ 
				// Any int, including 0 or a negative number, is accepted here as is.
				if (value == _pageSize) return; 

				_pageSize = value; 
				OnPropertyChanged(value, "PageSize"); 
			}

		}
	}
}
