/*
 * Wraps a schedule BLL object as a model with the same copy-on-first-read properties. Each getter
 * copies its BLL value into a private field once, guarded by a per-property init flag, and
 * afterwards returns only the field. Setters fill the field and raise the flag, so a set value
 * overrides the BLL value for good. UniqueNumber exposes ScheduleId through its getter.
 */
namespace EvmeTra.WebAPI.Common.Models
{
	using System;
	using Newtonsoft.Json;
	using SelveMex.Common.BLL;
	using SelveMex.Common.BLL.Scheduling;
	using SelveMex.Common.Shared;
	using SelveMex.Common.Shared.Enums;
	using System.Web.Http;
	using EvmeTra.WebAPI.Common.Controllers;
	#region CLASS ScheduleModelBase
	/// <summary>
	///  Base class to define the ScheduleModel.
	/// </summary>
	public class ScheduleModelBase : EntityModelBase<ScheduleBLL>
	{
		#region PROTECTED ACCESSORS
		/// <summary>
		/// Without a BLL object, every property is null until set, and UniqueNumber stays null
		/// until ScheduleId is set.
		/// </summary>
		protected ScheduleModelBase() { }
		/// <summary>
		/// Stores the object in this class's readonly field; the getters depend on it being
		/// assigned here.
		/// </summary>
		protected ScheduleModelBase(ScheduleBLL bllObj) : base(bllObj) {
			this.bllObj = bllObj;
		}
		#endregion
		#region PRIVATE DATA MEMBERS
		/// <summary>
		/// Each backing field pairs with the init flag after its property; the field alone cannot
		/// tell "not loaded" from "loaded as null".
		/// </summary>
		private DateTime? _day;
		private int? _scheduleid;
		private int? _divisionaccessid;
		private string _note;
		private string _sourcetemplate;
		#region Persistent Columns - OWNER 
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;
		#endregion
		#endregion
		#region PROPERTIES (PUBLIC) (ScheduleBLL) 	
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Day", Hint="The date that the Schedule is associated with.", Required=true, Scale=0)]
		public virtual DateTime? Day
		{
			// On the first read with a BLL object, Day is copied and initday is raised. The flag
			// goes up before the read, so a throwing read is not retried.
			get { if(bllObj != null && !initday)
				{ initday = true; _day = bllObj.Day; }
               return _day; }
			// Example: if the BLL Day is some date D, setting Day to null and then reading returns
			// null, because the raised flag stops D from being copied.
			set { _day = value; initday = true; } 
		}
		private bool initday = false;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Schedule ID", Hint="The Schedule Unique Number.", Required=false, Scale=0)]
		public virtual int? ScheduleId
		{
			// ScheduleId backs UniqueNumber, so the first read of either one loads it from the BLL
			// object.
			get { if(bllObj != null && !initscheduleid)
				{ initscheduleid = true; _scheduleid = bllObj.ScheduleId; }
               return _scheduleid; }
			set { _scheduleid = value; initscheduleid = true; } 
		}
		private bool initscheduleid = false;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Division Access ID", Hint="The Dravivel User and Division that the Schedule is associated with.", Required=true, Scale=0)]
		public virtual int? DivisionAccessId
		{
			get { if(bllObj != null && !initdivisionaccessid)
				{ initdivisionaccessid = true; _divisionaccessid = bllObj.DivisionAccessId; }
               return _divisionaccessid; }
			set { _divisionaccessid = value; initdivisionaccessid = true; } 
		}
		private bool initdivisionaccessid = false;
		[PropertyDescription(MaxLength=500, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Note", Hint="A general note related to the Schedule for a particular date.", Required=false, Scale=0)]
		public virtual string Note
		{
			get { if(bllObj != null && !initnote)
				{ initnote = true; _note = bllObj.Note; }
               return _note; }
			set { _note = value; initnote = true; } 
		}
		private bool initnote = false;
		[PropertyDescription(MaxLength=111, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Source Template", Hint="The Source Schedule Template name.", Required=false, Scale=0)]
		public virtual string SourceTemplate
		{
			// Strings follow the same rule: a null SourceTemplate from the BLL object is copied
			// once and not fetched again.
			get { if(bllObj != null && !initsourcetemplate)
				{ initsourcetemplate = true; _sourcetemplate = bllObj.SourceTemplate; }
               return _sourcetemplate; }
			set { _sourcetemplate = value; initsourcetemplate = true; } 
		}
		private bool initsourcetemplate = false;
		#region Persistent Columns - OWNER
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Create User", Hint="", Required=false, Scale=0)]
		public virtual string CreateUser
		{
			// Owner columns repeat the pattern. No setter here writes back to bllObj, so values
			// set on the model stay on the model.
			get { if(bllObj != null && !initcreateuser)
				{ initcreateuser = true; _createuser = bllObj.CreateUser; }
               return _createuser; }
			set { _createuser = value; initcreateuser = true; } 
		}
		private bool initcreateuser = false;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Create Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? CreateDate
		{
			get { if(bllObj != null && !initcreatedate)
				{ initcreatedate = true; _createdate = bllObj.CreateDate; }
               return _createdate; }
			set { _createdate = value; initcreatedate = true; } 
		}
		private bool initcreatedate = false;
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Update User", Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser
		{
			get { if(bllObj != null && !initupdateuser)
				{ initupdateuser = true; _updateuser = bllObj.UpdateUser; }
               return _updateuser; }
			set { _updateuser = value; initupdateuser = true; } 
		}
		private bool initupdateuser = false;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Update Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? UpdateDate
		{
			get { if(bllObj != null && !initupdatedate)
				{ initupdatedate = true; _updatedate = bllObj.UpdateDate; }
               return _updatedate; }
			set { _updatedate = value; initupdatedate = true; } 
		}
		private bool initupdatedate = false;
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Delete User", Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser
		{
			get { if(bllObj != null && !initdeleteuser)
				{ initdeleteuser = true; _deleteuser = bllObj.DeleteUser; }
               return _deleteuser; }
			set { _deleteuser = value; initdeleteuser = true; } 
		}
		private bool initdeleteuser = false;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Delete Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? DeleteDate
		{
			get { if(bllObj != null && !initdeletedate)
				{ initdeletedate = true; _deletedate = bllObj.DeleteDate; }
               return _deletedate; }
			set { _deletedate = value; initdeletedate = true; } 
		}
		private bool initdeletedate = false;
		#endregion
		#endregion
		#region Data Members
        /// <summary>
        /// Assigned only by the BLL constructor and fixed for the model's life, so switching to
        /// another source object means building a new model.
        /// </summary>
        protected readonly ScheduleBLL bllObj;
        #endregion
		#region OVERRIDES
		/// <summary>
		/// Going through the property getter means a value set on ScheduleId, including null, is
		/// what UniqueNumber returns.
		/// </summary>
		public override int? UniqueNumber { get { return this.ScheduleId; } }
		#endregion
	}
	#endregion
}
