/*
 * Presents one appointment series record as a model whose properties are each filled in lazily
 * from a wrapped business object. Every property pairs a backing field with its own flag. The
 * first get copies the business object's value into the field and sets the flag, and a set stores
 * the value and sets the flag. Once a property's flag is set, that property never reads the
 * business object again. So assigning a property before reading it means the business object's
 * value for that field is never used. UniqueNumber exposes the series id through the same lazy
 * path.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;

namespace EvmeTra.WebAPI.Common.Models
{
	public class PatAppointmentSeriesModelBase : EntityModelBase<PatAppointmentSeriesBLL> 
	{
		#region Fields
		/// <summary>
		/// Backing fields hold the value copied from bllObj or assigned by a setter, and stay at
		/// their default until one of these happens.
		/// </summary>
		private int? _appointmentseriesid;
		private string _name;
		private bool? _active;
		private bool? _showinlist;
		private int? _divisionid;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Null when the parameterless constructor is used; every getter then returns only what a
        /// setter stored, or null.
        /// </summary>
        protected readonly PatAppointmentSeriesBLL bllObj;
		#endregion

		#region Init Properties Flag
		/// <summary>
		/// Each flag turns true on the first get (when bllObj is present) or on any set, and never
		/// turns false again, so later changes on bllObj are not seen by this model.
		/// </summary>
		private bool initappointmentseriesid;
		private bool initname;
		private bool initactive;
		private bool initshowinlist;
		private bool initdivisionid;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		#endregion

		#region Constructor
		/// <summary>
		/// Leaves bllObj null, so the model starts empty and is filled only through setters.
		/// </summary>
		protected PatAppointmentSeriesModelBase(): base()
		{
		}

		/// <summary>
		/// Keeps its own reference to the business object passed to the base constructor so the
		/// property getters can read from it.
		/// </summary>
		protected PatAppointmentSeriesModelBase(PatAppointmentSeriesBLL bllObj): base(bllObj)
		{
			this.bllObj = bllObj;
		}
		#endregion

		#region Properties
		[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Appointment Series Id", Hint = "The unique number of the Appointment Series.", Required=false, Scale=0)]
		public virtual int? AppointmentSeriesId
		{
			// With bllObj set and no prior access, the first get reads bllObj.AppointmentSeriesId
			// (for example 12) and caches it, and every later get returns 12 from the field.
			get
			{
				if((null != bllObj) && (!initappointmentseriesid)) 
				{
					// The flag is raised before the value is read, so if reading the business
					// object throws, later gets return the cached null without trying again.
					initappointmentseriesid = true;
					this._appointmentseriesid = bllObj.AppointmentSeriesId;
				}

				return this._appointmentseriesid;
			}
            // Setting the flag here lets an assigned null stick: after AppointmentSeriesId = null,
            // a get returns null even if bllObj holds 12.
            set
            {
                this._appointmentseriesid = value;
                initappointmentseriesid = true;
            }
        }
		/// <summary>
		/// Required and MaxLength are only attribute metadata; neither the getter nor the setter
		/// checks them, so null or longer strings pass through unchanged.
		/// </summary>
		[PropertyDescription(MaxLength = 40, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Name", Hint = "The name of the Appointment Series.", Required=true, Scale=0)]
		public virtual string Name
		{
			get
			{
				if((null != bllObj) && (!initname)) 
				{
					initname = true;
					this._name = bllObj.Name;
				}

				return this._name;
			}
            set
            {
                this._name = value;
                initname = true;
            }
        }
		/// <summary>
		/// Follows the same read-once pattern as AppointmentSeriesId, caching a nullable flag value
		/// from the business object.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Active", Hint = "Indicates if the Appointment Series is active.", Required=false, Scale=0)]
		public virtual bool? Active
		{
			get
			{
				if((null != bllObj) && (!initactive)) 
				{
					initactive = true;
					this._active = bllObj.Active;
				}

				return this._active;
			}
            set
            {
                this._active = value;
                initactive = true;
            }
        }
		/// <summary>
		/// Marked Required in its metadata, yet this getter still returns null when there is no
		/// business object and no value has been set.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Show In List", Hint = "Show in Series List", Required=true, Scale=0)]
		public virtual bool? ShowInList
		{
			get
			{
				if((null != bllObj) && (!initshowinlist)) 
				{
					initshowinlist = true;
					this._showinlist = bllObj.ShowInList;
				}

				return this._showinlist;
			}
            set
            {
                this._showinlist = value;
                initshowinlist = true;
            }
        }
		/// <summary>
		/// Uses the same cache-on-first-get and flag-on-set rules as the other properties.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Division", Hint = "The Division that the Group Appointment Series is associated with.", Required=false, Scale=0)]
		public virtual int? DivisionId
		{
			get
			{
				if((null != bllObj) && (!initdivisionid)) 
				{
					initdivisionid = true;
					this._divisionid = bllObj.DivisionId;
				}

				return this._divisionid;
			}
            set
            {
                this._divisionid = value;
                initdivisionid = true;
            }
        }
         /// <summary>
         /// The audit properties from here on follow the same pattern, so assigning any of them
         /// only changes this model's copy, not bllObj.
         /// </summary>
         [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Create User", Hint = "", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if((null != bllObj) && (!initcreateuser)) 
                {
                    initcreateuser = true;
                    this._createuser = bllObj.CreateUser;
                }

                return this._createuser;
            }
            set
            {
                this._createuser = value;
                initcreateuser = true;
            }
        }
        /// <summary>
        /// The date properties carry MaxLength 0 in their metadata, and the accessors do not use
        /// that value.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Create Date", Hint = "", Required=false, Scale=0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if((null != bllObj) && (!initcreatedate)) 
                {
                    initcreatedate = true;
                    this._createdate = bllObj.CreateDate;
                }

                return this._createdate;
            }
            set
            {
                this._createdate = value;
                initcreatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Update User", Hint = "", Required=false, Scale=0)]
        public virtual string UpdateUser
        {
            get
            {
                if((null != bllObj) && (!initupdateuser)) 
                {
                    initupdateuser = true;
                    this._updateuser = bllObj.UpdateUser;
                }

                return this._updateuser;
            }
            set
            {
                this._updateuser = value;
                initupdateuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Update Date", Hint = "", Required=false, Scale=0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if((null != bllObj) && (!initupdatedate)) 
                {
                    initupdatedate = true;
                    this._updatedate = bllObj.UpdateDate;
                }

                return this._updatedate;
            }
            set
            {
                this._updatedate = value;
                initupdatedate = true;
            }
        }
        /// <summary>
        /// Deletion user and date load and cache exactly like the create and update audit fields.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Delete User", Hint = "", Required=false, Scale=0)]
        public virtual string DeleteUser
        {
            get
            {
                if((null != bllObj) && (!initdeleteuser)) 
                {
                    initdeleteuser = true;
                    this._deleteuser = bllObj.DeleteUser;
                }

                return this._deleteuser;
            }
            set
            {
                this._deleteuser = value;
                initdeleteuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Delete Date", Hint = "", Required=false, Scale=0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if((null != bllObj) && (!initdeletedate)) 
                {
                    initdeletedate = true;
                    this._deletedate = bllObj.DeleteDate;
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
		#region Unique
		/// <summary>
		/// Goes through the AppointmentSeriesId property, not the field, so reading it can trigger
		/// the first load from bllObj; it is null when no id has been loaded or assigned.
		/// </summary>
		public override int? UniqueNumber 
		{
			get
			{
			    return this.AppointmentSeriesId;
			}
		}
		#endregion
	}
}
