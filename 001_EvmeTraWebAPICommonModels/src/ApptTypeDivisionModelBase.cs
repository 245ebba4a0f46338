/*
 * Wraps an ApptTypeDivisionBLL, which links an appointment type and a division to a chart template
 * with a portal-visibility setting, as a model that copies each value from the business object the
 * first time it is read. Each property has a backing field and an init flag; the first get or any
 * set marks it loaded, after which only the cached value is returned and the BLL is not read
 * again. Without a business object (parameterless constructor) the properties simply hold whatever
 * was assigned. UniqueNumber returns the link record's own id.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Appointment;

namespace EvmeTra.WebAPI.Common.Models
{
public class ApptTypeDivisionModelBase : EntityModelBase<ApptTypeDivisionBLL>
	{
		#region Field Variables

		 /// <summary>
		 /// Cached values, meaningful only once the matching init flag is true; before that they
		 /// hold null.
		 /// </summary>
		 private int? _appttypedivisionid;
		 private int? _appointmenttypeid;
		 private int? _divisionid;
		 private int? _charttemplateid;
		 private bool? _hidefromportal;
		 private string _createuser;
		 private DateTime? _createdate;
		 private string _updateuser;
		 private DateTime? _updatedate;
		 private string _deleteuser;
		 private DateTime? _deletedate;

		/// <summary>
		/// Source of the lazily loaded values; readonly, and left null by the parameterless
		/// constructor.
		/// </summary>
		protected readonly ApptTypeDivisionBLL bllObj;

		/// <summary>
		/// Per-property loaded markers, set either by the first read from the BLL or by an
		/// assignment.
		/// </summary>
		private bool initappttypedivisionid;
		private bool initappointmenttypeid;
		private bool initdivisionid;
		private bool initcharttemplateid;
		private bool inithidefromportal;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		#endregion

		#region Constructors

		/// <summary>
		/// Skips the base constructor argument and leaves bllObj null, so no getter will ever load
		/// from a business object.
		/// </summary>
		protected ApptTypeDivisionModelBase () {}
		protected ApptTypeDivisionModelBase(ApptTypeDivisionBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#endregion

		#region Public BLL Properties
		/// <summary>
		/// Same lazy pattern as the rest: for example, if the BLL holds 12 here, the first get
		/// caches 12, and a later set to 15 makes every get return 15 while the BLL remains
		/// untouched.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Appointment Type Division_ID", Hint="The unique number of the Appointment Type Division record.", Required=false, Scale=0)]public virtual int? ApptTypeDivisionId 
			{
			get 
				{
				// Setting the flag before the read means a throwing BLL getter is not retried;
				// later gets return null.
				if (bllObj != null && ! initappttypedivisionid) 
					{ 
					initappttypedivisionid = true;
					_appttypedivisionid = bllObj.ApptTypeDivisionId;
					}
				return _appttypedivisionid;
				}
			set
				{
				_appttypedivisionid = value;
				initappttypedivisionid = true;
				}
			}	 
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Appointment Type ID", Hint="The unique number of the Appointment Type.", Required=true, Scale=0)]public virtual int? AppointmentTypeId 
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
		/// DivisionId, AppointmentTypeId and ChartTemplateId are marked required in metadata, but
		/// the getters accept and return null without any check.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Division", Hint="The Division that Chart Template is the  default for the given Appointment Type.", Required=true, Scale=0)]public virtual int? DivisionId 
			{
			get 
				{
				if (bllObj != null && ! initdivisionid) 
					{ 
					initdivisionid = true;
					_divisionid = bllObj.DivisionId;
					}
				return _divisionid;
				}
			set
				{
				_divisionid = value;
				initdivisionid = true;
				}
			}	 
		[PropertyDescription(MaxLength=9, LogicalFieldType=default(LogicalFieldType), Label="Chart_Template_ID", Hint="The default Chart Template for the Appointment Type and selected Division.", Required=true, Scale=0)]public virtual int? ChartTemplateId 
			{
			get 
				{
				if (bllObj != null && ! initcharttemplateid) 
					{ 
					initcharttemplateid = true;
					_charttemplateid = bllObj.ChartTemplateId;
					}
				return _charttemplateid;
				}
			set
				{
				_charttemplateid = value;
				initcharttemplateid = true;
				}
			}	 
		/// <summary>
		/// Nullable, so null stands for no value loaded or assigned, which is separate from an
		/// explicit false.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=default(LogicalFieldType), Label="Hide From Portal", Hint="When checked, Appointments of this Type will not display in the Portal.", Required=false, Scale=0)]public virtual bool? HideFromPortal 
			{
			get 
				{
				if (bllObj != null && ! inithidefromportal) 
					{ 
					inithidefromportal = true;
					_hidefromportal = bllObj.HideFromPortal;
					}
				return _hidefromportal;
				}
			set
				{
				_hidefromportal = value;
				inithidefromportal = true;
				}
			}	 
		/// <summary>
		/// Audit fields follow the same load-once-then-cache rule and can be replaced through their
		/// setters.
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
		/// Goes through the ApptTypeDivisionId getter, so reading the key loads that property from
		/// the BLL on first use when it has not been set.
		/// </summary>
		public override int? UniqueNumber
		{ 
			get 
				{ 
				return ApptTypeDivisionId;
				}
		}

		#endregion

	}
}
