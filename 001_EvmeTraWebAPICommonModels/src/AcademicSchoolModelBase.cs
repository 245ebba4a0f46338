/*
 * Wraps an AcademicSchoolBLL business object as a model whose nine properties each read their
 * value from that object lazily, once, and then keep a local copy. Every property pairs a backing
 * field with an init flag. The getter copies from bllObj on the first read when a business object
 * exists. The setter overwrites the copy and sets the flag, so that property no longer reads the
 * business object. UniqueNumber exposes AcademicSchoolId through the same lazy getter.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
	#region AcademicSchoolModelBase
	/// <summary>
	/// This class is a model object that represents a Academic School
	/// </summary>
	public class AcademicSchoolModelBase : EntityModelBase<AcademicSchoolBLL>
    {
		#region AcademicSchoolId
		/// <summary>
		/// Local copy of the id. It stays null until the getter loads it from bllObj or the setter
		/// assigns it; the init flag, not a null check, records which of these has happened.
		/// </summary>
		private int? _academicschoolid;

		/// <summary>
		/// AcademicSchoolId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Academic School ID", Hint = "The unique number of the Academic School.", Required = false, Scale = 0)]
		public virtual int? AcademicSchoolId
		{
			get
			{
				// The flag is set before the copy, so the business object is read at most once per
				// property, and a later change to bllObj.AcademicSchoolId is not seen here. With
				// no business object the flag stays false and the backing field is returned
				// unchanged.
				if (bllObj != null && !initacademicschoolid)
				{
					initacademicschoolid = true;
					_academicschoolid = bllObj.AcademicSchoolId;
				}
				return _academicschoolid;
			}
			set
			{
				// Setting the flag makes an assigned value win over the business object even if
				// the property was never read. Example: bllObj.AcademicSchoolId is 5 and the
				// setter is given null; every later get returns null, not 5.
				_academicschoolid = value;
				initacademicschoolid = true;
			}
		}
		private bool initacademicschoolid;
		#endregion
		#region Name
		private string _name;

		/// <summary>
		/// Name .
		/// </summary>
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.None, Label = "Name", Hint = "The name of the Academic School.", Required = true, Scale = 0)]
		public virtual string Name
		{
			get
			{
				// The description marks Name as required with a length of 20, but this accessor
				// applies no check, so any string, including null or a longer one, passes straight
				// through.
				if (bllObj != null && !initname)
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
		private bool initname;
		#endregion
		#region Active
		private bool? _active;

		/// <summary>
		/// Active .
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.None, Label = "Active", Hint = "Indicates if the Academic School is active.", Required = true, Scale = 0)]
		public virtual bool? Active
		{
			get
			{
				if (bllObj != null && !initactive)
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
		private bool initactive;
		#endregion
		#region CreateUser
		private string _createuser;

		/// <summary>
		/// CreateUser .
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser)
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
		private bool initcreateuser;
		#endregion
		#region CreateDate
		private DateTime? _createdate;

		/// <summary>
		/// CreateDate .
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate)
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
		private bool initcreatedate;
		#endregion
		#region UpdateUser
		private string _updateuser;

		/// <summary>
		/// UpdateUser .
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser)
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
		private bool initupdateuser;
		#endregion
		#region UpdateDate
		private DateTime? _updatedate;

		/// <summary>
		/// UpdateDate .
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate)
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
		private bool initupdatedate;
		#endregion
		#region DeleteUser
		private string _deleteuser;

		/// <summary>
		/// DeleteUser .
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser)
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
		private bool initdeleteuser;
		#endregion
		#region DeleteDate
		private DateTime? _deletedate;

		/// <summary>
		/// DeleteDate .
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if (bllObj != null && !initdeletedate)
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
		private bool initdeletedate;
		#endregion
		#region constructor

		/// <summary>
		/// The constructor.
		/// </summary>
		protected AcademicSchoolModelBase()
			: base()
		{
		}

		/// <summary>
		/// Constructor called by the ModelFactory.
		/// </summary>
		/// <param name="bllObj">The Business Logic object to be passed.</param>
		protected AcademicSchoolModelBase(AcademicSchoolBLL bllObj)
			: base(bllObj)
		{
			// The base constructor receives the same object, and this class keeps its own readonly
			// reference for the lazy getters. Because the field is readonly, a model built with
			// the parameterless constructor never gains a business object, so all its properties
			// start as null.
			this.bllObj = bllObj;
		}
		#endregion
		#region Protected fields
		/// <summary>
        /// Protected field holds the Business Logic Layer object.
        /// </summary>
		protected readonly AcademicSchoolBLL bllObj;
        #endregion
        #region public properties

        /// <summary>
        /// Property returns the unique number.
        /// </summary>
        public override int? UniqueNumber
        {
            // Reading through the property rather than the field makes UniqueNumber trigger the
            // lazy load and reflect any id assigned through the setter.
            get { return AcademicSchoolId; }
        }
        #endregion
    }
	#endregion
}
