/*
 * Wraps a PatientInjuryNoteBLL as an API model. Each property copies its value from that object on
 * first read, then keeps it in a private backing field. Every property pairs a nullable field with
 * a bool flag. The getter copies from bllObj only while the flag is false and bllObj is non-null.
 * The setter stores the value and raises the flag, so a later read never overwrites a set value.
 * Changes to the model stay in its own fields; this code does not write them back to bllObj.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Patient;

namespace EvmeTra.WebAPI.Common.Models
{
    public class PatientInjuryNoteModelBase: EntityModelBase<PatientInjuryNoteBLL>
	{
		#region members
		
		private int? _patientinjurynoteid;
		
		private int? _patientinjuryid;
		
		private InjuryNoteType? _notetype;
		
		private string _note;
		
		private int? _athletictrainerid;

		private string _createuser;
		
		private DateTime? _createdate;
		
		private string _updateuser;
		
		private DateTime? _updatedate;
		
		private string _deleteuser;
		
		private DateTime? _deletedate;
		
		/// <summary>
		/// Set only by the constructor that takes a BLL object. With the parameterless constructor
		/// it stays null, every getter skips the copy, and each property returns only what was set
		/// on it, or null.
		/// </summary>
		protected readonly PatientInjuryNoteBLL bllObj;		
		#endregion
		
		#region constructors

		protected PatientInjuryNoteModelBase(): base()
		{
		
		}
		
		/// <summary>
		/// The same object goes to the base constructor and is kept here, so both levels get one
		/// instance. Passing null makes the properties below behave as with the parameterless
		/// constructor.
		/// </summary>
		protected PatientInjuryNoteModelBase(PatientInjuryNoteBLL bllObj): base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#endregion
	
		#region properties

		[PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Patient Injury Note Id",
            Hint = "The unique number of the Patient Injury Note.",
			Required = false,
			Scale = 0)]
        public virtual int? PatientInjuryNoteId
        {
            get
            {
				// The copy happens once. With bllObj.PatientInjuryNoteId = 42, the first read
				// stores 42 and sets the flag. If bllObj later holds 43, this getter still returns
				// 42.
				if (bllObj != null && !initpatientinjurynoteid)
				{
                    // The flag is raised before the BLL value is read. If that read throws, later
                    // reads do not retry and return the backing field as it stood, which is null
                    // unless it was set.
                    initpatientinjurynoteid = true;
                    _patientinjurynoteid = bllObj.PatientInjuryNoteId;
				}
                return _patientinjurynoteid;
            }
            // Setting marks the property initialised, so a value set before any read wins over
            // bllObj, even null. After PatientInjuryNoteId = null, the getter returns null even
            // when bllObj has an id.
            set
            {
                _patientinjurynoteid = value;
                initpatientinjurynoteid = true;
            }
        }
        
        /// <summary>
        /// Starts false. This flag, not a null check on the backing field, decides whether bllObj
        /// is consulted, which lets null be stored as a real value.
        /// </summary>
        private bool initpatientinjurynoteid;

        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Patient Injury Id",
            Hint = "The unique number of the Patient Injury record the Note is related to.",
			Required = true,
			Scale = 0)]
        public virtual int? PatientInjuryId
        {
            get
            {
				if (bllObj != null && !initpatientinjuryid)
				{
                    initpatientinjuryid = true;
                    _patientinjuryid = bllObj.PatientInjuryId;
				}
                return _patientinjuryid;
            }
            set
            {
                _patientinjuryid = value;
                initpatientinjuryid = true;
            }
        }
        
        private bool initpatientinjuryid;

        /// <summary>
        /// The value is stored as a nullable InjuryNoteType, taken from bllObj or the caller with
        /// no check in this getter or setter.
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.Whole,
            Label = "Note Type",
            Hint = "The Sports Injury Note Type.",
			Required = true,
			Scale = 0)]
        public virtual InjuryNoteType? NoteType
        {
            get
            {
				if (bllObj != null && !initnotetype)
				{
                    initnotetype = true;
                    _notetype = bllObj.NoteType;
				}
                return _notetype;
            }
            set
            {
                _notetype = value;
                initnotetype = true;
            }
        }
        
        private bool initnotetype;

        /// <summary>
        /// Holds whatever text bllObj or the caller supplies. Nothing in this getter or setter
        /// trims, validates or enforces the attribute's length or Required settings.
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.Note,
            Label = "Note",
            Hint = "The Note related to the Sports Injury.",
			Required = true,
			Scale = 0)]
        public virtual string Note
        {
            get
            {
				if (bllObj != null && !initnote)
				{
                    initnote = true;
                    _note = bllObj.Note;
				}
                return _note;
            }
            set
            {
                _note = value;
                initnote = true;
            }
        }
        
        private bool initnote;

        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Athletic Trainer",
            Hint = "The Athletic Trainer associated with the Injury Note.",
			Required = true,
			Scale = 0)]
        public virtual int? AthleticTrainerId
        {
            get
            {
				if (bllObj != null && !initathletictrainerid)
				{
                    initathletictrainerid = true;
                    _athletictrainerid = bllObj.AthleticTrainerId;
				}
                return _athletictrainerid;
            }
            set
            {
                _athletictrainerid = value;
                initathletictrainerid = true;
            }
        }
        
        private bool initathletictrainerid;

        /// <summary>
        /// The audit fields from here down follow the same copy-once pattern. They are plain values
        /// on the model, and nothing in this class stamps user names or times into them.
        /// </summary>
        [PropertyDescription(MaxLength = 60,
            LogicalFieldType = LogicalFieldType.UserName,
            Label = "Create User",
            Hint = "",
			Required = false,
			Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
				if (bllObj != null && !initcreateuser)
				{
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
				}
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }
        
        private bool initcreateuser;

        [PropertyDescription(MaxLength = 0,
            LogicalFieldType = LogicalFieldType.TimeStamp,
            Label = "Create Date",
            Hint = "",
			Required = false,
			Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
				if (bllObj != null && !initcreatedate)
				{
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
				}
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }
        
        private bool initcreatedate;

        [PropertyDescription(MaxLength = 60,
            LogicalFieldType = LogicalFieldType.UserName,
            Label = "Update User",
            Hint = "",
			Required = false,
			Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
				if (bllObj != null && !initupdateuser)
				{
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
				}
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }
        
        private bool initupdateuser;

        [PropertyDescription(MaxLength = 0,
            LogicalFieldType = LogicalFieldType.TimeStamp,
            Label = "Update Date",
            Hint = "",
			Required = false,
			Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
				if (bllObj != null && !initupdatedate)
				{
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
				}
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }
        
        private bool initupdatedate;

        [PropertyDescription(MaxLength = 60,
            LogicalFieldType = LogicalFieldType.UserName,
            Label = "Delete User",
            Hint = "",
			Required = false,
			Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
				if (bllObj != null && !initdeleteuser)
				{
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
				}
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }
        
        private bool initdeleteuser;

        [PropertyDescription(MaxLength = 0,
            LogicalFieldType = LogicalFieldType.TimeStamp,
            Label = "Delete Date",
            Hint = "",
			Required = false,
			Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
				if (bllObj != null && !initdeletedate)
				{
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
				}
                return _deletedate;
            }
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        }
        
        private bool initdeletedate;
		
		/// <summary>
		/// Reads through the virtual PatientInjuryNoteId getter, so reading UniqueNumber can
		/// trigger the first copy from bllObj. A subclass override of that property changes this
		/// result too. With no bllObj and nothing set, it yields null.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return PatientInjuryNoteId;
			}
		}
		#endregion


	}
}
