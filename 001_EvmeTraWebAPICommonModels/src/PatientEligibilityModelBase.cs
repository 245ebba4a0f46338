/*
 * Wraps a patient eligibility business object in a serializable model whose thirteen properties
 * read from it lazily. Each property pairs a nullable backing field with a boolean flag. The first
 * get copies the value from bllObj and sets the flag, and any set stores the value and sets the
 * flag. After either one, that property serves its own copy and never reads bllObj again. No code
 * here writes back to bllObj, so edits stay on the model.
 */
using System;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared;
using MBLL=SelveMex.Common.BLL.Patient;

namespace EvmeTra.WebAPI.Common.Models{
	/// <summary>
	/// Derives from EntityModelBase closed over the eligibility BLL type, and hands the wrapped
	/// object to that base as well as keeping it in bllObj.
	/// </summary>
	[Serializable]
	public class PatientEligibilityModelBase:EntityModelBase<MBLL.PatientEligibilityBLL>{
		#region Initing
		/// <summary>
		/// Backing fields stay at their default of null until the matching property is first read
		/// with a wrapped object, or is assigned.
		/// </summary>
		private int? _eligibilityid;		
		private int? _patienteligibilityid;		
		private int? _patientid;		
		private int? _patientplanid;		
		private DateTime? _effectivedate;		
		private DateTime? _expirationdate;		
		private string _note;		
		private string _createuser;		
		private DateTime? _createdate;		
		private string _updateuser;		
		private DateTime? _updatedate;		
		private string _deleteuser;		
		private DateTime? _deletedate;		
		/// <summary>
		/// Null when the parameterless constructor is used; readonly, so the source of lazy values
		/// can't be swapped after construction.
		/// </summary>
		protected readonly MBLL.PatientEligibilityBLL bllObj;
		/// <summary>
		/// One flag per backing field. True means the field already holds the value to return,
		/// whether it was copied from bllObj or assigned.
		/// </summary>
		private bool initeligibilityid;		
		private bool initpatienteligibilityid;		
		private bool initpatientid;		
		private bool initpatientplanid;		
		private bool initeffectivedate;		
		private bool initexpirationdate;		
		private bool initnote;		
		private bool initcreateuser;		
		private bool initcreatedate;		
		private bool initupdateuser;		
		private bool initupdatedate;		
		private bool initdeleteuser;		
		private bool initdeletedate;		

		/// <summary>
		/// With no wrapped object every getter skips its copy branch, so all properties start null
		/// and act as plain fields.
		/// </summary>
		protected PatientEligibilityModelBase()
		{
		}
		/// <summary>
		/// Nothing is copied here; values are pulled one property at a time on first read.
		/// </summary>
		protected PatientEligibilityModelBase(MBLL.PatientEligibilityBLL bllObj): base(bllObj)
		{
			this.bllObj = bllObj; 
		}
		#endregion

