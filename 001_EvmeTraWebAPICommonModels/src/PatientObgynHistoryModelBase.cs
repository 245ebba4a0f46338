/*
 * Maps a PatientObgynHistoryBLL, an OB-GYN entry on a patient's problem list, to an API model. The
 * model holds its id, patient, description, date text, physician, institution, note, restricted
 * flag and audit stamps. Values move from bllObj into private fields lazily: each getter copies
 * its one value the first time it runs, guarded by a per-property flag. Each setter overwrites the
 * field and sets that flag, so bllObj is no longer read for it. Nothing here writes model values
 * back to bllObj.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Problem;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Derives from EntityModelBase with PatientObgynHistoryBLL as its type argument. In this class
    /// it overrides only UniqueNumber; every other member here is declared in this class.
    /// </summary>
    public class PatientObgynHistoryModelBase: EntityModelBase<PatientObgynHistoryBLL>
	{
		#region members
		
		private int? _patientobgynhistoryid;
		
		private int? _patientid;
		
		private string _description;
		
		private string _obgyndate;
		
		private string _physician;
		
		private string _institution;
		
		private string _note;
		
		/// <summary>
		/// Nullable, so before any copy or set it reads as null rather than false.
		/// </summary>
		private bool? _restricted;

		private string _createuser;
		
		private DateTime? _createdate;
		
		private string _updateuser;
		
		private DateTime? _updatedate;
		
		private string _deleteuser;
		
		private DateTime? _deletedate;
		
		/// <summary>
		/// The source object, fixed at construction. Properties read from it only while their own
		/// flag is false.
		/// </summary>
		protected readonly PatientObgynHistoryBLL bllObj;		
		#endregion
		
		#region constructors

		protected PatientObgynHistoryModelBase(): base()
		{
		
		}
		
		/// <summary>
		/// Hands bllObj to the base constructor and also keeps it here for the property getters.
		/// The two constructors differ only in whether this field is set.
		/// </summary>
		protected PatientObgynHistoryModelBase(PatientObgynHistoryBLL bllObj): base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#endregion
	
		#region properties

		[PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Patient OB-GYN History ID",
            Hint = "The unique number of the Patient OB-GYN entry on the Problem List.",
			Required = false,
			Scale = 0)]
        public virtual int? PatientObgynHistoryId
        {
            get
            {
				// With bllObj.PatientObgynHistoryId = 15 and nothing set yet, the first read
				// stores 15, raises the flag and returns 15. Every later read returns 15 from the
				// field without touching bllObj.
				if (bllObj != null && !initpatientobgynhistoryid)
				{
                    // The flag is raised ahead of the copy. A throwing BLL getter therefore leaves
                    // the property flagged with a null field, and the next read returns null
                    // instead of calling bllObj again.
                    initpatientobgynhistoryid = true;
                    _patientobgynhistoryid = bllObj.PatientObgynHistoryId;
				}
                return _patientobgynhistoryid;
            }
            set
            {
                _patientobgynhistoryid = value;
                initpatientobgynhistoryid = true;
            }
        }
        
        private bool initpatientobgynhistoryid;

        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Patient",
            Hint = "The Patient that the OB-GYN entry is associated with on the Problem List.",
			Required = true,
			Scale = 0)]
        public virtual int? PatientId
        {
            get
            {
				if (bllObj != null && !initpatientid)
				{
                    initpatientid = true;
                    _patientid = bllObj.PatientId;
				}
                return _patientid;
            }
            set
            {
                _patientid = value;
                initpatientid = true;
            }
        }
        
        private bool initpatientid;

        /// <summary>
        /// Description is marked Required with MaxLength 100 in the attribute. The setter still
        /// accepts null or longer text, as nothing in this class checks the metadata.
        /// </summary>
        [PropertyDescription(MaxLength = 100,
            LogicalFieldType = LogicalFieldType.Text,
            Label = "Description",
            Hint = "The description of the Patient OB-GYN entry on the Problem List.",
			Required = true,
			Scale = 0)]
        public virtual string Description
        {
            get
            {
				if (bllObj != null && !initdescription)
				{
                    initdescription = true;
                    _description = bllObj.Description;
				}
                return _description;
            }
            set
            {
                _description = value;
                initdescription = true;
            }
        }
        
        private bool initdescription;

        /// <summary>
        /// ObgynDate is a string even though its LogicalFieldType is Date. The text is copied and
        /// stored as given, with no parsing or format check in this class.
        /// </summary>
        [PropertyDescription(MaxLength = 100,
            LogicalFieldType = LogicalFieldType.Date,
            Label = "Date",
            Hint = "The date associated with the Patient OB-GYN entry on the Problem list.",
			Required = false,
			Scale = 0)]
        public virtual string ObgynDate
        {
            get
            {
				if (bllObj != null && !initobgyndate)
				{
                    initobgyndate = true;
                    _obgyndate = bllObj.ObgynDate;
				}
                return _obgyndate;
            }
            set
            {
                _obgyndate = value;
                initobgyndate = true;
            }
        }
        
        private bool initobgyndate;

        /// <summary>
        /// Physician and Institution are free text copied as is. An empty string from bllObj stays
        /// empty and is not turned into null.
        /// </summary>
        [PropertyDescription(MaxLength = 100,
            LogicalFieldType = LogicalFieldType.Text,
            Label = "Physician",
            Hint = "The Physician who managed the Patient's care for the OB-GYN entry on the Problem List.",
			Required = false,
			Scale = 0)]
        public virtual string Physician
        {
            get
            {
				if (bllObj != null && !initphysician)
				{
                    initphysician = true;
                    _physician = bllObj.Physician;
				}
                return _physician;
            }
            set
            {
                _physician = value;
                initphysician = true;
            }
        }
        
        private bool initphysician;

        [PropertyDescription(MaxLength = 100,
            LogicalFieldType = LogicalFieldType.Text,
            Label = "Institution",
            Hint = "The Hospital or Institution associated with the Patient OB-GYN Problem List Entry.",
			Required = false,
			Scale = 0)]
        public virtual string Institution
        {
            get
            {
				if (bllObj != null && !initinstitution)
				{
                    initinstitution = true;
                    _institution = bllObj.Institution;
				}
                return _institution;
            }
            set
            {
                _institution = value;
                initinstitution = true;
            }
        }
        
        private bool initinstitution;

        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.Note,
            Label = "Note",
            Hint = "A general Note related to the Patient OB-GYN entry on the Patient Problem List.",
			Required = false,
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

        /// <summary>
        /// Restricted is required by its attribute, yet the bool? backing lets it read as null when
        /// there is no bllObj and no value has been set. Null and false are distinct results here.
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.Boolean,
            Label = "Restricted",
            Hint = "Indicates if the Patient OB/GYN History Record is Restricted and is viewable/printable by users with the assigned security level.",
			Required = true,
			Scale = 0)]
        public virtual bool? Restricted
        {
            get
            {
				if (bllObj != null && !initrestricted)
				{
                    initrestricted = true;
                    _restricted = bllObj.Restricted;
				}
                return _restricted;
            }
            // Setting Restricted changes only this model. bllObj.Restricted keeps its value, and
            // the model will not read it again.
            set
            {
                _restricted = value;
                initrestricted = true;
            }
        }
        
        private bool initrestricted;

        /// <summary>
        /// The audit properties each use their own flag. Setting CreateUser does not stop
        /// CreateDate from being copied from bllObj on its first read.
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

        /// <summary>
        /// DeleteDate and DeleteUser are plain values here with no effect on the other properties.
        /// </summary>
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
		/// Reads the id through the virtual property getter, not the field, so the lazy copy runs
		/// if needed. A model built from a BLL with id 15 reports UniqueNumber 15 even if
		/// PatientObgynHistoryId was never read before.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return PatientObgynHistoryId;
			}
		}
		#endregion


	}
}
