/*
 * Presents a PatientLogBLL as an API model covering the log's id, patient, type, text, optional
 * tag and audit stamps. Each property is backed by a private field and an init flag. When a BLL
 * object was supplied, the first get copies the BLL value into the field; any set replaces the
 * field and stops further copying. The model is thus a snapshot taken property by property at
 * first access, which can mix values read at different times if bllObj changes in between.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Patient;

namespace EvmeTra.WebAPI.Common.Models
{
    public class PatientLogModelBase: EntityModelBase<PatientLogBLL>
	{
		#region members
		
		private int? _patientlogid;
		
		private int? _patientid;
		
		private PatientLogType? _logtype;
		
		private string _log;
		
		private int? _patientlogtagid;

		private string _createuser;
		
		private DateTime? _createdate;
		
		private string _updateuser;
		
		private DateTime? _updatedate;
		
		private string _deleteuser;
		
		private DateTime? _deletedate;
		
		/// <summary>
		/// Readonly and assigned only in the BLL-taking constructor, so the source object cannot be
		/// swapped after construction. A model built with the parameterless constructor never reads
		/// from a BLL.
		/// </summary>
		protected readonly PatientLogBLL bllObj;		
		#endregion
		
		#region constructors

		/// <summary>
		/// Leaves bllObj null, so the model starts with every property null and is filled only
		/// through its setters.
		/// </summary>
		protected PatientLogModelBase(): base()
		{
		
		}
		
		protected PatientLogModelBase(PatientLogBLL bllObj): base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#endregion
	
		#region properties

		[PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Patient Log Id",
            Hint = "The unique number of the Patient Log.",
			Required = false,
			Scale = 0)]
        public virtual int? PatientLogId
        {
            get
            {
				// Both conditions are needed. The null test keeps the parameterless case from
				// dereferencing bllObj, and the flag stops a second copy from undoing a value set
				// or read earlier.
				if (bllObj != null && !initpatientlogid)
				{
                    initpatientlogid = true;
                    _patientlogid = bllObj.PatientLogId;
				}
                return _patientlogid;
            }
            set
            {
                // The setter never touches bllObj. After PatientLogId = 7 the model reports 7,
                // while bllObj.PatientLogId keeps its own value.
                _patientlogid = value;
                initpatientlogid = true;
            }
        }
        
        private bool initpatientlogid;

        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Patient Id",
            Hint = "The Patient Id associated with the Patient Log record.",
			Required = true,
			Scale = 0)]
        public virtual int? PatientId
        {
            get
            {
				if (bllObj != null && !initpatientid)
				{
                    initpatientid = true;
                    // Required is declared in the attribute, but PatientId may still be null here,
                    // either from bllObj or from an explicit set.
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
        /// As with every property here, reading LogType once fixes it for this instance; a later
        /// change to bllObj.LogType is not seen by it.
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.Whole,
            Label = "Log Type",
            Hint = "The Patient Log Type - predefined list.",
			Required = true,
			Scale = 0)]
        public virtual PatientLogType? LogType
        {
            get
            {
				if (bllObj != null && !initlogtype)
				{
                    initlogtype = true;
                    _logtype = bllObj.LogType;
				}
                return _logtype;
            }
            set
            {
                _logtype = value;
                initlogtype = true;
            }
        }
        
        private bool initlogtype;

        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.Note,
            Label = "Log",
            Hint = "The text of the log.",
			Required = true,
			Scale = 0)]
        public virtual string Log
        {
            get
            {
				if (bllObj != null && !initlog)
				{
                    initlog = true;
                    _log = bllObj.Log;
				}
                return _log;
            }
            set
            {
                _log = value;
                initlog = true;
            }
        }
        
        private bool initlog;

        /// <summary>
        /// Unlike PatientId and LogType, the tag id is marked not Required, so null is an ordinary
        /// value for it.
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.ElementId,
            Label = "Patient Log Tag Id",
            Hint = "The Institution defined Patient Log Tag.",
			Required = false,
			Scale = 0)]
        public virtual int? PatientLogTagId
        {
            get
            {
				if (bllObj != null && !initpatientlogtagid)
				{
                    initpatientlogtagid = true;
                    _patientlogtagid = bllObj.PatientLogTagId;
				}
                return _patientlogtagid;
            }
            set
            {
                _patientlogtagid = value;
                initpatientlogtagid = true;
            }
        }
        
        private bool initpatientlogtagid;

        /// <summary>
        /// CreateUser through DeleteDate repeat the pattern for audit data. Each has its own flag,
        /// so reading CreateUser copies only that one value; the others are copied on their own
        /// first read.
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
        /// DeleteDate is just another copied value; this class gives a non-null DeleteDate no
        /// special treatment.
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
		/// Returns PatientLogId through its getter rather than the backing field. A model whose id
		/// was never read still reports the BLL id here, and a model with no bllObj reports null
		/// until PatientLogId is set.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return PatientLogId;
			}
		}
		#endregion


	}
}
