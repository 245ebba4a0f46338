/*
 * Wraps one immunization-exposure business object as a web model that copies each field from it on
 * first read and then keeps a local value. Each property has a backing field and an init flag; a
 * get loads from bllObj only while the flag is false and bllObj exists, and a set stores the value
 * and raises the flag, so local edits hide the business object's value from then on. Without a
 * business object, properties behave as plain nullable fields.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;


namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Represents a row from EvmeTra.dbo.ImmExposure
	/// An Imm Exposure is used to capture a patients exposure to a disease-causing virus. 
	/// </summary>
	public class ImmExposureModelBase : EntityModelBase<ImmExposureBLL>
	{
		#region instancevariables

		/// <summary>
		/// Each field is meaningful only after its init flag is set; until then it is null
		/// regardless of what bllObj holds.
		/// </summary>
		private int? _immexposureid; 
		private int? _patientid; 
		private ImmExposure? _exposuretype; 
		private DateTime? _exposuredate; 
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
		/// Leaves bllObj null, so getters never load anything and return whatever was last set, or
		/// null.
		/// </summary>
		protected ImmExposureModelBase() {}
		
		protected ImmExposureModelBase(ImmExposureBLL bllObj) : base (bllObj)
		{
			// Stored in a readonly typed field alongside the base call, giving the getters direct
			// access to the exposure-specific properties.
			this.bllObj = bllObj;
		}
	
		#endregion 

	
		#region properties
				
		protected readonly SelveMex.Common.BLL.Immunization.ImmExposureBLL bllObj;

		/// <summary>
		/// Raised by the first read (when bllObj exists) or by any set; once true, ImmExposureId is
		/// served only from its backing field.
		/// </summary>
		bool initimmexposureid;
		[PropertyDescription(MaxLength=9,LogicalFieldType=default(LogicalFieldType),
			Label="Imm Exposure ID",Hint="The unique number of the Imm Exposure record.",Required=false ,Scale=0)]
		public virtual int? ImmExposureId
		{ 
			get 
			{ 
				if (this.bllObj != null && !initimmexposureid) 
				{ 
					// Setting the flag before copying means a null from bllObj is cached too, and
					// bllObj is not asked again.
					initimmexposureid = true; 
					this._immexposureid = this.bllObj.ImmExposureId;
				} 
				return this._immexposureid;
			}
			set 
			{ 
				 // Writing replaces the loaded value for good: after setting ImmExposureId to 5,
				 // reads return 5 even if bllObj holds another id.
				 this._immexposureid = value; 
				 this.initimmexposureid = true; 
			}
		}
		 
		bool initpatientid;
		[PropertyDescription(MaxLength=9,LogicalFieldType=default(LogicalFieldType),
			Label="Patient",Hint="The Patient that the Exposure is related to.",Required=true ,Scale=0)]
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
		 
		/// <summary>
		/// Holds a nullable ImmExposure enum value copied from bllObj, or null until loaded or set.
		/// </summary>
		bool initexposuretype;
		[PropertyDescription(MaxLength=9,LogicalFieldType=default(LogicalFieldType),
			Label="Exposure Type",Hint="The type of Exposure (such as exposure to a disease-causing virus).",Required=true ,Scale=0)]
		public virtual ImmExposure? ExposureType
		{ 
			get 
			{ 
				if (this.bllObj != null && !initexposuretype) 
				{ 
					initexposuretype = true; 
					this._exposuretype = this.bllObj.ExposureType;
				} 
				return this._exposuretype;
			}
			set 
			{ 
				 this._exposuretype = value; 
				 this.initexposuretype = true; 
			}
		}
		 
		/// <summary>
		/// Metadata marks this required, but neither the getter nor the setter checks for null.
		/// </summary>
		bool initexposuredate;
		[PropertyDescription(MaxLength=-1,LogicalFieldType=LogicalFieldType.DateTime,
			Label="Exposure Date",Hint="The Date of the Exposure.",Required=true ,Scale=0)]
		public virtual DateTime? ExposureDate
		{ 
			get 
			{ 
				if (this.bllObj != null && !initexposuredate) 
				{ 
					initexposuredate = true; 
					this._exposuredate = this.bllObj.ExposureDate;
				} 
				return this._exposuredate;
			}
			set 
			{ 
				 this._exposuredate = value; 
				 this.initexposuredate = true; 
			}
		}
		 
		bool initnote;
		[PropertyDescription(MaxLength=-1,LogicalFieldType=default(LogicalFieldType),
			Label="Note",Hint="A general note related to the Exposure.",Required=false ,Scale=0)]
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
		/// The audit properties for create, update and delete use the same load-once,
		/// set-to-override scheme.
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
				// A model built with a business object but never read keeps its values unloaded,
				// so only properties actually read or set hold copies.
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
		/// Reads through ImmExposureId, so it can trigger that property's one-time load and
		/// reflects any value set on it.
		/// </summary>
		public override int? UniqueNumber => ImmExposureId;
		#endregion
	}
}
