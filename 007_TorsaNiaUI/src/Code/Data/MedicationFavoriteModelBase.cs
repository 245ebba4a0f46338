/*
 * Holds one medication favorite as a bindable entity model. Every property keeps a private backing
 * field, and its setter returns early when the incoming value equals the stored one. Otherwise the
 * setter stores the value and then calls OnPropertyChanged with the new value and the property's
 * name. Only UniqueNumber depends on another member: it reads and writes through
 * MedicationFavoriteId, so the two always hold the same number. The checks a validator runs come
 * from the DataAnnotations Required and MaxLength attributes. PropertyDescription separately
 * records label, hint, length and scale for each property.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;

	/// <summary>
	/// TorsaNia -> MedicationFavorite -> MedicationFavoriteModelBase
	/// </summary>
	public class MedicationFavoriteModelBase : EntityModelBase
    {        
		#region Properties

		/// <summary>
		/// Nullable, so an unset state can be told apart from false. The Required attribute on the
		/// property rejects only null and accepts both false and true.
		/// </summary>
		private bool? _isInstitutional;
		
		
        /// <summary>
		/// Is Institutional
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Institutional", Description = "", Hint = "Whether the favorite belongs to the current user or is shared institution-wide.", ParentTable = "")]
		[DisplayName("Is Institutional")]
		[Required(ErrorMessage = "Is Institutional is required")]
		public virtual bool? IsInstitutional
		{
			get 
			{
				return _isInstitutional; 
			}

			set
			{
				// This is lifted nullable equality: null equals null, and null never equals false.
				// So moving from null to false counts as a change and notifies, while assigning
				// the same value twice notifies only the first time. Every other setter in this
				// class uses the same early return.
				if((value == _isInstitutional))
				{
					return;
				}
				
				_isInstitutional = value;
             	// The field is written before OnPropertyChanged runs, so anything the call
             	// triggers that reads IsInstitutional already sees the new value. Swapping the two
             	// lines would expose the old value during the call.
             	OnPropertyChanged(value, "IsInstitutional");
			}
		}
		
		/// <summary>
		/// Kept in its own field with no link to IsInstitutional. Setting one never changes the
		/// other, so code that needs the two to agree must set both.
		/// </summary>
		private MedicationFavoriteOwner? _owner;
		
		
        /// <summary>
		/// Owner
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Owner", Description = "", Hint = "Indicates if the Medcation Favorite is User specific or is available to other Users.", ParentTable = "")]
		[DisplayName("Owner")]
		public virtual MedicationFavoriteOwner? Owner
		{
			get 
			{
				return _owner; 
			}

			set
			{
				// Nullable enums compare by their underlying numbers. Two members that share a
				// number therefore count as equal, and switching between them raises no
				// notification.
				if((value == _owner))
				{
					return;
				}
				
				_owner = value;
             	OnPropertyChanged(value, "Owner");
			}
		}
		
		/// <summary>
		/// Backing store for the favorite's number. It is also the only storage behind
		/// UniqueNumber, which has no field of its own.
		/// </summary>
		private int? _medicationFavoriteId;
		
		
        /// <summary>
		/// Medication Favorite ID
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Favorite ID", Description = "", Hint = "The unique number of the Medication Favorite.", ParentTable = "")]
		[DisplayName("Medication Favorite ID")]
		public virtual int? MedicationFavoriteId
		{
			get 
			{
				return _medicationFavoriteId; 
			}

			set
			{
				if((value == _medicationFavoriteId))
				{
					return;
				}
				
				_medicationFavoriteId = value;
             	// Notifies under the name MedicationFavoriteId even when the change came in
             	// through the UniqueNumber setter.
             	OnPropertyChanged(value, "MedicationFavoriteId");
			}
		}
		
		/// <summary>
		/// A plain nullable number with no Required attribute, so null passes validation. The
		/// setter stores any int, and nothing here checks it against the 9 given in
		/// PropertyDescription.
		/// </summary>
		private int? _dravivelUserId;
		
		
        /// <summary>
		/// User
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User", Description = "", Hint = "The User who created the Medication Favorite.", ParentTable = "")]
		[DisplayName("User")]
		public virtual int? DravivelUserId
		{
			get 
			{
				return _dravivelUserId; 
			}

			set
			{
				if((value == _dravivelUserId))
				{
					return;
				}
				
				_dravivelUserId = value;
             	OnPropertyChanged(value, "DravivelUserId");
			}
		}
		
		/// <summary>
		/// Stored as an int, while Pmid below is a string capped at 20 characters. The two are
		/// independent fields, and neither setter reads or clears the other.
		/// </summary>
		private int? _medid;
		
		
        /// <summary>
		/// MEDID
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MEDID", Description = "", Hint = "The unique number from the FDB_DISPENDABLE Table.", ParentTable = "")]
		[DisplayName("MEDID")]
		public virtual int? Medid
		{
			get 
			{
				return _medid; 
			}

			set
			{
				if((value == _medid))
				{
					return;
				}
				
				_medid = value;
             	OnPropertyChanged(value, "Medid");
			}
		}
		
		/// <summary>
		/// String == compares content, not reference, so assigning an equal string built elsewhere
		/// does not notify. MaxLength(20) counts characters and lets null through. The setter
		/// itself stores a 21-character value without complaint, and that value fails only when
		/// validation runs.
		/// </summary>
		private string _pmid;
		
		
        /// <summary>
		/// PMID
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PMID", Description = "", Hint = "The unique number from the FDB_PACKAGEDDRUG Table.", ParentTable = "")]
		[DisplayName("PMID")]
		[MaxLength(20, ErrorMessage = "PMID exceeds maximum length of 20")]
		public virtual string Pmid
		{
			get 
			{
				return _pmid; 
			}

			set
			{
				if((value == _pmid))
				{
					return;
				}
				
				_pmid = value;
             	OnPropertyChanged(value, "Pmid");
			}
		}
		
		/// <summary>
		/// Like the other optional numbers here, null passes validation and the setter accepts any
		/// int, including zero or a negative value.
		/// </summary>
		private int? _clinicalCodeId;
		
		
        /// <summary>
		/// Clinical Code
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code", Description = "", Hint = "The Clinical Code for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Clinical Code")]
		public virtual int? ClinicalCodeId
		{
			get 
			{
				return _clinicalCodeId; 
			}

			set
			{
				if((value == _clinicalCodeId))
				{
					return;
				}
				
				_clinicalCodeId = value;
             	OnPropertyChanged(value, "ClinicalCodeId");
			}
		}
		
		/// <summary>
		/// Description must pass two DataAnnotations checks. Required fails on null, on an empty
		/// string and on whitespace only, and MaxLength fails above 200 characters. So "Aspirin"
		/// passes, "   " fails Required, and a 201-character text fails MaxLength.
		/// </summary>
		private string _description;
		
		
        /// <summary>
		/// Description
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Description of the Medication Favorite.", ParentTable = "")]
		[DisplayName("Description")]
		[MaxLength(200, ErrorMessage = "Description exceeds maximum length of 200")]
		[Required(ErrorMessage = "Description is required")]
		public virtual string Description
		{
			get 
			{
				return _description; 
			}

			set
			{
				if((value == _description))
				{
					return;
				}
				
				_description = value;
             	OnPropertyChanged(value, "Description");
			}
		}
		
		/// <summary>
		/// Decimal equality ignores trailing zeros. With 1.0 stored, assigning 1.00 counts as no
		/// change: the field keeps 1.0 and no notification is raised. The 8 and 3 in
		/// PropertyDescription are not enforced by the setter, which stores any decimal.
		/// </summary>
		private decimal? _quantity;
		
		
        /// <summary>
		/// Quantity
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Quantity", Description = "", Hint = "The default Quantity for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Quantity")]
		public virtual decimal? Quantity
		{
			get 
			{
				return _quantity; 
			}

			set
			{
				if((value == _quantity))
				{
					return;
				}
				
				_quantity = value;
             	OnPropertyChanged(value, "Quantity");
			}
		}
		
		/// <summary>
		/// Sig, SpecialInstructions and InternalNote carry MaxLength -1 in PropertyDescription and
		/// have no DataAnnotations MaxLength, so no length check applies to them during validation.
		/// </summary>
		private string _sig;
		
		
        /// <summary>
		/// Sig
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sig", Description = "", Hint = "The default Sig for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Sig")]
		public virtual string Sig
		{
			get 
			{
				return _sig; 
			}

			set
			{
				if((value == _sig))
				{
					return;
				}
				
				_sig = value;
             	OnPropertyChanged(value, "Sig");
			}
		}
		
		/// <summary>
		/// The property name differs from its label "Notes to Pharmacist". Notifications and
		/// bindings use the name SpecialInstructions, not the label.
		/// </summary>
		private string _specialInstructions;
		
		
        /// <summary>
		/// Notes to Pharmacist
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Notes to Pharmacist", Description = "", Hint = "The default Notes to Pharmacist for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Notes to Pharmacist")]
		public virtual string SpecialInstructions
		{
			get 
			{
				return _specialInstructions; 
			}

			set
			{
				if((value == _specialInstructions))
				{
					return;
				}
				
				_specialInstructions = value;
             	OnPropertyChanged(value, "SpecialInstructions");
			}
		}
		
		/// <summary>
		/// Required here sits on a bool?, so only null fails and false is a valid setting. The same
		/// holds for Custom and Active below.
		/// </summary>
		private bool? _dispenseAsWritten;
		
		
        /// <summary>
		/// DAW
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DAW", Description = "", Hint = "The default DAW (Default as Written) status for the Medication Favorite.", ParentTable = "")]
		[DisplayName("DAW")]
		[Required(ErrorMessage = "DAW is required")]
		public virtual bool? DispenseAsWritten
		{
			get 
			{
				return _dispenseAsWritten; 
			}

			set
			{
				if((value == _dispenseAsWritten))
				{
					return;
				}
				
				_dispenseAsWritten = value;
             	OnPropertyChanged(value, "DispenseAsWritten");
			}
		}
		
		private string _internalNote;
		
		
        /// <summary>
		/// Internal Note
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Internal Note", Description = "", Hint = "The default Internal Note for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Internal Note")]
		public virtual string InternalNote
		{
			get 
			{
				return _internalNote; 
			}

			set
			{
				if((value == _internalNote))
				{
					return;
				}
				
				_internalNote = value;
             	OnPropertyChanged(value, "InternalNote");
			}
		}
		
		/// <summary>
		/// Unlike DispenseAsWritten, Restricted has no Required attribute. Null therefore passes
		/// validation and remains a separate third state from false.
		/// </summary>
		private bool? _restricted;
		
		
        /// <summary>
		/// Restricted
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "The default Restricted status for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Restricted")]
		public virtual bool? Restricted
		{
			get 
			{
				return _restricted; 
			}

			set
			{
				if((value == _restricted))
				{
					return;
				}
				
				_restricted = value;
             	OnPropertyChanged(value, "Restricted");
			}
		}
		
		/// <summary>
		/// Refills and DaysSupply have no DataAnnotations Range attribute. The setters store any
		/// int, so zero or negative counts are not rejected by anything in this class.
		/// </summary>
		private int? _refills;
		
		
        /// <summary>
		/// Refills
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Refills", Description = "", Hint = "The default number of Refills for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Refills")]
		public virtual int? Refills
		{
			get 
			{
				return _refills; 
			}

			set
			{
				if((value == _refills))
				{
					return;
				}
				
				_refills = value;
             	OnPropertyChanged(value, "Refills");
			}
		}
		
		private int? _daysSupply;
		
		
        /// <summary>
		/// Days Supply
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Days Supply", Description = "", Hint = "The default Days Supply for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Days Supply")]
		public virtual int? DaysSupply
		{
			get 
			{
				return _daysSupply; 
			}

			set
			{
				if((value == _daysSupply))
				{
					return;
				}
				
				_daysSupply = value;
             	OnPropertyChanged(value, "DaysSupply");
			}
		}
		
		/// <summary>
		/// Required on a nullable enum fails only on null. Any non-null value passes, even a number
		/// that matches no named member.
		/// </summary>
		private MedicationType? _medicationType;
		
		
        /// <summary>
		/// Medication Type
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Type", Description = "", Hint = "The default Medication Type for the Medication Favorite.", ParentTable = "")]
		[DisplayName("Medication Type")]
		[Required(ErrorMessage = "Medication Type is required")]
		public virtual MedicationType? MedicationType
		{
			get 
			{
				return _medicationType; 
			}

			set
			{
				if((value == _medicationType))
				{
					return;
				}
				
				_medicationType = value;
             	OnPropertyChanged(value, "MedicationType");
			}
		}
		
		private bool? _custom;
		
		
        /// <summary>
		/// Custom
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Custom", Description = "", Hint = "Indicates if the Medication Favorite is a custom Medication.", ParentTable = "")]
		[DisplayName("Custom")]
		[Required(ErrorMessage = "Custom is required")]
		public virtual bool? Custom
		{
			get 
			{
				return _custom; 
			}

			set
			{
				if((value == _custom))
				{
					return;
				}
				
				_custom = value;
             	OnPropertyChanged(value, "Custom");
			}
		}
		
		private string _quantityUnits;
		
		
        /// <summary>
		/// Quantity Units
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Quantity Units", Description = "", Hint = "The Quantity Units indicator.", ParentTable = "")]
		[DisplayName("Quantity Units")]
		[MaxLength(100, ErrorMessage = "Quantity Units exceeds maximum length of 100")]
		public virtual string QuantityUnits
		{
			get 
			{
				return _quantityUnits; 
			}

			set
			{
				if((value == _quantityUnits))
				{
					return;
				}
				
				_quantityUnits = value;
             	OnPropertyChanged(value, "QuantityUnits");
			}
		}
		
		private bool? _active;
		
		
        /// <summary>
		/// Active
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Whether or not the Medication Favorite is active.", ParentTable = "")]
		[DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
		public virtual bool? Active
		{
			get 
			{
				return _active; 
			}

			set
			{
				if((value == _active))
				{
					return;
				}
				
				_active = value;
             	OnPropertyChanged(value, "Active");
			}
		}
		
		private CompoundType? _compoundType;
		
		
        /// <summary>
		/// Compound Type
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Compound Type", Description = "", Hint = "If null, favorite is not a compound. Otherwise represents the type of compound.", ParentTable = "")]
		[DisplayName("Compound Type")]
		public virtual CompoundType? CompoundType
		{
			get 
			{
				return _compoundType; 
			}

			set
			{
				// The enum is compared by its underlying value, as with Owner, so only a change of
				// number notifies.
				if((value == _compoundType))
				{
					return;
				}
				
				_compoundType = value;
             	OnPropertyChanged(value, "CompoundType");
			}
		}
		
		/// <summary>
		/// Independent of CompoundType and Medid. Nothing here clears or checks it when
		/// CompoundType is null, so a stale number can remain alongside a non-compound favorite.
		/// </summary>
		private int? _compoundMedid;
		
		
        /// <summary>
		/// Compound Medid
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Compound Medid", Description = "", Hint = "If the favorite is a compound that contains a Controlled Substance, the Compound MEDID represents the most restrained Controlled Substance in the Compound.", ParentTable = "")]
		[DisplayName("Compound Medid")]
		public virtual int? CompoundMedid
		{
			get 
			{
				return _compoundMedid; 
			}

			set
			{
				if((value == _compoundMedid))
				{
					return;
				}
				
				_compoundMedid = value;
             	OnPropertyChanged(value, "CompoundMedid");
			}
		}
		
		/// <summary>
		/// MedicalDevice and Prn are optional bool? flags with no Required attribute. Each can hold
		/// null, false or true, and null passes validation.
		/// </summary>
		private bool? _medicalDevice;
		
		
        /// <summary>
		/// Medical Device
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medical Device", Description = "", Hint = "If true, Favorite is a medical device.", ParentTable = "")]
		[DisplayName("Medical Device")]
		public virtual bool? MedicalDevice
		{
			get 
			{
				return _medicalDevice; 
			}

			set
			{
				if((value == _medicalDevice))
				{
					return;
				}
				
				_medicalDevice = value;
             	OnPropertyChanged(value, "MedicalDevice");
			}
		}
		
		private bool? _prn;
		
		
        /// <summary>
		/// PRN
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PRN", Description = "", Hint = "Indiciates if the Medication is PRN.", ParentTable = "")]
		[DisplayName("PRN")]
		public virtual bool? Prn
		{
			get 
			{
				return _prn; 
			}

			set
			{
				if((value == _prn))
				{
					return;
				}
				
				_prn = value;
             	OnPropertyChanged(value, "Prn");
			}
		}
		
		/// <summary>
		/// Each of the create, update and delete user strings is capped at 60 characters by
		/// MaxLength. None of them is Required, so null passes.
		/// </summary>
		private string _createUser;
		
		
        /// <summary>
		/// Create User
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get 
			{
				return _createUser; 
			}

			set
			{
				if((value == _createUser))
				{
					return;
				}
				
				_createUser = value;
             	OnPropertyChanged(value, "CreateUser");
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind. Replacing a stored local time
		/// with a UTC value of the same ticks counts as no change, so the stored Kind stays as it
		/// was. The same holds for UpdateDate and DeleteDate.
		/// </summary>
		private DateTime? _createDate;
		
		
        /// <summary>
		/// Create Date
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get 
			{
				return _createDate; 
			}

			set
			{
				if((value == _createDate))
				{
					return;
				}
				
				_createDate = value;
             	OnPropertyChanged(value, "CreateDate");
			}
		}
		
		private string _updateUser;
		
		
        /// <summary>
		/// Update User
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get 
			{
				return _updateUser; 
			}

			set
			{
				if((value == _updateUser))
				{
					return;
				}
				
				_updateUser = value;
             	OnPropertyChanged(value, "UpdateUser");
			}
		}
		
		private DateTime? _updateDate;
		
		
        /// <summary>
		/// Update Date
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get 
			{
				return _updateDate; 
			}

			set
			{
				if((value == _updateDate))
				{
					return;
				}
				
				_updateDate = value;
             	OnPropertyChanged(value, "UpdateDate");
			}
		}
		
		private string _deleteUser;
		
		
        /// <summary>
		/// Delete User
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get 
			{
				return _deleteUser; 
			}

			set
			{
				if((value == _deleteUser))
				{
					return;
				}
				
				_deleteUser = value;
             	OnPropertyChanged(value, "DeleteUser");
			}
		}
		
		private DateTime? _deleteDate;
		
		
        /// <summary>
		/// Delete Date
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get 
			{
				return _deleteDate; 
			}

			set
			{
				if((value == _deleteDate))
				{
					return;
				}
				
				_deleteDate = value;
             	OnPropertyChanged(value, "DeleteDate");
			}
		}
		
		/// <summary>
		/// Overrides the base RowVersion with its own backing field and notification. It carries no
		/// Required attribute on this model, so null passes validation.
		/// </summary>
		private string _rowVersion;
		
		
        /// <summary>
		/// RowVersion
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get 
			{
				return _rowVersion; 
			}

			set
			{
				if((value == _rowVersion))
				{
					return;
				}
				
				_rowVersion = value;
             	OnPropertyChanged(value, "RowVersion");
			}
		}
		
		/// <summary>
		/// Property that returns the object's unique ID.
		/// </summary>
		public override int? UniqueNumber
		{
			// Reads MedicationFavoriteId, so a favorite that has no ID yet reports null here.
			get
			{
			    return MedicationFavoriteId;
			}

			set
			{		    
			    // Writes through the MedicationFavoriteId setter, so that setter's equality check
			    // and its notification under the name MedicationFavoriteId both apply. No
			    // notification named UniqueNumber is raised here.
			    MedicationFavoriteId = value;
			}
		}          
		
		/// <summary>
		/// String to identify this entity to the user.
		/// </summary>
		public static string FriendlyName => "Medication Favorite";

        /// <summary>
		/// String to identify this entity as a type.
		/// </summary>
		public static string EntityName => "MedicationFavorite";

        #endregion
    }
}
