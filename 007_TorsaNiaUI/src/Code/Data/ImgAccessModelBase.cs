/*
 * Each property keeps its value in its own private field, except UniqueNumber, which reads and
 * writes ImgAccessId. Every setter follows one pattern: if the new value equals the stored one it
 * returns at once; otherwise it stores the value and passes the value and the property's name to
 * OnPropertyChanged. Assigning the same value twice therefore makes that call only once. The
 * DataAnnotations attributes state rules for validators to check. The setters enforce none of
 * them, so null values and over-long strings are stored as given.
 */
namespace TorsaNia.UI.Code.Data
{
	#region Usings

	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using Microsoft.AspNetCore.Components;

	#endregion

	/// <summary>
	///     Represents a data model with all properties of the database table and additional custom code properties of the
	///     Image Access entity.
	/// </summary>
	public class ImgAccessModelBase : EntityModelBase
	{
		#region Private Fields
		/// <summary>
		/// TypeName and ImgTypeId both carry the display name "Image Type", so a form built from
		/// these labels shows two fields with the same caption.
		/// </summary>
		private string _typeName;
		/// <summary>
		/// This is the backing field for both ImgAccessId and UniqueNumber, so a change made
		/// through either property is visible through the other.
		/// </summary>
		private int? _imgAccessId;
		private int? _imgRoleId;
		private int? _imgTypeId;
		/// <summary>
		/// The four permission flags are bool?, so each has three states. Under RequiredAttribute
		/// validation, null fails with the property's message, while both true and false pass.
		/// </summary>
		private bool? _addImage;
		private bool? _editImage;
		private bool? _deleteImage;
		private bool? _printImage;
		/// <summary>
		/// The user-name properties declare MaxLength(60), but their fields and setters accept
		/// strings of any length; only a validator reports the excess.
		/// </summary>
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		/// <summary>
		/// Stores the value for the RowVersion override further down, which replaces the base class
		/// member.
		/// </summary>
		private string _rowVersion;
		#endregion

		#region Public Properties
		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Image Type")]
		public virtual string TypeName
		{
			get
			{
				return _typeName;
			}
			set
			{

				// String == compares contents, so assigning an equal string held in a different
				// instance is a no-op, as is assigning null when the field is already null.
				if (value == _typeName)
				{
					return;
				}

				_typeName = value;
				// The field is written before OnPropertyChanged runs, so code that reads TypeName
				// during that call already sees the new value.
				OnPropertyChanged(value, "TypeName");

			}
		}

		/// <summary>
		///     [Description=Image Access ID,Hint=Image Access unique number.]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Access ID", Description = "", Hint = "Image Access unique number.", ParentTable = "")]
		[DisplayName("Image Access ID")]
		public virtual int? ImgAccessId
		{
			get
			{
				return _imgAccessId;
			}
			set
			{

				// For int?, null == null is true and null == 5 is false. Clearing a set id makes
				// one change call, and clearing it again makes none.
				if (value == _imgAccessId)
				{
					return;
				}

				_imgAccessId = value;
				OnPropertyChanged(value, "ImgAccessId");

			}
		}

		/// <summary>
		///     [Description=Image Role,Hint=Image Role.]
		/// </summary>		
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Role", Description = "", Hint = "Image Role.", ParentTable = "")]
		[DisplayName("Image Role")]
		[Required( ErrorMessage = "Image Role is required" )]
		public virtual int? ImgRoleId
		{
			get
			{
				return _imgRoleId;
			}
			set
			{

				// The setter accepts null, but null then fails the [Required] check with "Image
				// Role is required" when the model is validated.
				if (value == _imgRoleId)
				{
					return;
				}

				_imgRoleId = value;
				OnPropertyChanged(value, "ImgRoleId");

			}
		}

		/// <summary>
		///     [Description=Image Type,Hint=Image Type.]
		/// </summary>		
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Type", Description = "", Hint = "Image Type.", ParentTable = "")]
		[DisplayName("Image Type")]
		[Required( ErrorMessage = "Image Type is required" )]
		public virtual int? ImgTypeId
		{
			get
			{
				return _imgTypeId;
			}
			set
			{

				if (value == _imgTypeId)
				{
					return;
				}

				_imgTypeId = value;
				OnPropertyChanged(value, "ImgTypeId");

			}
		}

