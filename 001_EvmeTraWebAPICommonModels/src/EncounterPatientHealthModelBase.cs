/*
 * Wraps an EncounterPatientHealthBLL object as an API model whose properties copy their values
 * from it lazily, one field at a time. Each property pairs a private backing field with a private
 * init flag: the first read pulls the BLL value into the field, and any later read returns the
 * field. A setter writes only the field and raises the flag, so the assigned value hides the BLL
 * value from then on and is never copied back to the BLL. Without a BLL object (parameterless
 * constructor) every property behaves as a plain nullable auto-property. UniqueNumber exposes the
 * record ID through the same lazy path.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.SportsMedicine;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
		/// <summary>
		/// The same BLL instance is handed to the generic base and kept in bllObj here, so these
		/// properties and the base class read from one shared object.
		/// </summary>
		public class EncounterPatientHealthModelBase : EntityModelBase<SelveMex.Common.BLL.Encounter.EncounterPatientHealthBLL>
		{
			/// <summary>
			/// These backing fields hold the model's own copies; null in a field cannot tell "not
			/// loaded yet" from "loaded or set as null", which is why each one has a matching init
			/// flag below.
			/// </summary>
			private System.Nullable<System.DateTime> _createdatewithtime;
			private System.Nullable<System.Int32> _encounterpatienthealthid;
			private System.Nullable<System.Int32> _patientid;
			private System.Nullable<System.Int32> _encounterid;
			private System.Nullable<System.Int32> _healthresourceid;
			private System.Nullable<System.Int32> _whoprovided;
			private System.Nullable<System.Boolean> _restricted;
			private System.String _actionguid;
			private System.String _createuser;
			private System.Nullable<System.DateTime> _createdate;
			private System.String _updateuser;
			private System.Nullable<System.DateTime> _updatedate;
			private System.String _deleteuser;
			private System.Nullable<System.DateTime> _deletedate;

			/// <summary>
			/// Assigned only in the constructor and readonly afterwards, so cached values are never
			/// invalidated by a BLL swap; it stays null when the parameterless constructor is used,
			/// and then no getter touches the BLL.
			/// </summary>
			protected readonly SelveMex.Common.BLL.Encounter.EncounterPatientHealthBLL bllObj;

			/// <summary>
			/// With no BLL object all fourteen properties start as null and change only through
			/// their setters.
			/// </summary>
			protected EncounterPatientHealthModelBase() : base() {}
			protected EncounterPatientHealthModelBase(SelveMex.Common.BLL.Encounter.EncounterPatientHealthBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

			/// <summary>
			/// Trace of the getter below: with bllObj.CreateDateWithTime at 10:30, the first read
			/// sets initcreatedatewithtime, copies 10:30 into the field and returns it; if the BLL
			/// value later changes, reads still return 10:30, because the flag blocks a second
			/// copy.
			/// </summary>
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.DateTime,Label = "Create Date", Hint = "Create Date.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> CreateDateWithTime { get { if (bllObj != null && !initcreatedatewithtime) { initcreatedatewithtime = true; _createdatewithtime = bllObj.CreateDateWithTime; } return _createdatewithtime;} set { _createdatewithtime = value; initcreatedatewithtime = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Encounter Patient Health ID", Hint = "The unique number of the Encounter Patient Health record.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> EncounterPatientHealthId { get { if (bllObj != null && !initencounterpatienthealthid) { initencounterpatienthealthid = true; _encounterpatienthealthid = bllObj.EncounterPatientHealthId; } return _encounterpatienthealthid;} set { _encounterpatienthealthid = value; initencounterpatienthealthid = true; } }
			/// <summary>
			/// Example: with bllObj.PatientId equal to 42, reading gives 42; assigning 7 then makes
			/// every later read give 7, while bllObj.PatientId stays 42. Assigning null also raises
			/// the flag, so the null is kept and 42 does not come back.
			/// </summary>
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Patient ID", Hint = "The Patient that the Patient Health information is associated with.h.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.Int32> PatientId { get { if (bllObj != null && !initpatientid) { initpatientid = true; _patientid = bllObj.PatientId; } return _patientid;} set { _patientid = value; initpatientid = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Encounter ID", Hint = "The Encounter that the Patient Health information is associated with.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> EncounterId { get { if (bllObj != null && !initencounterid) { initencounterid = true; _encounterid = bllObj.EncounterId; } return _encounterid;} set { _encounterid = value; initencounterid = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Health Resource ID", Hint = "The Health Resource information provided to the patient.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.Int32> HealthResourceId { get { if (bllObj != null && !inithealthresourceid) { inithealthresourceid = true; _healthresourceid = bllObj.HealthResourceId; } return _healthresourceid;} set { _healthresourceid = value; inithealthresourceid = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Given By", Hint = "The Dravivel User who gave the Patient the Health Resource information.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.Int32> WhoProvided { get { if (bllObj != null && !initwhoprovided) { initwhoprovided = true; _whoprovided = bllObj.WhoProvided; } return _whoprovided;} set { _whoprovided = value; initwhoprovided = true; } }
			/// <summary>
			/// A nullable bool has three states here: true, false, or null when the BLL holds null
			/// or nothing has been loaded or set.
			/// </summary>
			[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Restricted", Hint = "Indicates if the Patient Health Resource information is restricted.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.Boolean> Restricted { get { if (bllObj != null && !initrestricted) { initrestricted = true; _restricted = bllObj.Restricted; } return _restricted;} set { _restricted = value; initrestricted = true; } }
			/// <summary>
			/// A string copied as it is: an empty string and null stay distinct, and neither is
			/// trimmed or length-checked by this getter or setter.
			/// </summary>
			[PropertyDescription(MaxLength = 128, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Action GUID", Hint = "Indicates if the Patient Health Resource material was ordered as a result of a Form Action.", Required = false, Scale = 0)]
			public virtual System.String ActionGuid { get { if (bllObj != null && !initactionguid) { initactionguid = true; _actionguid = bllObj.ActionGuid; } return _actionguid;} set { _actionguid = value; initactionguid = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Create User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String CreateUser { get { if (bllObj != null && !initcreateuser) { initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser;} set { _createuser = value; initcreateuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Create Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> CreateDate { get { if (bllObj != null && !initcreatedate) { initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate;} set { _createdate = value; initcreatedate = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Update User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String UpdateUser { get { if (bllObj != null && !initupdateuser) { initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser;} set { _updateuser = value; initupdateuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Update Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> UpdateDate { get { if (bllObj != null && !initupdatedate) { initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate;} set { _updatedate = value; initupdatedate = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Delete User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String DeleteUser { get { if (bllObj != null && !initdeleteuser) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser;} set { _deleteuser = value; initdeleteuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> DeleteDate { get { if (bllObj != null && !initdeletedate) { initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate;} set { _deletedate = value; initdeletedate = true; } }

			/// <summary>
			/// Each flag starts false and only ever becomes true, on the first read with a BLL
			/// present or on any assignment; nothing resets it, so each property reads from the BLL
			/// at most once per model.
			/// </summary>
			bool initcreatedatewithtime;
			bool initencounterpatienthealthid;
			bool initpatientid;
			bool initencounterid;
			bool inithealthresourceid;
			bool initwhoprovided;
			bool initrestricted;
			bool initactionguid;
			bool initcreateuser;
			bool initcreatedate;
			bool initupdateuser;
			bool initupdatedate;
			bool initdeleteuser;
			bool initdeletedate;

			/// <summary>
			/// Reads through the EncounterPatientHealthId property rather than its field, so
			/// calling it first can trigger the lazy copy, and an ID assigned on the model wins
			/// over the BLL's.
			/// </summary>
			public override System.Nullable<int> UniqueNumber { get { return this.EncounterPatientHealthId; } }
		}
}
