/*
 * Wraps one immunization-exemption business object as a web model whose properties read from it
 * only on first access and can then be overridden locally. Each property pairs a private backing
 * field with an init flag: the first get copies the value from bllObj, and any set stores the
 * value and marks it loaded, so bllObj is never read again for that property. When built without a
 * business object, the properties act as plain fields that start out null.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;


namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Represents a row from EvmeTra.dbo.ImmExemption
	/// An Imm Exemption is used to validate whether an Immunization is due for a Patient based on the patients age and any required exemptions. 
	/// </summary>
	public class ImmExemptionModelBase : EntityModelBase<ImmExemptionBLL>
	{
		#region instancevariables

		/// <summary>
		/// Backing fields hold a value only once the matching init flag is true; before that they
		/// are null whatever bllObj contains.
		/// </summary>
		private bool? _global; 
		private ImmDisease? _targetdisease; 
		private int? _immexemptionreasonid; 
		private int? _immexemptionid; 
		private int? _patientid; 
		private DateTime? _startdate; 
		private DateTime? _stopdate; 
		private string _note; 
		private string _createuser; 
		private DateTime? _createdate; 
		private string _updateuser; 
		private DateTime? _updatedate; 
		private string _deleteuser; 
		private DateTime? _deletedate; 
		#endregion
	
		#region poco contructors

		/// <summary>
		/// With no business object, bllObj stays null, so every getter skips loading and returns
		/// its backing field, null until a setter runs.
		/// </summary>
		protected ImmExemptionModelBase() {}
		
		protected ImmExemptionModelBase(ImmExemptionBLL bllObj) : base (bllObj)
		{
			// The base class receives the same object, but this typed copy is what the getters
			// read, and readonly means it can only be set here.
			this.bllObj = bllObj;
		}
	
		#endregion 

	
		#region properties
				
		/// <summary>
		/// Typed reference that the lazy getters copy values from; it is null when the
		/// parameterless constructor was used.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Immunization.ImmExemptionBLL bllObj;

		/// <summary>
		/// Marks whether Global has been filled, from bllObj or a setter, so later reads return the
		/// cached field instead of asking bllObj again.
		/// </summary>
		bool initglobal;
		[PropertyDescription(MaxLength=1,LogicalFieldType=default(LogicalFieldType),
			Label="Global",Hint="Indicates if the Immunization Exemption was Global or specific to a Disease.",Required=true ,Scale=0)]
		public virtual bool? Global
		{ 
			get 
			{ 
				// The copy happens at most once per property, so a change made to bllObj after the
				// first read is not seen through this model.
				if (this.bllObj != null && !initglobal) 
				{ 
					// The flag is raised before the copy, and a null value from bllObj still
					// counts as loaded, so a null is cached like any other value.
					initglobal = true; 
					this._global = this.bllObj.Global;
				} 
				return this._global;
			}
			set 
			{ 
				 // Setting overrides bllObj permanently: if bllObj.Note is "a" and Note is then
				 // set to null, later reads return null, not "a".
				 this._global = value; 
				 this.initglobal = true; 
			}
		}
		 
		/// <summary>
		/// The metadata marks this as not required while Global is required; nothing in this class
		/// checks one against the other.
		/// </summary>
		bool inittargetdisease;
		[PropertyDescription(MaxLength=9,LogicalFieldType=default(LogicalFieldType),
			Label="Target Disease",Hint="The Immunization Exemption is not a Global Exemption a Target Disease must be specified.",Required=false ,Scale=0)]
		public virtual ImmDisease? TargetDisease
		{ 
			get 
			{ 
				if (this.bllObj != null && !inittargetdisease) 
				{ 
					inittargetdisease = true; 
					this._targetdisease = this.bllObj.TargetDisease;
				} 
				return this._targetdisease;
			}
			set 
			{ 
				 this._targetdisease = value; 
				 this.inittargetdisease = true; 
			}
		}
		 
		bool initimmexemptionreasonid;
		[PropertyDescription(MaxLength=9,LogicalFieldType=default(LogicalFieldType),
			Label="Exemption Reason",Hint="The Reason that the Immunization Exemption was applied for a Patient.",Required=true ,Scale=0)]
		public virtual int? ImmExemptionReasonId
		{ 
			get 
			{ 
				if (this.bllObj != null && !initimmexemptionreasonid) 
				{ 
					initimmexemptionreasonid = true; 
					this._immexemptionreasonid = this.bllObj.ImmExemptionReasonId;
				} 
				return this._immexemptionreasonid;
			}
			set 
			{ 
				 this._immexemptionreasonid = value; 
				 this.initimmexemptionreasonid = true; 
			}
		}
		 
		bool initimmexemptionid;
		/// <summary>
		/// This key is marked not required, since a new record may not have one yet; UniqueNumber
		/// returns it.
		/// </summary>
		[PropertyDescription(MaxLength=9,LogicalFieldType=default(LogicalFieldType),
			Label="Imm Exemption ID",Hint="The unique number of the Imm Exemption record.",Required=false ,Scale=0)]
		public virtual int? ImmExemptionId
		{ 
			get 
			{ 
				if (this.bllObj != null && !initimmexemptionid) 
				{ 
					initimmexemptionid = true; 
					this._immexemptionid = this.bllObj.ImmExemptionId;
				} 
				return this._immexemptionid;
			}
			set 
			{ 
				 this._immexemptionid = value; 
				 this.initimmexemptionid = true; 
			}
		}
		 
		bool initpatientid;
		[PropertyDescription(MaxLength=9,LogicalFieldType=default(LogicalFieldType),
			Label="Patient",Hint="The Patient that the Immunization Exemption was applied to.",Required=true ,Scale=0)]
		public virtual int? PatientId
		{ 
			get 
			{ 
				if (this.bllObj != null && !initpatientid) 
				{ 
					initpatientid = true; 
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
		 
		bool initstartdate;
		/// <summary>
		/// The attribute only carries descriptive metadata such as label, hint, length and required
		/// flag; the getter and setter logic does not consult it.
		/// </summary>
		[PropertyDescription(MaxLength=-1,LogicalFieldType=LogicalFieldType.DateTime,
			Label="Start Date",Hint="The Start Date associated with an Immunization Exemption.  ",Required=false ,Scale=0)]
		public virtual DateTime? StartDate
		{ 
			get 
			{ 
				if (this.bllObj != null && !initstartdate) 
				{ 
					initstartdate = true; 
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
		 
		bool initstopdate;
		[PropertyDescription(MaxLength=-1,LogicalFieldType=LogicalFieldType.DateTime,
			Label="Stop Date",Hint="The Stop Date associated with an Immunization Exemption.  ",Required=false ,Scale=0)]
		public virtual DateTime? StopDate
		{ 
			get 
			{ 
				if (this.bllObj != null && !initstopdate) 
				{ 
					initstopdate = true; 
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
		 
		bool initnote;
		[PropertyDescription(MaxLength=-1,LogicalFieldType=default(LogicalFieldType),
			Label="Note",Hint="A general note related to an Immunization Exemption.",Required=false ,Scale=0)]
		public virtual string Note
		{ 
			get 
			{ 
				if (this.bllObj != null && !initnote) 
				{ 
					initnote = true; 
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
		/// The audit fields (create, update, delete user and date) follow the same load-once and
		/// override pattern and can be set like any other property.
		/// </summary>
		bool initcreateuser;
		[PropertyDescription(MaxLength=60,LogicalFieldType=default(LogicalFieldType),
			Label="Create User",Hint="",Required=false ,Scale=0)]
		public virtual string CreateUser
		{ 
			get 
			{ 
				if (this.bllObj != null && !initcreateuser) 
				{ 
					initcreateuser = true; 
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
		 
		bool initcreatedate;
		[PropertyDescription(MaxLength=0,LogicalFieldType=default(LogicalFieldType),
			Label="Create Date",Hint="",Required=false ,Scale=0)]
		public virtual DateTime? CreateDate
		{ 
			get 
			{ 
				if (this.bllObj != null && !initcreatedate) 
				{ 
					initcreatedate = true; 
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
		 
		bool initupdateuser;
		[PropertyDescription(MaxLength=60,LogicalFieldType=default(LogicalFieldType),
			Label="Update User",Hint="",Required=false ,Scale=0)]
		public virtual string UpdateUser
		{ 
			get 
			{ 
				if (this.bllObj != null && !initupdateuser) 
				{ 
					initupdateuser = true; 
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
		 
		bool initupdatedate;
		[PropertyDescription(MaxLength=0,LogicalFieldType=default(LogicalFieldType),
			Label="Update Date",Hint="",Required=false ,Scale=0)]
		public virtual DateTime? UpdateDate
		{ 
			get 
			{ 
				if (this.bllObj != null && !initupdatedate) 
				{ 
					initupdatedate = true; 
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
		 
		bool initdeleteuser;
		[PropertyDescription(MaxLength=60,LogicalFieldType=default(LogicalFieldType),
			Label="Delete User",Hint="",Required=false ,Scale=0)]
		public virtual string DeleteUser
		{ 
			get 
			{ 
				if (this.bllObj != null && !initdeleteuser) 
				{ 
					initdeleteuser = true; 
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
		 
		bool initdeletedate;
		[PropertyDescription(MaxLength=0,LogicalFieldType=default(LogicalFieldType),
			Label="Delete Date",Hint="",Required=false ,Scale=0)]
		public virtual DateTime? DeleteDate
		{ 
			get 
			{ 
				if (this.bllObj != null && !initdeletedate) 
				{ 
					initdeletedate = true; 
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
		/// <summary>
		/// Goes through the ImmExemptionId getter, so reading it may trigger that property's first
		/// load from bllObj.
		/// </summary>
		public override int? UniqueNumber => ImmExemptionId;
		#endregion
	}
}