		/// <summary>
		///     [Description=Add,Hint=Indicates if the Role has the ability to Add new images.]
		/// </summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Add", Description = "", Hint = "Indicates if the Role has the ability to Add new images.", ParentTable = "")]
		[DisplayName("Add")]
		[Required( ErrorMessage = "Add is required" )]
		public virtual bool? AddImage
		{
			get
			{
				return _addImage;
			}
			set
			{

				// With bool? equality, true to false or null to false each make a change call,
				// while false to false or null to null return early.
				if (value == _addImage)
				{
					return;
				}

				_addImage = value;
				OnPropertyChanged(value, "AddImage");

			}
		}

		/// <summary>
		///     [Description=Edit,Hint=Indicates if the Role has the ability to Edit existing images.]
		/// </summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Edit", Description = "", Hint = "Indicates if the Role has the ability to Edit existing images.", ParentTable = "")]
		[DisplayName("Edit")]
		[Required( ErrorMessage = "Edit is required" )]
		public virtual bool? EditImage
		{
			get
			{
				return _editImage;
			}
			set
			{

				if (value == _editImage)
				{
					return;
				}

				_editImage = value;
				OnPropertyChanged(value, "EditImage");

			}
		}

		/// <summary>
		///     [Description=Delete,Hint=Indicates if the Role has the ability to Delete images.]
		/// </summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete", Description = "", Hint = "Indicates if the Role has the ability to Delete images.", ParentTable = "")]
		[DisplayName("Delete")]
		[Required( ErrorMessage = "Delete is required" )]
		public virtual bool? DeleteImage
		{
			get
			{
				return _deleteImage;
			}
			set
			{

				if (value == _deleteImage)
				{
					return;
				}

				_deleteImage = value;
				OnPropertyChanged(value, "DeleteImage");

			}
		}

		/// <summary>
		///     [Description=Print,Hint=Indicates if the Role has the ability to Print images.]
		/// </summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Print", Description = "", Hint = "Indicates if the Role has the ability to Print images.", ParentTable = "")]
		[DisplayName("Print")]
		[Required( ErrorMessage = "Print is required" )]
		public virtual bool? PrintImage
		{
			get
			{
				return _printImage;
			}
			set
			{

				if (value == _printImage)
				{
					return;
				}

				_printImage = value;
				OnPropertyChanged(value, "PrintImage");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
		[MaxLength( 60, ErrorMessage = "Create User exceeds maximum length of 60" )]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
			set
			{

				if (value == _createUser)
				{
					return;
				}

				// A 61-character name is stored here without complaint; MaxLength validation
				// rejects it, while null passes that check.
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{

				// DateTime? equality compares only the ticks, so a value with the same ticks but a
				// different DateTimeKind counts as equal and is not stored.
				if (value == _createDate)
				{
					return;
				}

				_createDate = value;
				OnPropertyChanged(value, "CreateDate");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update User")]
		[MaxLength( 60, ErrorMessage = "Update User exceeds maximum length of 60" )]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;
			}
			set
			{

				if (value == _updateUser)
				{
					return;
				}

				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{

				if (value == _updateDate)
				{
					return;
				}

				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete User")]
		[MaxLength( 60, ErrorMessage = "Delete User exceeds maximum length of 60" )]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;
			}
			set
			{

				if (value == _deleteUser)
				{
					return;
				}

				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{

				if (value == _deleteDate)
				{
					return;
				}

				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");

			}
		}


		/// End Region - Entity Properties

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{

				// Same early-return pattern as the entity properties, but this one reports its
				// change under the name "RowVersion".
				if (value == _rowVersion)
				{
					return;
				}

				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");

			}
		}



		/// <summary>
		/// UniqueNumber has no field of its own. Reading it returns ImgAccessId, and setting it
		/// runs the ImgAccessId setter, so the change call names "ImgAccessId", not "UniqueNumber".
		/// Setting it to the current id does nothing.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return ImgAccessId;
			}
			set
			{
				ImgAccessId = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		///     Represents a data model with all properties of the database table and additional custom code properties of the
		///     Image Access entity.
		/// </summary>
		public ImgAccessModelBase()
		{
		}
		/// <summary>
		/// A static property, so it can be read without an instance, and it returns the same text
		/// on every call.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Image Access"; }
		}

		/// <summary>
		/// A get-only static auto-property, set once when the type is initialized and shared by
		/// every instance.
		/// </summary>
		public static string EntityName { get; } = "ImgAccess";

		#endregion
	}
}
