/*
 * Wraps an AppointmentTypeBLL as a model whose properties each read their value from the wrapped
 * object lazily on first access, cache it, and from then on serve only the cached copy. Each
 * property pairs a backing field with an init flag; either the first getter call or any setter
 * call sets the flag, so a value assigned through the setter is never overwritten by the BLL
 * value. When the model is built with the parameterless constructor, bllObj stays null, nothing is
 * ever loaded, and every property returns only what was assigned to it (or null). The
 * PropertyDescription attributes carry label, hint, length and required metadata for each field,
 * and UniqueNumber exposes AppointmentTypeId as the entity key.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Appointment;

namespace EvmeTra.WebAPI.Common.Models
{
public class AppointmentTypeModelBase : EntityModelBase<AppointmentTypeBLL>
	{
		#region Field Variables

		 /// <summary>
		 /// Cached copies of the BLL values; each is valid only once its matching init flag below
		 /// is true, and before that it holds null.
		 /// </summary>
		 private int? _defaultlength;
		 private int? _defaultmax;
		 private int? _defaultwebmax;
		 private int? _appointmenttypeid;
		 private string _name;
		 private string _displaycode;
		 private string _description;
		 private int? _color;
		 private int? _placeofserviceid;
		 private bool? _active;
		 private int? _defaultappttagid;
		 private CCMHAppointmentCategory? _ccmhappointmentcategory;
		 private string _createuser;
		 private DateTime? _createdate;
		 private string _updateuser;
		 private DateTime? _updatedate;
		 private string _deleteuser;
		 private DateTime? _deletedate;

		/// <summary>
		/// The wrapped business object that values are read from; readonly, so a model created
		/// without one can never start loading later.
		/// </summary>
		protected readonly AppointmentTypeBLL bllObj;

		/// <summary>
		/// One flag per property: false means the cache has not been filled yet, true means the
		/// backing field holds the value to return, whether it was loaded or assigned.
		/// </summary>
		private bool initdefaultlength;
		private bool initdefaultmax;
		private bool initdefaultwebmax;
		private bool initappointmenttypeid;
		private bool initname;
		private bool initdisplaycode;
		private bool initdescription;
		private bool initcolor;
		private bool initplaceofserviceid;
		private bool initactive;
		private bool initdefaultappttagid;
		private bool initccmhappointmentcategory;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves bllObj null and does not pass anything to the base constructor, so the getters
		/// below skip loading and act as plain stored properties.
		/// </summary>
		protected AppointmentTypeModelBase () {}
		/// <summary>
		/// Keeps its own reference in addition to passing the object to the base class, because the
		/// getters in this class read from this field.
		/// </summary>
		protected AppointmentTypeModelBase(AppointmentTypeBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#endregion

		#region Public BLL Properties
		/// <summary>
		/// Every property below follows this same lazy pattern; for example, with
		/// bllObj.DefaultLength at 30, the first get caches and returns 30, and after a set to 45
		/// every later get returns 45 no matter what the BLL holds.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Length", Hint="The default length of an Appointment based on Appointment Type.", Required=true, Scale=0)]public virtual int? DefaultLength 
			{
			get 
				{
				// The flag is checked before the BLL is touched, so the BLL property is read at
				// most once per model instance and later changes on the BLL side are not seen.
				if (bllObj != null && ! initdefaultlength) 
					{ 
					// The flag is set before the BLL read, so if that read throws, later gets
					// return the cached default of null rather than trying again.
					initdefaultlength = true;
					_defaultlength = bllObj.DefaultLength;
					}
				return _defaultlength;
				}
			set
				{
				// The assigned value stays in this model; nothing here writes it back to bllObj.
				// Because the flag is also set, assigning null before any get keeps the BLL value
				// from ever being loaded.
				_defaultlength = value;
				initdefaultlength = true;
				}
			}	 
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Default Max", Hint="The default maximum number of appiontments of this type a provider can have in one day.", Required=false, Scale=0)]public virtual int? DefaultMax 
			{
			get 
				{
				if (bllObj != null && ! initdefaultmax) 
					{ 
					initdefaultmax = true;
					_defaultmax = bllObj.DefaultMax;
					}
				return _defaultmax;
				}
			set
				{
				_defaultmax = value;
				initdefaultmax = true;
				}
			}	 
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Default Web Max", Hint="The default maximum number of web appiontments of this type a provider can have in one day.", Required=false, Scale=0)]public virtual int? DefaultWebMax 
			{
			get 
				{
				if (bllObj != null && ! initdefaultwebmax) 
					{ 
					initdefaultwebmax = true;
					_defaultwebmax = bllObj.DefaultWebMax;
					}
				return _defaultwebmax;
				}
			set
				{
				_defaultwebmax = value;
				initdefaultwebmax = true;
				}
			}	 
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Appointment Type ID", Hint="The uniquenumber of the Appointment Type.", Required=false, Scale=0)]public virtual int? AppointmentTypeId 
			{
			get 
				{
				if (bllObj != null && ! initappointmenttypeid) 
					{ 
					initappointmenttypeid = true;
					_appointmenttypeid = bllObj.AppointmentTypeId;
					}
				return _appointmenttypeid;
				}
			set
				{
				_appointmenttypeid = value;
				initappointmenttypeid = true;
				}
			}	 
		/// <summary>
		/// Required and limited to 30 characters by its metadata; the getter itself does no length
		/// or null checking, so this limit is enforced only by whatever code reads the attribute.
		/// </summary>
		[PropertyDescription(MaxLength=30, LogicalFieldType=default(LogicalFieldType), Label="Name", Hint="The name of the Appointment Type.", Required=true, Scale=0)]public virtual string Name 
			{
			get 
				{
				if (bllObj != null && ! initname) 
					{ 
					initname = true;
					_name = bllObj.Name;
					}
				return _name;
				}
			set
				{
				_name = value;
				initname = true;
				}
			}	 
		/// <summary>
		/// The metadata allows at most one character for this code.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=default(LogicalFieldType), Label="Display Code", Hint="The Display Code on the Scheduling Workplace Calendar based on Appointment Type.", Required=true, Scale=0)]public virtual string DisplayCode 
			{
			get 
				{
				if (bllObj != null && ! initdisplaycode) 
					{ 
					initdisplaycode = true;
					_displaycode = bllObj.DisplayCode;
					}
				return _displaycode;
				}
			set
				{
				_displaycode = value;
				initdisplaycode = true;
				}
			}	 
		[PropertyDescription(MaxLength=500, LogicalFieldType=default(LogicalFieldType), Label="Description", Hint="Additional notes about the Appointment Type.", Required=false, Scale=0)]public virtual string Description 
			{
			get 
				{
				if (bllObj != null && ! initdescription) 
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
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Color", Hint="The default display color on the Scheduling Workplace for an appointment with this Appointment Type.", Required=false, Scale=0)]public virtual int? Color 
			{
			get 
				{
				if (bllObj != null && ! initcolor) 
					{ 
					initcolor = true;
					_color = bllObj.Color;
					}
				return _color;
				}
			set
				{
				_color = value;
				initcolor = true;
				}
			}	 
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Place of Service", Hint="Default Place of Service for Claims Submission for appointments with this Appointment Type.", Required=false, Scale=0)]public virtual int? PlaceOfServiceId 
			{
			get 
				{
				if (bllObj != null && ! initplaceofserviceid) 
					{ 
					initplaceofserviceid = true;
					_placeofserviceid = bllObj.PlaceOfServiceId;
					}
				return _placeofserviceid;
				}
			set
				{
				_placeofserviceid = value;
				initplaceofserviceid = true;
				}
			}	 
		/// <summary>
		/// Declared as nullable bool even though the metadata marks it required, so an unloaded or
		/// unassigned model reports null rather than false.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=default(LogicalFieldType), Label="Active", Hint="Indicates if the Appointment Type is currently Active.", Required=true, Scale=0)]public virtual bool? Active 
			{
			get 
				{
				if (bllObj != null && ! initactive) 
					{ 
					initactive = true;
					_active = bllObj.Active;
					}
				return _active;
				}
			set
				{
				_active = value;
				initactive = true;
				}
			}	 
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Default Appointment Tag", Hint="If populated when Appointment created,  applies the Appointment Tag.", Required=false, Scale=0)]public virtual int? DefaultApptTagId 
			{
			get 
				{
				if (bllObj != null && ! initdefaultappttagid) 
					{ 
					initdefaultappttagid = true;
					_defaultappttagid = bllObj.DefaultApptTagId;
					}
				return _defaultappttagid;
				}
			set
				{
				_defaultappttagid = value;
				initdefaultappttagid = true;
				}
			}	 
		/// <summary>
		/// Nullable enum, cached the same way as the other fields; null means either no category on
		/// the BLL or no value loaded yet.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="  CCMH Appointment Category", Hint=" CCMH Appointment Category", Required=false, Scale=0)]public virtual CCMHAppointmentCategory? CcmhAppointmentCategory 
			{
			get 
				{
				if (bllObj != null && ! initccmhappointmentcategory) 
					{ 
					initccmhappointmentcategory = true;
					_ccmhappointmentcategory = bllObj.CcmhAppointmentCategory;
					}
				return _ccmhappointmentcategory;
				}
			set
				{
				_ccmhappointmentcategory = value;
				initccmhappointmentcategory = true;
				}
			}	 
		
		/// <summary>
		/// The audit fields (create, update, delete user and date) use the same lazy pattern and
		/// can be overwritten through their setters like any other field.
		/// </summary>
		[PropertyDescription(MaxLength=60, LogicalFieldType=default(LogicalFieldType), Label="Create User", Hint="", Required=false, Scale=0)]public virtual string CreateUser 
			{
			get 
				{
				if (bllObj != null && ! initcreateuser) 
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
		/// <summary>
		/// Date fields carry a MaxLength of 0 in their metadata, unlike the 60 used for the
		/// user-name fields.
		/// </summary>
		[PropertyDescription(MaxLength=0, LogicalFieldType=default(LogicalFieldType), Label="Create Date", Hint="", Required=false, Scale=0)]public virtual DateTime? CreateDate 
			{
			get 
				{
				if (bllObj != null && ! initcreatedate) 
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
		[PropertyDescription(MaxLength=60, LogicalFieldType=default(LogicalFieldType), Label="Update User", Hint="", Required=false, Scale=0)]public virtual string UpdateUser 
			{
			get 
				{
				if (bllObj != null && ! initupdateuser) 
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
		[PropertyDescription(MaxLength=0, LogicalFieldType=default(LogicalFieldType), Label="Update Date", Hint="", Required=false, Scale=0)]public virtual DateTime? UpdateDate 
			{
			get 
				{
				if (bllObj != null && ! initupdatedate) 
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
		[PropertyDescription(MaxLength=60, LogicalFieldType=default(LogicalFieldType), Label="Delete User", Hint="", Required=false, Scale=0)]public virtual string DeleteUser 
			{
			get 
				{
				if (bllObj != null && ! initdeleteuser) 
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
		[PropertyDescription(MaxLength=0, LogicalFieldType=default(LogicalFieldType), Label="Delete Date", Hint="", Required=false, Scale=0)]public virtual DateTime? DeleteDate 
			{
			get 
				{
				if (bllObj != null && ! initdeletedate) 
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
		#endregion


		#region Abstract Property Implementations

		/// <summary>
		/// Reads through the AppointmentTypeId getter instead of the backing field, so asking for
		/// the key also triggers the lazy load of that one property when it has not been loaded
		/// yet.
		/// </summary>
		public override int? UniqueNumber
		{ 
			get 
				{ 
				return AppointmentTypeId;
				}
		}

		#endregion

	}
}