		[PropertyDescription(Required = true, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Eligibility", Hint = "The Eligibility associated with the Patient. ")] 
		public virtual int? EligibilityId {
			get {
				// Example: bllObj.EligibilityId is 5, so the first get returns 5 and caches it. If
				// bllObj later changes to 7, this getter still returns 5, because the flag is
				// already true.
				if(bllObj!=null&&!initeligibilityid) {
				   // The flag is set before the copy, so a copy that throws is not retried, and
				   // later reads return the field as it stands.
				   initeligibilityid = true;
					_eligibilityid = bllObj.EligibilityId;
				}
				return _eligibilityid;
			}
			// Assigning null also sets the flag, so a null written here hides a non-null value on
			// bllObj rather than falling back to it.
			set {
				_eligibilityid = value;
				initeligibilityid = true;
			}
		}
		
		/// <summary>
		/// The only property marked Required = false among the keys here, and the one UniqueNumber
		/// reads.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Patient Eligibility ID", Hint = "The unique number of the Patient Eligibility Table.")] 
		public virtual int? PatientEligibilityId {
			get {
				if(bllObj!=null&&!initpatienteligibilityid) {
				   initpatienteligibilityid = true;
					_patienteligibilityid = bllObj.PatientEligibilityId;
				}
				return _patienteligibilityid;
			}
			set {
				_patienteligibilityid = value;
				initpatienteligibilityid = true;
			}
		}
		
		[PropertyDescription(Required = true, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Patient ID", Hint = "The Patient associated with the Eligibility.")] 
		public virtual int? PatientId {
			get {
				if(bllObj!=null&&!initpatientid) {
				   initpatientid = true;
					_patientid = bllObj.PatientId;
				}
				return _patientid;
			}
			set {
				_patientid = value;
				initpatientid = true;
			}
		}
		
		/// <summary>
		/// Same lazy copy-or-assign pattern as EligibilityId; the attribute marks this key
		/// optional.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Patient Plan", Hint = "The Patient Plan that the Eligibility is associated with.")] 
		public virtual int? PatientPlanId {
			get {
				if(bllObj!=null&&!initpatientplanid) {
				   initpatientplanid = true;
					_patientplanid = bllObj.PatientPlanId;
				}
				return _patientplanid;
			}
			set {
				_patientplanid = value;
				initpatientplanid = true;
			}
		}
		
		/// <summary>
		/// The dates are copied independently, so reading EffectiveDate alone does not load
		/// ExpirationDate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Effective Date", Hint = "The Effective Date of the Patient Eligibility.")] 
		public virtual DateTime? EffectiveDate {
			get {
				if(bllObj!=null&&!initeffectivedate) {
				   initeffectivedate = true;
					_effectivedate = bllObj.EffectiveDate;
				}
				return _effectivedate;
			}
			set {
				_effectivedate = value;
				initeffectivedate = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = -1,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Expiration Date", Hint = "The Expiration Date of the Patient Eligibility.")] 
		public virtual DateTime? ExpirationDate {
			get {
				if(bllObj!=null&&!initexpirationdate) {
				   initexpirationdate = true;
					_expirationdate = bllObj.ExpirationDate;
				}
				return _expirationdate;
			}
			set {
				_expirationdate = value;
				initexpirationdate = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = -1,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Note", Hint = "A general note related to the Patient Eligibility.")] 
		public virtual string Note {
			get {
				if(bllObj!=null&&!initnote) {
				   initnote = true;
					_note = bllObj.Note;
				}
				return _note;
			}
			set {
				_note = value;
				initnote = true;
			}
		}
		
		/// <summary>
		/// The audit properties follow the same pattern, so a caller can overwrite them on the
		/// model without touching bllObj.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Create User", Hint = "")] 
		public virtual string CreateUser {
			get {
				if(bllObj!=null&&!initcreateuser) {
				   initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set {
				_createuser = value;
				initcreateuser = true;
			}
		}
		
		[PropertyDescription(Required = false,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Create Date", Hint = "")] 
		public virtual DateTime? CreateDate {
			get {
				if(bllObj!=null&&!initcreatedate) {
				   initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set {
				_createdate = value;
				initcreatedate = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 60,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Update User", Hint = "")] 
		public virtual string UpdateUser {
			get {
				if(bllObj!=null&&!initupdateuser) {
				   initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set {
				_updateuser = value;
				initupdateuser = true;
			}
		}
		
		[PropertyDescription(Required = false,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Update Date", Hint = "")] 
		public virtual DateTime? UpdateDate {
			get {
				if(bllObj!=null&&!initupdatedate) {
				   initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set {
				_updatedate = value;
				initupdatedate = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 60,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Delete User", Hint = "")] 
		public virtual string DeleteUser {
			get {
				if(bllObj!=null&&!initdeleteuser) {
				   initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set {
				_deleteuser = value;
				initdeleteuser = true;
			}
		}
		
		[PropertyDescription(Required = false,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Delete Date", Hint = "")] 
		public virtual DateTime? DeleteDate {
			get {
				if(bllObj!=null&&!initdeletedate) {
				   initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set {
				_deletedate = value;
				initdeletedate = true;
			}
		}
		
		/// <summary>
		/// Goes through the PatientEligibilityId getter, so reading UniqueNumber can trigger that
		/// property's first copy from bllObj.
		/// </summary>
		public override int? UniqueNumber => PatientEligibilityId;
	}
}
