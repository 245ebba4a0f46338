/*
 * Wraps a patient sport record from a PatientSportBLL object as a model with fourteen properties,
 * covering patient and sport IDs, an active flag, a note, practice and game status IDs, an opt-out
 * flag and audit fields. Each getter fills its backing field from the BLL object on first access
 * and raises a per-property init flag, so the BLL object is read at most once per property. A
 * setter stores the value and raises the same flag, so a value set before any read replaces the
 * BLL value for the life of this model. With the parameterless constructor there is no BLL object,
 * and every property returns null until it is set. UniqueNumber is taken from the PatientSportId
 * property and so takes part in the same lazy loading.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// A base Model Class used for managing PatientSport entities.
	/// </summary><remarks>
	/// Do not use this Class if others exist that derive from it.
	/// </remarks>
	public class PatientSportModelBase : EntityModelBase<PatientSportBLL>
	{        
        /// <summary>
        /// A base Model Class used for managing PatientSport entities.
        /// </summary>
        /// <remarks>
        /// This is the default constructor, only use if your sub-class
        /// does not need a constructor.
        /// </remarks>
		protected PatientSportModelBase(){}
        /// <summary>
        /// A base Model Class used for managing PatientSport entities.
        /// </summary>
        /// <param name="bllObj"></param>
        protected PatientSportModelBase(PatientSportBLL bllObj) : base(bllObj)
        {
            // Kept in this class's readonly field so the getters below have a source. The field
            // can only be assigned in a constructor, so it cannot be attached after construction.
            this.bllObj = bllObj;
        }

        #region --Attributes--

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Patient Sport Id", Hint = "The unique number of the Patient Sport record.",
			Required = false, Scale = 0)]
        public virtual System.Nullable<int> PatientSportId 
		{ 
			get
			{
				// Copies from bllObj only on the first get, and only if a source exists and no
				// setter has run. After that, edits to bllObj are not seen through this property.
				if(bllObj != null && !initpatientsportid) 
				{
					// The flag is raised alongside the copy so that later gets return the cached
					// field directly.
					initpatientsportid = true;
					_patientsportid = bllObj.PatientSportId;
				}
				return this._patientsportid; 
			} 
			set	
			{ 
                // Storing a value also raises the flag, which blocks any later load from bllObj.
                // Null counts as a value here, so setting null hides the BLL ID from then on.
                // bllObj itself is not updated.
                this._patientsportid = value;
                initpatientsportid = true;
			} 
		}

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Patient", Hint = "The Athlete that is participating in a sport.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<int> PatientId 
		{ 
			get
			{
				// The patient ID loads lazily in the same way, once per model.
				if(bllObj != null && !initpatientid) 
				{
					initpatientid = true;
					_patientid = bllObj.PatientId;
				}
				return this._patientid; 
			} 
			set	
			{ 
                this._patientid = value;
                initpatientid = true;
			} 
		}

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Sport", Hint = "The Sport that the Athlete is participating in.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<int> SportId 
		{ 
			get
			{
				// The sport ID loads once from bllObj unless a setter ran first.
				if(bllObj != null && !initsportid) 
				{
					initsportid = true;
					_sportid = bllObj.SportId;
				}
				return this._sportid; 
			} 
			set	
			{ 
                this._sportid = value;
                initsportid = true;
			} 
		}

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Active", Hint = "Indicates if the Athlete is actively participating in the Sport.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<bool> Active 
		{ 
			get
			{
				// Example: if bllObj.Active is true and a caller sets Active to false before
				// reading it, this check fails because the flag is already true, and every later
				// get returns false. The attribute marks the field as required, but the getter
				// still returns null when there is no source and nothing has been set.
				if(bllObj != null && !initactive) 
				{
					initactive = true;
					_active = bllObj.Active;
				}
				return this._active; 
			} 
			set	
			{ 
                this._active = value;
                initactive = true;
			} 
		}

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Note", Hint = "A general Note regarding the Sport.",
			Required = false, Scale = 0)]
        public virtual string Note 
		{ 
			get
			{
				// The note text is copied by reference from bllObj on the first get, then cached
				// like the other fields.
				if(bllObj != null && !initnote) 
				{
					initnote = true;
					_note = bllObj.Note;
				}
				return this._note; 
			} 
			set	
			{ 
                this._note = value;
                initnote = true;
			} 
		}

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Practice Status", Hint = "The Practice Status for the Athlete.",
			Required = false, Scale = 0)]
        public virtual System.Nullable<int> PracticeStatusId 
		{ 
			get
			{
				// The practice status ID is read from bllObj once and then kept in this model.
				if(bllObj != null && !initpracticestatusid) 
				{
					initpracticestatusid = true;
					_practicestatusid = bllObj.PracticeStatusId;
				}
				return this._practicestatusid; 
			} 
			set	
			{ 
                this._practicestatusid = value;
                initpracticestatusid = true;
			} 
		}

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Game Status", Hint = "The Game Status for the Athlete.",
			Required = false, Scale = 0)]
        public virtual System.Nullable<int> GameStatusId 
		{ 
			get
			{
				// The game status ID follows the same lazy read as the practice status ID above.
				if(bllObj != null && !initgamestatusid) 
				{
					initgamestatusid = true;
					_gamestatusid = bllObj.GameStatusId;
				}
				return this._gamestatusid; 
			} 
			set	
			{ 
                this._gamestatusid = value;
                initgamestatusid = true;
			} 
		}

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Dranelix Opt Out", Hint = "If checked, data for the Athlete will not be included in the Dranelix Export.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<bool> DranelixOptOut 
		{ 
			get
			{
				// The opt-out flag is nullable like Active and follows the same rule: the first
				// source or setter value sticks.
				if(bllObj != null && !initdranelixoptout) 
				{
					initdranelixoptout = true;
					_dranelixoptout = bllObj.DranelixOptOut;
				}
				return this._dranelixoptout; 
			} 
			set	
			{ 
                this._dranelixoptout = value;
                initdranelixoptout = true;
			} 
		}

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Create User", Hint = "",
			Required = false, Scale = 0)]
        public virtual string CreateUser 
		{ 
			get
			{
				// The audit user and date fields from here on use the same once-only load from
				// bllObj.
				if(bllObj != null && !initcreateuser) 
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return this._createuser; 
			} 
			set	
			{ 
                this._createuser = value;
                initcreateuser = true;
			} 
		}

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Create Date", Hint = "",
			Required = false, Scale = 0)]
        public virtual System.Nullable<DateTime> CreateDate 
		{ 
			get
			{
				if(bllObj != null && !initcreatedate) 
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return this._createdate; 
			} 
			set	
			{ 
                this._createdate = value;
                initcreatedate = true;
			} 
		}

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Update User", Hint = "",
			Required = false, Scale = 0)]
        public virtual string UpdateUser 
		{ 
			get
			{
				if(bllObj != null && !initupdateuser) 
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return this._updateuser; 
			} 
			set	
			{ 
                this._updateuser = value;
                initupdateuser = true;
			} 
		}

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Update Date", Hint = "",
			Required = false, Scale = 0)]
        public virtual System.Nullable<DateTime> UpdateDate 
		{ 
			get
			{
				if(bllObj != null && !initupdatedate) 
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return this._updatedate; 
			} 
			set	
			{ 
                this._updatedate = value;
                initupdatedate = true;
			} 
		}

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Delete User", Hint = "",
			Required = false, Scale = 0)]
        public virtual string DeleteUser 
		{ 
			get
			{
				if(bllObj != null && !initdeleteuser) 
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser; 
			} 
			set	
			{ 
                this._deleteuser = value;
                initdeleteuser = true;
			} 
		}

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Delete Date", Hint = "",
			Required = false, Scale = 0)]
        public virtual System.Nullable<DateTime> DeleteDate 
		{ 
			get
			{
				// Last lazy getter. With no source and no set it returns the field's initial null.
				if(bllObj != null && !initdeletedate) 
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return this._deletedate; 
			} 
			set	
			{ 
                this._deletedate = value;
                initdeletedate = true;
			} 
		}
        
        #endregion

        #region --Private Attribute--

		/// <summary>
		/// Backing fields hold the first value loaded from bllObj or the latest value assigned
		/// through a setter. Getters return them directly once the matching flag is true.
		/// </summary>
		private System.Nullable<int> _patientsportid;
		private System.Nullable<int> _patientid;
		private System.Nullable<int> _sportid;
		private System.Nullable<bool> _active;
		private string _note;
		private System.Nullable<int> _practicestatusid;
		private System.Nullable<int> _gamestatusid;
		private System.Nullable<bool> _dranelixoptout;
		private string _createuser;
		private System.Nullable<DateTime> _createdate;
		private string _updateuser;
		private System.Nullable<DateTime> _updatedate;
		private string _deleteuser;
		private System.Nullable<DateTime> _deletedate;

        #endregion

        
		/// <summary>
		/// Source object for every lazy getter; null after the parameterless constructor.
		/// </summary>
		protected readonly PatientSportBLL bllObj;

        #region --Attribute Flags--
		
		/// <summary>
		/// One flag per property records whether its backing field is already filled, either by a
		/// first read with a source or by any set. No code here clears a flag, so the first filled
		/// value is kept until a setter replaces it.
		/// </summary>
		private bool initpatientsportid = false;

		private bool initpatientid = false;

		private bool initsportid = false;

		private bool initactive = false;

		private bool initnote = false;

		private bool initpracticestatusid = false;

		private bool initgamestatusid = false;

		private bool initdranelixoptout = false;

		private bool initcreateuser = false;

		private bool initcreatedate = false;

		private bool initupdateuser = false;

		private bool initupdatedate = false;

		private bool initdeleteuser = false;

		private bool initdeletedate = false;
		
        #endregion

		public override int? UniqueNumber
		{
			// Reads through the PatientSportId property, so the ID loads from bllObj on first use
			// unless it was set.
			get { return this.PatientSportId; }
		}      

    }

}
