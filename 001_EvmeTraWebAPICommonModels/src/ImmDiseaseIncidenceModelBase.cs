/*
 * Exposes an immunization disease incidence record as an API model: a patient identifier, a target
 * disease from the ImmDisease enumeration, an incidence date and a free-text note, plus create,
 * update and delete audit stamps. The properties are filled lazily, the first read of each copying
 * the matching value from the wrapped business object into a backing field and setting a flag,
 * after which only the field is returned. A setter writes the field and sets the same flag, so an
 * assigned value, null included, overrides the wrapped object. With no wrapped object every
 * property returns what was assigned, or null.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
	public class ImmDiseaseIncidenceModelBase : EntityModelBase<ImmDiseaseIncidenceBLL>
	{
		private int? _immdiseaseincidenceid;
		private int? _patientid;
		/// <summary>
		/// A nullable enum, so an unset target disease is null rather than the enumeration's
		/// default member.
		/// </summary>
		private ImmDisease? _targetdisease;
		private System.DateTime? _incidencedate;
		private string _note;
		private string _createuser;
		private System.DateTime? _createdate;
		private string _updateuser;
		private System.DateTime? _updatedate;
		private string _deleteuser;
		private System.DateTime? _deletedate;

		/// <summary>
		/// Kept only when the second constructor runs and null otherwise; each getter guards on
		/// that before reading it.
		/// </summary>
		protected readonly ImmDiseaseIncidenceBLL bllObj;

		protected ImmDiseaseIncidenceModelBase() { }
		protected ImmDiseaseIncidenceModelBase(ImmDiseaseIncidenceBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

		/// <summary>
		/// Each flag is true once its field is final for reads; nothing clears them, so later edits
		/// to the wrapped object do not show through properties already read or assigned.
		/// </summary>
		private bool initimmdiseaseincidenceid;
		private bool initpatientid;
		private bool inittargetdisease;
		private bool initincidencedate;
		private bool initnote;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		[PropertyDescription(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Imm Disease Incidence ID", Hint="The unique number of the Imm Disease Incidence record.", Required=false, Scale=0)]
		public virtual int? ImmDiseaseIncidenceId
		{
			get { if ((bllObj != null) && (!this.initimmdiseaseincidenceid)) { this.initimmdiseaseincidenceid = true; _immdiseaseincidenceid = bllObj.ImmDiseaseIncidenceId; } return _immdiseaseincidenceid; }
			set { _immdiseaseincidenceid = value; initimmdiseaseincidenceid = true; }
		}

		[PropertyDescription(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Patient ID", Hint="The Patient  that the Immunization Disease Incidence record is related to.", Required=true, Scale=0)]
		public virtual int? PatientId
		{
			get { if ((bllObj != null) && (!this.initpatientid)) { this.initpatientid = true; _patientid = bllObj.PatientId; } return _patientid; }
			set { _patientid = value; initpatientid = true; }
		}

		[PropertyDescription(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Target Disease", Hint="The Target Disease that the Immunization Disease Incidence record is related to.", Required=true, Scale=0)]
		public virtual ImmDisease? TargetDisease
		{
			// Example: over a record whose TargetDisease is set, the first read copies that enum
			// value; assigning TargetDisease = null afterwards makes the getter return null even
			// though the wrapped record still holds its value.
			get { if ((bllObj != null) && (!this.inittargetdisease)) { this.inittargetdisease = true; _targetdisease = bllObj.TargetDisease; } return _targetdisease; }
			set { _targetdisease = value; inittargetdisease = true; }
		}

		[PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Incidence Date", Hint = "The date associated with the Disease Incidence.", Required = true, Scale = 0)]
		public virtual System.DateTime? IncidenceDate
		{
			get { if ((bllObj != null) && (!this.initincidencedate)) { this.initincidencedate = true; _incidencedate = bllObj.IncidenceDate; } return _incidencedate; }
			set { _incidencedate = value; initincidencedate = true; }
		}

		[PropertyDescription(MaxLength=-1, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Note", Hint="A general note related to an Immunization Disease Incidence.", Required=false, Scale=0)]
		public virtual string Note
		{
			// The getter does no conversion, so a null note comes back as null, not as an empty
			// string.
			get { if ((bllObj != null) && (!this.initnote)) { this.initnote = true; _note = bllObj.Note; } return _note; }
			set { _note = value; initnote = true; }
		}

		[PropertyDescription(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Create User", Hint="", Required=false, Scale=0)]
		public virtual string CreateUser
		{
			get { if ((bllObj != null) && (!this.initcreateuser)) { this.initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser; }
			set { _createuser = value; initcreateuser = true; }
		}

		[PropertyDescription(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Create Date", Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? CreateDate
		{
			get { if ((bllObj != null) && (!this.initcreatedate)) { this.initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate; }
			set { _createdate = value; initcreatedate = true; }
		}

		[PropertyDescription(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Update User", Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser
		{
			get { if ((bllObj != null) && (!this.initupdateuser)) { this.initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser; }
			set { _updateuser = value; initupdateuser = true; }
		}

		[PropertyDescription(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Update Date", Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? UpdateDate
		{
			get { if ((bllObj != null) && (!this.initupdatedate)) { this.initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate; }
			set { _updatedate = value; initupdatedate = true; }
		}

		[PropertyDescription(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Delete User", Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser
		{
			get { if ((bllObj != null) && (!this.initdeleteuser)) { this.initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser; }
			set { _deleteuser = value; initdeleteuser = true; }
		}

		[PropertyDescription(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Delete Date", Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? DeleteDate
		{
			get { if ((bllObj != null) && (!this.initdeletedate)) { this.initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate; }
			set { _deletedate = value; initdeletedate = true; }
		}

		/// <summary>
		/// Uses the ImmDiseaseIncidenceId getter, so it triggers the same lazy copy, and it is null
		/// when there is no wrapped object and no id has been assigned.
		/// </summary>
		public override int? UniqueNumber => ImmDiseaseIncidenceId;
	}
}
