/*
 * Wraps a PatientOutsideMedicationBLL record in a model whose properties each load their value
 * from that record on first read and then keep a local copy. Every property has a backing field
 * and a matching init flag; the getter copies the record's value only while the flag is false, and
 * the setter stores the value and raises the flag, so an assigned value shadows the record from
 * then on. Once raised, no flag is cleared in this class, so a copied value is not refreshed.
 * Built without a record, the model is a plain holder of whatever is assigned. UniqueNumber reads
 * the identifier through the same lazy path.
 */
using System;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;


namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Generic base is closed over PatientOutsideMedicationBLL, so bllObj here and the object
    /// handed to the base constructor are the same record.
    /// </summary>
    public class PatientOutsideMedicationModelBase : EntityModelBase<PatientOutsideMedicationBLL>
    { 
        #region Private Fields
		/// <summary>
		/// Local copies of the record's values; each is meaningful only once its init flag below is
		/// true, and before that a getter may replace it from bllObj.
		/// </summary>
		private string _prescribingprovider;
		private OutsideMedicationType? _outsidemedicationtype;
		private bool? _active;
		private int? _patientoutsidemedicationid;
		private int? _patientid;
		private int? _mnid;
		private int? _rdfmid;
		private int? _medid;
		private string _description;
		private int? _outsideproviderid;
		private int? _prescribingproviderid;
		private string _sig;
		private DateTime? _startdate;
		private DateTime? _stopdate;
		private string _note;
		private bool? _restricted;
		private string _associateddiagnoses;
		private string _inactivereason;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;
        #endregion
        
        #region Protected Fields

        /// <summary>
        /// Source record for lazy reads; null when the parameterless constructor is used, in which
        /// case every getter skips loading and returns its backing field as-is.
        /// </summary>
        protected readonly PatientOutsideMedicationBLL bllObj;

        #endregion

        #region Private Init Fields
		
		/// <summary>
		/// One flag per property, false until the first get (with a record present) or any set; a
		/// true flag means the backing field is authoritative and bllObj is no longer consulted for
		/// that property.
		/// </summary>
		private bool initprescribingprovider;
		private bool initoutsidemedicationtype;
		private bool initactive;
		private bool initpatientoutsidemedicationid;
		private bool initpatientid;
		private bool initmnid;
		private bool initrdfmid;
		private bool initmedid;
		private bool initdescription;
		private bool initoutsideproviderid;
		private bool initprescribingproviderid;
		private bool initsig;
		private bool initstartdate;
		private bool initstopdate;
		private bool initnote;
		private bool initrestricted;
		private bool initassociateddiagnoses;
		private bool initinactivereason;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
        #endregion
        
        
        /// <summary>
        /// Leaves bllObj null, so all properties start as null and hold only values assigned
        /// through their setters.
        /// </summary>
        protected PatientOutsideMedicationModelBase()
        {
        }

        /// <summary>
        /// Passes the same record to the base and keeps it in the read-only field that the getters
        /// load from.
        /// </summary>
        protected PatientOutsideMedicationModelBase(PatientOutsideMedicationBLL bllObj)
            : base(bllObj)
        {
            // Stored once and never reassigned, since the field is readonly; which record a model
            // reads from is fixed at construction.
            this.bllObj = bllObj;
        }

		/// <summary>
		/// Attribute values are descriptive metadata only; neither this getter nor the setter
		/// checks MaxLength or Required, so any string, including null, is accepted.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Prescribing Provider", Hint = @"", Required = false, Scale = 0)]
		public virtual string PrescribingProvider 
		{
			get 
			{
				// Loading happens at first read, not at construction: if the record's value
				// changes before this model is first read, the later value is the one captured.
				if (this.bllObj != null && !this.initprescribingprovider)
				{
					// The flag is raised before the record is read, so if reading
					// bllObj.PrescribingProvider throws, the flag is already true and later reads
					// return the unchanged backing field without retrying the record.
					this.initprescribingprovider = true;
					this._prescribingprovider = this.bllObj.PrescribingProvider;
				}
				
				return this._prescribingprovider;
			}
			// Assignment works with or without a record and only updates the local copy in this
			// class; nothing is pushed back to bllObj here.
			set 
			{
				this._prescribingprovider = value;
				// Raising the flag is what stops a later get from overwriting the assigned value,
				// including an assigned null, with the record's value.
				this.initprescribingprovider = true;
			}
		}
		/// <summary>
		/// Nullable enum, so an unset type reads as null even though the attribute marks it
		/// Required; no default enum value is substituted.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Outside Medication Type", Hint = @"The Patient Outside Medication Type e.g. Name Only, Custom etc..", Required = true, Scale = 0)]
		public virtual OutsideMedicationType? OutsideMedicationType 
		{
			get 
			{
				if (this.bllObj != null && !this.initoutsidemedicationtype)
				{
					this.initoutsidemedicationtype = true;
					this._outsidemedicationtype = this.bllObj.OutsideMedicationType;
				}
				
				return this._outsidemedicationtype;
			}
			set 
			{
				this._outsidemedicationtype = value;
				this.initoutsidemedicationtype = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Active", Hint = @"Indicates if the Patient Outside Medication is Active.", Required = true, Scale = 0)]
		public virtual bool? Active 
		{
			get 
			{
				if (this.bllObj != null && !this.initactive)
				{
					this.initactive = true;
					this._active = this.bllObj.Active;
				}
				
				return this._active;
			}
			set 
			{
				this._active = value;
				this.initactive = true;
			}
		}
		/// <summary>
		/// This identifier also feeds UniqueNumber, so assigning it changes the number reported for
		/// the model.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Patient Outside Medication ID", Hint = @"The unique number of the Patient Outside Medication record.", Required = false, Scale = 0)]
		public virtual int? PatientOutsideMedicationId 
		{
			get 
			{
				if (this.bllObj != null && !this.initpatientoutsidemedicationid)
				{
					this.initpatientoutsidemedicationid = true;
					this._patientoutsidemedicationid = this.bllObj.PatientOutsideMedicationId;
				}
				
				return this._patientoutsidemedicationid;
			}
			set 
			{
				this._patientoutsidemedicationid = value;
				this.initpatientoutsidemedicationid = true;
			}
		}
		/// <summary>
		/// Same lazy pattern as the other properties: with a record whose PatientId is 5, the first
		/// get copies 5 and sets the flag, and later gets return 5 without touching the record.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Patient", Hint = @"The Patient that the Outside Medication was entered for.", Required = true, Scale = 0)]
		public virtual int? PatientId 
		{
			get 
			{
				if (this.bllObj != null && !this.initpatientid)
				{
					this.initpatientid = true;
					this._patientid = this.bllObj.PatientId;
				}
				
				return this._patientid;
			}
			set 
			{
				this._patientid = value;
				this.initpatientid = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"MNID", Hint = @"The unique number of the FDB_DRUGNAME table.", Required = false, Scale = 0)]
		public virtual int? Mnid 
		{
			get 
			{
				if (this.bllObj != null && !this.initmnid)
				{
					this.initmnid = true;
					this._mnid = this.bllObj.Mnid;
				}
				
				return this._mnid;
			}
			set 
			{
				this._mnid = value;
				this.initmnid = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"RDFMID", Hint = @"The unique number of the FDB_ROUTEDDFDRUG table.", Required = false, Scale = 0)]
		public virtual int? Rdfmid 
		{
			get 
			{
				if (this.bllObj != null && !this.initrdfmid)
				{
					this.initrdfmid = true;
					this._rdfmid = this.bllObj.Rdfmid;
				}
				
				return this._rdfmid;
			}
			set 
			{
				this._rdfmid = value;
				this.initrdfmid = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"MEDID", Hint = @"The unique number from the FDB_DISPENSABLE table.", Required = false, Scale = 0)]
		public virtual int? Medid 
		{
			get 
			{
				if (this.bllObj != null && !this.initmedid)
				{
					this.initmedid = true;
					this._medid = this.bllObj.Medid;
				}
				
				return this._medid;
			}
			set 
			{
				this._medid = value;
				this.initmedid = true;
			}
		}
		/// <summary>
		/// Example of the shadowing rule: the record holds "A", the first get returns and caches
		/// "A", the record later changes to "B", and the model still returns "A"; after Description
		/// = null, the get returns null, not the record's value.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 200, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Description", Hint = @"The name of the Patient Outside Medication.", Required = true, Scale = 0)]
		public virtual string Description 
		{
			get 
			{
				if (this.bllObj != null && !this.initdescription)
				{
					this.initdescription = true;
					this._description = this.bllObj.Description;
				}
				
				return this._description;
			}
			set 
			{
				this._description = value;
				this.initdescription = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Outside Provider", Hint = @"The Outside Provider who prescribed the Medication.", Required = false, Scale = 0)]
		public virtual int? OutsideProviderId 
		{
			get 
			{
				if (this.bllObj != null && !this.initoutsideproviderid)
				{
					this.initoutsideproviderid = true;
					this._outsideproviderid = this.bllObj.OutsideProviderId;
				}
				
				return this._outsideproviderid;
			}
			set 
			{
				this._outsideproviderid = value;
				this.initoutsideproviderid = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Prescribing Provider", Hint = @"The Provider who prescribed the Medication.", Required = false, Scale = 0)]
		public virtual int? PrescribingProviderId 
		{
			get 
			{
				if (this.bllObj != null && !this.initprescribingproviderid)
				{
					this.initprescribingproviderid = true;
					this._prescribingproviderid = this.bllObj.PrescribingProviderId;
				}
				
				return this._prescribingproviderid;
			}
			set 
			{
				this._prescribingproviderid = value;
				this.initprescribingproviderid = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Sig", Hint = @"The Patient Outside Medication Sig.", Required = false, Scale = 0)]
		public virtual string Sig 
		{
			get 
			{
				if (this.bllObj != null && !this.initsig)
				{
					this.initsig = true;
					this._sig = this.bllObj.Sig;
				}
				
				return this._sig;
			}
			set 
			{
				this._sig = value;
				this.initsig = true;
			}
		}
		/// <summary>
		/// Dates are copied as the nullable values the record exposes; no time zone or range
		/// adjustment is made in this class.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Start Date", Hint = @"The Start Date for the Patient Outside Medication.", Required = false, Scale = 0)]
		public virtual DateTime? StartDate 
		{
			get 
			{
				if (this.bllObj != null && !this.initstartdate)
				{
					this.initstartdate = true;
					this._startdate = this.bllObj.StartDate;
				}
				
				return this._startdate;
			}
			set 
			{
				this._startdate = value;
				this.initstartdate = true;
			}
		}
		/// <summary>
		/// Start and stop dates load independently, each under its own flag, so no ordering between
		/// them is enforced here.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Stop Date", Hint = @"The Stop Date for the Patient Outside Medication.", Required = false, Scale = 0)]
		public virtual DateTime? StopDate 
		{
			get 
			{
				if (this.bllObj != null && !this.initstopdate)
				{
					this.initstopdate = true;
					this._stopdate = this.bllObj.StopDate;
				}
				
				return this._stopdate;
			}
			set 
			{
				this._stopdate = value;
				this.initstopdate = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Note", Hint = @"A general note related to the Patient Outside Medication.", Required = false, Scale = 0)]
		public virtual string Note 
		{
			get 
			{
				if (this.bllObj != null && !this.initnote)
				{
					this.initnote = true;
					this._note = this.bllObj.Note;
				}
				
				return this._note;
			}
			set 
			{
				this._note = value;
				this.initnote = true;
			}
		}
		/// <summary>
		/// A nullable flag, so three states can come back: true, false, or null when neither the
		/// record nor a setter has supplied a value.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Restricted", Hint = @"Indicates if the Patient Outside Medication is Restricted.", Required = true, Scale = 0)]
		public virtual bool? Restricted 
		{
			get 
			{
				if (this.bllObj != null && !this.initrestricted)
				{
					this.initrestricted = true;
					this._restricted = this.bllObj.Restricted;
				}
				
				return this._restricted;
			}
			set 
			{
				this._restricted = value;
				this.initrestricted = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 2000, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Associated Diagnoses", Hint = @"The Diagnoses associated with the Patient Outside Medication.", Required = false, Scale = 0)]
		public virtual string AssociatedDiagnoses 
		{
			get 
			{
				if (this.bllObj != null && !this.initassociateddiagnoses)
				{
					this.initassociateddiagnoses = true;
					this._associateddiagnoses = this.bllObj.AssociatedDiagnoses;
				}
				
				return this._associateddiagnoses;
			}
			set 
			{
				this._associateddiagnoses = value;
				this.initassociateddiagnoses = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 100, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Inactive Reason", Hint = @"The reason that the Outside Patient Medication was deactivated.", Required = false, Scale = 0)]
		public virtual string InactiveReason 
		{
			get 
			{
				if (this.bllObj != null && !this.initinactivereason)
				{
					this.initinactivereason = true;
					this._inactivereason = this.bllObj.InactiveReason;
				}
				
				return this._inactivereason;
			}
			set 
			{
				this._inactivereason = value;
				this.initinactivereason = true;
			}
		}
		/// <summary>
		/// The audit fields below load lazily like the rest; assigning one changes only this
		/// model's copy, not the record.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Create User", Hint = @"", Required = false, Scale = 0)]
		public virtual string CreateUser 
		{
			get 
			{
				if (this.bllObj != null && !this.initcreateuser)
				{
					this.initcreateuser = true;
					this._createuser = this.bllObj.CreateUser;
				}
				
				return this._createuser;
			}
			set 
			{
				this._createuser = value;
				this.initcreateuser = true;
			}
		}
		/// <summary>
		/// MaxLength is given as 0 here, as on the other date audit fields; the value is passed
		/// through in the attribute and not used by the code in this class.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Create Date", Hint = @"", Required = false, Scale = 0)]
		public virtual DateTime? CreateDate 
		{
			get 
			{
				if (this.bllObj != null && !this.initcreatedate)
				{
					this.initcreatedate = true;
					this._createdate = this.bllObj.CreateDate;
				}
				
				return this._createdate;
			}
			set 
			{
				this._createdate = value;
				this.initcreatedate = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Update User", Hint = @"", Required = false, Scale = 0)]
		public virtual string UpdateUser 
		{
			get 
			{
				if (this.bllObj != null && !this.initupdateuser)
				{
					this.initupdateuser = true;
					this._updateuser = this.bllObj.UpdateUser;
				}
				
				return this._updateuser;
			}
			set 
			{
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Update Date", Hint = @"", Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate 
		{
			get 
			{
				if (this.bllObj != null && !this.initupdatedate)
				{
					this.initupdatedate = true;
					this._updatedate = this.bllObj.UpdateDate;
				}
				
				return this._updatedate;
			}
			set 
			{
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}
		[PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Delete User", Hint = @"", Required = false, Scale = 0)]
		public virtual string DeleteUser 
		{
			get 
			{
				if (this.bllObj != null && !this.initdeleteuser)
				{
					this.initdeleteuser = true;
					this._deleteuser = this.bllObj.DeleteUser;
				}
				
				return this._deleteuser;
			}
			set 
			{
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}
		/// <summary>
		/// Last lazily loaded property; like the others it is virtual, so a derived model can
		/// replace the lazy behavior for it.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = LogicalFieldType.NonloggableField, 
			Label = @"Delete Date", Hint = @"", Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate 
		{
			get 
			{
				if (this.bllObj != null && !this.initdeletedate)
				{
					this.initdeletedate = true;
					this._deletedate = this.bllObj.DeleteDate;
				}
				
				return this._deletedate;
			}
			set 
			{
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}
		
        #region Other Properties
		
		/// <summary>
		/// Overrides the base member with the record identifier; the override has only a getter.
		/// </summary>
		public override int? UniqueNumber
		{
		  get
		  {
			  // Goes through the virtual property rather than the backing field, so the first call
			  // may trigger the lazy load from bllObj, and an assigned or derived-overridden
			  // identifier is what gets returned.
			  return this.PatientOutsideMedicationId;
		  }
		}
        #endregion
    }
}
