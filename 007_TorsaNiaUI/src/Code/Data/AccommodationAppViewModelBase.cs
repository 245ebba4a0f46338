/*
 * Holds one accommodation application as a set of bindable values: patient identifiers, name and
 * contact details, term, year and site, impact notes, status, assignment, reviewer note and two
 * dates. Every property is backed by a private field and uses the same setter pattern. Assigning a
 * value equal to the stored one returns at once. Any other value is stored first and then passed,
 * with the property's name, to OnPropertyChanged inherited from ModelBase. The PropertyDescription
 * and DisplayName attributes carry the label and hint text for each property; none of them is
 * marked required.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Every property is virtual, so a derived class can override a getter or setter. An override
	/// that skips the base setter also skips its OnPropertyChanged call.
	/// </summary>
	public class AccommodationAppViewModelBase : ModelBase
	{
		#region Private Fields
		/// <summary>
		/// Both identifiers are nullable, so a new application can exist before either key is
		/// known. Their default is null, not 0.
		/// </summary>
		private System.Nullable<int> _patientId;
		private System.Nullable<int> _accommodationApplicationId;
		private string _lastName;
		private string _firstName;
		/// <summary>
		/// Kept apart from _firstName and _lastName. Nothing here builds it from them, so changing
		/// either name leaves DisplayName untouched.
		/// </summary>
		private string _displayName;
		private string _phoneNumber;
		private string _emailAddress;
		private string _preferredPronoun;
		private string _term;
		private string _year;
		private string _site;
		private string _impact1;
		private string _impact2;
		private string _previousAccommodations;
		private string _status;
		/// <summary>
		/// The only non-nullable flag, so it starts as false rather than unset.
		/// </summary>
		private bool _patientRestricted;
		private string _assignedTo;
		private string _reviewersNote;
		private System.Nullable<System.DateTime> _createDate;
		private System.Nullable<System.DateTime> _submittedDate;
		private string _otherAccommodationsRequested;
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Label, Hint and the DisplayName text are metadata only. They do not change how the value
		/// is stored or compared.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Id")]
		public virtual System.Nullable<int> PatientId {
			get {
					return _patientId;
				}
			set {
				// Nullable<int> equality treats two nulls as equal and null versus 0 as different.
				// Setting null twice raises nothing, but going from null to 0 raises a change.
				if (value == _patientId)
					return;
				_patientId = value;
				// The name is a string literal, so renaming the property means editing this text
				// too. Otherwise listeners receive a name that no longer matches.
				OnPropertyChanged(value, "PatientId");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Accommodation App Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Accommodation App Id")]
		public virtual System.Nullable<int> AccommodationApplicationId {
			get {
					return _accommodationApplicationId;
				}
			set {
				if (value == _accommodationApplicationId)
					return;
				_accommodationApplicationId = value;
				OnPropertyChanged(value, "AccommodationApplicationId");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Last Name")]
		public virtual string LastName {
			get {
					return _lastName;
				}
			set {
				// For strings, == compares contents, not references, and is case-sensitive.
				// "Smith" then "smith" raises a change, while a second "Smith" does not.
				if (value == _lastName)
					return;
				_lastName = value;
				OnPropertyChanged(value, "LastName");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("First Name")]
		public virtual string FirstName {
			get {
					return _firstName;
				}
			set {
				if (value == _firstName)
					return;
				_firstName = value;
				OnPropertyChanged(value, "FirstName");
			}
		}
		
		/// <summary>
		/// Only the Hint differs from the neighbouring name properties. Storage and notification
		/// work exactly as for FirstName and LastName.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Applicant.", ParentTable = "")]
		[DisplayName("Name")]
		public virtual string DisplayName {
			get {
					return _displayName;
				}
			set {
				if (value == _displayName)
					return;
				_displayName = value;
				OnPropertyChanged(value, "DisplayName");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Phone #", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Phone #")]
		public virtual string PhoneNumber {
			get {
					return _phoneNumber;
				}
			set {
				if (value == _phoneNumber)
					return;
				_phoneNumber = value;
				OnPropertyChanged(value, "PhoneNumber");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Email", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Email")]
		public virtual string EmailAddress {
			get {
					return _emailAddress;
				}
			set {
				if (value == _emailAddress)
					return;
				_emailAddress = value;
				OnPropertyChanged(value, "EmailAddress");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pronoun", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Pronoun")]
		public virtual string PreferredPronoun {
			get {
					return _preferredPronoun;
				}
			set {
				if (value == _preferredPronoun)
					return;
				_preferredPronoun = value;
				OnPropertyChanged(value, "PreferredPronoun");
			}
		}
		
		/// <summary>
		/// Term, Year and Site are plain strings with no parsing or range checks. Year "2024" and
		/// "24" are stored as given and count as different values.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Term", Description = "", Hint = "The Term associated with the Accommodation Application.", ParentTable = "")]
		[DisplayName("Term")]
		public virtual string Term {
			get {
					return _term;
				}
			set {
				if (value == _term)
					return;
				_term = value;
				OnPropertyChanged(value, "Term");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Year", Description = "", Hint = "The Year associated with the Accommodation Application.", ParentTable = "")]
		[DisplayName("Year")]
		public virtual string Year {
			get {
					return _year;
				}
			set {
				if (value == _year)
					return;
				_year = value;
				OnPropertyChanged(value, "Year");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "The Site or Campus that the Accommodation Application is associated with.", ParentTable = "")]
		[DisplayName("Site")]
		public virtual string Site {
			get {
					return _site;
				}
			set {
				if (value == _site)
					return;
				_site = value;
				OnPropertyChanged(value, "Site");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Impact 1", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Impact 1")]
		public virtual string Impact1 {
			get {
					return _impact1;
				}
			set {
				if (value == _impact1)
					return;
				_impact1 = value;
				OnPropertyChanged(value, "Impact1");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Impact 2", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Impact 2")]
		public virtual string Impact2 {
			get {
					return _impact2;
				}
			set {
				if (value == _impact2)
					return;
				_impact2 = value;
				OnPropertyChanged(value, "Impact2");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prev Accomodations", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Prev Accomodations")]
		public virtual string PreviousAccommodations {
			get {
					return _previousAccommodations;
				}
			set {
				if (value == _previousAccommodations)
					return;
				_previousAccommodations = value;
				OnPropertyChanged(value, "PreviousAccommodations");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Status")]
		public virtual string Status {
			get {
					return _status;
				}
			set {
				if (value == _status)
					return;
				_status = value;
				OnPropertyChanged(value, "Status");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Restricted", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Restricted")]
		public virtual bool PatientRestricted {
			get {
					return _patientRestricted;
				}
			set {
				// For a bool, only a real flip from false to true or back raises
				// OnPropertyChanged.
				if (value == _patientRestricted)
					return;
				_patientRestricted = value;
				OnPropertyChanged(value, "PatientRestricted");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Assigned To", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Assigned To")]
		public virtual string AssignedTo {
			get {
					return _assignedTo;
				}
			set {
				if (value == _assignedTo)
					return;
				_assignedTo = value;
				OnPropertyChanged(value, "AssignedTo");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string ReviewersNote {
			get {
					return _reviewersNote;
				}
			set {
				if (value == _reviewersNote)
					return;
				_reviewersNote = value;
				OnPropertyChanged(value, "ReviewersNote");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "The Date that the Accommodation Application was created.", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual System.Nullable<System.DateTime> CreateDate {
			get {
					return _createDate;
				}
			set {
				// DateTime equality compares Ticks only and ignores Kind. Assigning the same
				// instant with a different Kind counts as equal and raises nothing.
				if (value == _createDate)
					return;
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Submitted Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Submitted Date")]
		public virtual System.Nullable<System.DateTime> SubmittedDate {
			get {
					return _submittedDate;
				}
			set {
				// Nothing here relates SubmittedDate to CreateDate. Either can be set or cleared
				// on its own, in any order.
				if (value == _submittedDate)
					return;
				_submittedDate = value;
				OnPropertyChanged(value, "SubmittedDate");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Others Requested", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Others Requested")]
		public virtual string OtherAccommodationsRequested {
			get {
					return _otherAccommodationsRequested;
				}
			set {
				// Same guard as the other string properties: an empty string and null are
				// different values, so switching between them raises a change.
				if (value == _otherAccommodationsRequested)
					return;
				_otherAccommodationsRequested = value;
				OnPropertyChanged(value, "OtherAccommodationsRequested");
			}
		}
		#endregion
	}
}
