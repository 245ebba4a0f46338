/*
 * Wraps a patient trauma entry from a PatientTraumaBLL object as a model with fourteen properties,
 * covering IDs, descriptive text fields, a restricted flag and audit fields. Each getter copies
 * its value from the BLL object on first access and raises a per-property init flag, so later gets
 * return the cached copy. A setter stores the value and raises the same flag, so the BLL value is
 * never read for that property afterwards. With the parameterless constructor bllObj is null, and
 * every property returns null until assigned. UniqueNumber reports the trauma ID through its lazy
 * property.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// A base Model Class used for managing PatientTrauma entities.
	/// </summary><remarks>
	/// Do not use this Class if others exist that derive from it.
	/// </remarks>
	public class PatientTraumaModelBase : EntityModelBase<PatientTraumaBLL>
	{        
        /// <summary>
        /// A base Model Class used for managing PatientTrauma entities.
        /// </summary>
        /// <remarks>
        /// This is the default constructor, only use if your sub-class
        /// does not need a constructor.
        /// </remarks>
		protected PatientTraumaModelBase(){}
        /// <summary>
        /// A base Model Class used for managing PatientTrauma entities.
        /// </summary>
        /// <param name="bllObj"></param>
        protected PatientTraumaModelBase(PatientTraumaBLL bllObj) : base(bllObj)
        {
            // The getters read from this readonly field. Since it can only be assigned in a
            // constructor, a model created without a BLL object keeps no source for its whole
            // life.
            this.bllObj = bllObj;
        }

        #region --Attributes--

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Trauma ID", Hint = "The unique number of the Patient Traum entry on the Problem List for a Patient.",
			Required = false, Scale = 0)]
        public virtual System.Nullable<int> PatientTraumaId 
		{ 
			get
			{
				// First-read load: the value comes from bllObj only when a source exists and the
				// flag is still false. Once the flag is true, later changes on bllObj are not
				// reflected here.
				if(bllObj != null && !initpatienttraumaid) 
				{
					// Raising the flag together with the copy ensures bllObj is consulted only
					// once for this property.
					initpatienttraumaid = true;
					_patienttraumaid = bllObj.PatientTraumaId;
				}
				return this._patienttraumaid; 
			} 
			set	
			{ 
                // A set wins over the BLL value whether it comes before or after the first get.
                // For example, setting 12 after a get that returned 7 makes later gets return 12.
                // bllObj is left unchanged.
                this._patienttraumaid = value;
                initpatienttraumaid = true;
			} 
		}

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Patient", Hint = "The Patient that the Trauma entry is associated with.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<int> PatientId 
		{ 
			get
			{
				// The patient ID uses the same once-only load as the trauma ID.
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

        [PropertyDescription(MaxLength = 1000, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Description", Hint = "The Description of the Patient Trauma entry on the Patient's Problem List.  ",
			Required = true, Scale = 0)]
        public virtual string Description 
		{ 
			get
			{
				// The description is required by its attribute, but the getter does no checking;
				// without a source or a set it returns null.
				if(bllObj != null && !initdescription) 
				{
					initdescription = true;
					_description = bllObj.Description;
				}
				return this._description; 
			} 
			set	
			{ 
                this._description = value;
                initdescription = true;
			} 
		}

        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Date", Hint = "The Date of the Patient Trauma entry on the Patient's Problem List.  ",
			Required = false, Scale = 0)]
        public virtual string TraumaDate 
		{ 
			get
			{
				// TraumaDate is held as a string, so the value is copied from bllObj as text with
				// no parsing or date conversion here.
				if(bllObj != null && !inittraumadate) 
				{
					inittraumadate = true;
					_traumadate = bllObj.TraumaDate;
				}
				return this._traumadate; 
			} 
			set	
			{ 
                this._traumadate = value;
                inittraumadate = true;
			} 
		}

        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Physician", Hint = "The Physician who managed the Patient's care during the Trauma.",
			Required = false, Scale = 0)]
        public virtual string Physician 
		{ 
			get
			{
				// The physician text loads once from bllObj and then stays cached.
				if(bllObj != null && !initphysician) 
				{
					initphysician = true;
					_physician = bllObj.Physician;
				}
				return this._physician; 
			} 
			set	
			{ 
                this._physician = value;
                initphysician = true;
			} 
		}

        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Institution", Hint = "The Hospital or Institution where the patient was while being treated for the Trauma.",
			Required = false, Scale = 0)]
        public virtual string Institution 
		{ 
			get
			{
				// The institution text follows the same lazy copy as the physician field.
				if(bllObj != null && !initinstitution) 
				{
					initinstitution = true;
					_institution = bllObj.Institution;
				}
				return this._institution; 
			} 
			set	
			{ 
                this._institution = value;
                initinstitution = true;
			} 
		}

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Note", Hint = "A general note related to the Patient's Trauma entry on the Problem List.",
			Required = false, Scale = 0)]
        public virtual string Note 
		{ 
			get
			{
				// The note is loaded once and then returned from the cached field.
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

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Restricted", Hint = "Indicates if the Patient Trauma Record is Restricted and is viewable/printable by users with the assigned security level.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<bool> Restricted 
		{ 
			get
			{
				// Restricted is a nullable bool, so three results are possible: true, false, or
				// null when there is no source and no set. The first value loaded or set sticks
				// until a setter replaces it.
				if(bllObj != null && !initrestricted) 
				{
					initrestricted = true;
					_restricted = bllObj.Restricted;
				}
				return this._restricted; 
			} 
			set	
			{ 
                this._restricted = value;
                initrestricted = true;
			} 
		}

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Create User", Hint = "",
			Required = false, Scale = 0)]
        public virtual string CreateUser 
		{ 
			get
			{
				// The audit user and date fields below use the same lazy rule as the fields above.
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
				// Last lazy getter; it behaves like the others when there is no source.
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
		/// through a setter. They start as null.
		/// </summary>
		private System.Nullable<int> _patienttraumaid;
		private System.Nullable<int> _patientid;
		private string _description;
		private string _traumadate;
		private string _physician;
		private string _institution;
		private string _note;
		private System.Nullable<bool> _restricted;
		private string _createuser;
		private System.Nullable<DateTime> _createdate;
		private string _updateuser;
		private System.Nullable<DateTime> _updatedate;
		private string _deleteuser;
		private System.Nullable<DateTime> _deletedate;

        #endregion

        
		/// <summary>
		/// Source for all the lazy getters; null when the parameterless constructor was used.
		/// </summary>
		protected readonly PatientTraumaBLL bllObj;

        #region --Attribute Flags--
		
		/// <summary>
		/// Each flag marks whether its property's backing field is already filled. A flag becomes
		/// true after the first get with a source or after any set, and nothing in this class
		/// clears it.
		/// </summary>
		private bool initpatienttraumaid = false;

		private bool initpatientid = false;

		private bool initdescription = false;

		private bool inittraumadate = false;

		private bool initphysician = false;

		private bool initinstitution = false;

		private bool initnote = false;

		private bool initrestricted = false;

		private bool initcreateuser = false;

		private bool initcreatedate = false;

		private bool initupdateuser = false;

		private bool initupdatedate = false;

		private bool initdeleteuser = false;

		private bool initdeletedate = false;
		
        #endregion

		public override int? UniqueNumber
		{
			// Reads through the PatientTraumaId property, so a first call here may load the ID
			// from bllObj.
			get { return this.PatientTraumaId; }
		}      

    }

}
