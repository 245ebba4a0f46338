/*
 * Presents an ImgTagBLL object as a model with one property per tag column, including its image
 * type id and default publish-to-portal setting. Values are copied from bllObj on first read of
 * each property and cached, with a per-property bool flag recording that the copy or an assignment
 * has happened. Assignments only change the model's own fields and flags, so once a property is
 * set or read, later changes on the BLL object are not seen through it. Without a bllObj, as after
 * the parameterless constructor, the properties act as plain fields. UniqueNumber returns the tag
 * id through the same getter.
 */
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SO = SelveMex.Common.Shared.Enums;
using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
	public class ImgTagModelBase : EntityModelBase<ImgTagBLL>
	{
		/// <summary>
		/// Each backing field pairs with the init flag of the same name below; the field is
		/// returned as-is once its flag is true or when bllObj is null.
		/// </summary>
		private System.Nullable<Int32> _imgtagid;
		private System.String _name;
		private System.Nullable<Int32> _imgtypeid;
		private System.Nullable<Boolean> _active;
		private System.Nullable<Boolean> _publishedtoportal;
		private System.String _createuser;
		private System.Nullable<System.DateTime> _createdate;
		private System.String _updateuser;
		private System.Nullable<System.DateTime> _updatedate;
		private System.String _deleteuser;
		private System.Nullable<System.DateTime> _deletedate;

		/// <summary>
		/// Typed handle on the wrapped tag, read only by the getters; it is null when the model was
		/// built without a BLL object.
		/// </summary>
		protected readonly ImgTagBLL bllObj;

		/// <summary>
		/// This constructor must not be used in any code.  It is only present for the JsonConvert class to use.
		/// </summary>
		protected ImgTagModelBase() { }

		/// <summary>
		/// Stores the reference locally as well as passing it to the base, giving the getters typed
		/// access to ImgTagBLL members.
		/// </summary>
		protected ImgTagModelBase(ImgTagBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		/// <summary>
		/// The attribute carries label, hint, length and required metadata for the property; the
		/// getter and setter do not check MaxLength or Required themselves.
		/// </summary>
		[PropertyDescription(MaxLength = 9,
		LogicalFieldType = SO.LogicalFieldType.Integer,
		Label = "Image Tag ID",
		Hint = "Image Tag unique number.",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<Int32> ImgTagId
		{
			get
			{
				// The flag is set before the copy, so each property reads from bllObj at most once
				// per model instance.
				if ((bllObj != null) && !initimgtagid)
				{
					initimgtagid = true;
					_imgtagid = bllObj.ImgTagId;
				}
				return _imgtagid;
			}
			// Assigning marks the property as settled, so a read after the assignment returns this
			// value, null included, rather than the BLL value.
			set { _imgtagid = value; initimgtagid = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Name",
		Hint = "The name of the Image Tag. An Image Tag can be applied when Indexing an Image and assists with ensuring consistency when Indexing Images.",
		Required = true,
		Scale = 0)]
		public virtual System.String Name
		{
			get
			{
				if ((bllObj != null) && !initname)
				{
					initname = true;
					_name = bllObj.Name;
				}
				return _name;
			}
			set { _name = value; initname = true; }
		}
		/// <summary>
		/// Marked Required, yet the type is nullable and the accessors accept null, so any
		/// enforcement has to happen wherever the metadata is read.
		/// </summary>
		[PropertyDescription(MaxLength = 9,
		LogicalFieldType = SO.LogicalFieldType.Integer,
		Label = "Image Type",
		Hint = "Image Type associated with the Image Tag.",
		Required = true,
		Scale = 0)]
		public virtual System.Nullable<Int32> ImgTypeId
		{
			get
			{
				if ((bllObj != null) && !initimgtypeid)
				{
					initimgtypeid = true;
					_imgtypeid = bllObj.ImgTypeId;
				}
				return _imgtypeid;
			}
			set { _imgtypeid = value; initimgtypeid = true; }
		}
		[PropertyDescription(MaxLength = 1,
		LogicalFieldType = SO.LogicalFieldType.CheckBox,
		Label = "Active",
		Hint = "Indicates if the Image Tag is active.",
		Required = true,
		Scale = 0)]
		public virtual System.Nullable<Boolean> Active
		{
			get
			{
				if ((bllObj != null) && !initactive)
				{
					initactive = true;
					_active = bllObj.Active;
				}
				return _active;
			}
			set { _active = value; initactive = true; }
		}
		[PropertyDescription(MaxLength = 1,
		LogicalFieldType = SO.LogicalFieldType.CheckBox,
		Label = "Published To Portal",
		Hint = "The default Publish to Portal status for Images with the Image Tag.",
		Required = true,
		Scale = 0)]
		public virtual System.Nullable<Boolean> PublishedToPortal
		{
			get
			{
				// Example: over a BLL with PublishedToPortal true, the first read returns true; if
				// the caller then sets false, every later read returns false while the BLL object
				// still holds true.
				if ((bllObj != null) && !initpublishedtoportal)
				{
					initpublishedtoportal = true;
					_publishedtoportal = bllObj.PublishedToPortal;
				}
				return _publishedtoportal;
			}
			set { _publishedtoportal = value; initpublishedtoportal = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Create User",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.String CreateUser
		{
			get
			{
				if ((bllObj != null) && !initcreateuser)
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set { _createuser = value; initcreateuser = true; }
		}
		/// <summary>
		/// The date properties carry MaxLength 0 in their metadata, unlike the text fields with 60
		/// and the integer ids with 9.
		/// </summary>
		[PropertyDescription(MaxLength = 0,
		LogicalFieldType = SO.LogicalFieldType.DateTime,
		Label = "Create Date",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				if ((bllObj != null) && !initcreatedate)
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set { _createdate = value; initcreatedate = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Update User",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.String UpdateUser
		{
			get
			{
				if ((bllObj != null) && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set { _updateuser = value; initupdateuser = true; }
		}
		[PropertyDescription(MaxLength = 0,
		LogicalFieldType = SO.LogicalFieldType.DateTime,
		Label = "Update Date",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<System.DateTime> UpdateDate
		{
			get
			{
				if ((bllObj != null) && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set { _updatedate = value; initupdatedate = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Delete User",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.String DeleteUser
		{
			get
			{
				if ((bllObj != null) && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set { _deleteuser = value; initdeleteuser = true; }
		}
		[PropertyDescription(MaxLength = 0,
		LogicalFieldType = SO.LogicalFieldType.DateTime,
		Label = "Delete Date",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<System.DateTime> DeleteDate
		{
			get
			{
				if ((bllObj != null) && !initdeletedate)
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set { _deletedate = value; initdeletedate = true; }
		}

		/// <summary>
		/// Goes through ImgTagId, so it returns the assigned id if one was set, otherwise the BLL
		/// id copied on first use.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get { return ImgTagId; }
		}

		/// <summary>
		/// Flags start false; each becomes true on the first read with a bllObj present or on the
		/// first assignment, and nothing in the class resets them.
		/// </summary>
		bool initimgtagid;
		bool initname;
		bool initimgtypeid;
		bool initactive;
		bool initpublishedtoportal;
		bool initcreateuser;
		bool initcreatedate;
		bool initupdateuser;
		bool initupdatedate;
		bool initdeleteuser;
		bool initdeletedate;

	}
}
