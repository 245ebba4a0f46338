/*
 * Holds one code folder record for medication views as a change-notifying model. Each backed
 * property keeps a private field. Its setter returns early when the new value equals the stored
 * one; otherwise it stores the value and calls the inherited OnPropertyChanged with that value and
 * the property's name. DataAnnotations attributes make Name, FolderType and DefaultToOpen required
 * and cap the user-name text fields at 60 characters. The generic UniqueNumber key is routed
 * through CodeFolderId. The folder's medications sit in a plain list that exists from construction
 * and is not tracked for changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using System.ComponentModel;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Derives from EntityModelBase and overrides its RowVersion and UniqueNumber members; every
    /// other property here is declared fresh on this class and is virtual, so a subclass can
    /// replace individual accessors.
    /// </summary>
    public class MedicationViewCodeFolderModelBase : EntityModelBase
	{

		#region Model Properties
        private int? _codeFolderId = null;
        /// <summary>
		/// The unique number of the Code Folder record.
        /// </summary>          
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Code Folder ID", Description = "", Hint = "The unique number of the Code Folder record.", ParentTable = "")]
		[DisplayName("Code Folder ID")]
		public virtual int? CodeFolderId 
		{
			get { return _codeFolderId; }
			set
			{
				// Lifted == on int? treats two nulls as equal, so clearing an already empty ID
				// raises nothing, while going from 5 to null does notify.
				if (value == _codeFolderId) return;
				
				_codeFolderId = value;
				OnPropertyChanged(value, "CodeFolderId");
			}
		}

        /// <summary>
        /// Starts null, which fails the Required check; with default settings Required also rejects
        /// an empty or whitespace-only string, and MaxLength(60) rejects text of 61 or more
        /// characters.
        /// </summary>
        private string _name = null;
        /// <summary>
		/// The Name of the Code Folder.
        /// </summary>          
        [PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Name", Description = "", Hint = "The Name of the Code Folder.", ParentTable = "")]
        [global::System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60"), Required(ErrorMessage = "Name is required")]
		[DisplayName("Name")]
		public virtual string Name 
		{
			get { return _name; }
			set
			{
				// String == compares contents, not instances, so assigning a different string
				// object holding the same text returns here without a notification.
				if (value == _name) return;
				
				_name = value;
				OnPropertyChanged(value, "Name");
			}
		}

        /// <summary>
        /// Required on a nullable type only rejects null, so any assigned CodeFolderType value
        /// passes validation.
        /// </summary>
        private CodeFolderType? _folderType = null;
        /// <summary>
		/// The type of Code Folder e.g. Procedure, Lab etc.
        /// </summary>          
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Code Folder Type", Description = "", Hint = "The type of Code Folder e.g. Procedure, Lab etc.", ParentTable = "")]
        [Required(ErrorMessage = "Code Folder Type is required")]
		[DisplayName("Code Folder Type")]
		public virtual CodeFolderType? FolderType 
		{
			get { return _folderType; }
			set
			{
				if (value == _folderType) return;
				
				_folderType = value;
				OnPropertyChanged(value, "FolderType");
			}
		}

        /// <summary>
        /// Being nullable lets Required tell "never set" from false: null fails validation, while
        /// false passes exactly as true does.
        /// </summary>
        private bool? _defaultToOpen = null;
        /// <summary>
		/// When true the folder will default to open.
        /// </summary>          
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Default To Open", Description = "", Hint = "When true the folder will default to open.", ParentTable = "")]
        [Required(ErrorMessage = "Default To Open is required")]
		[DisplayName("Default To Open")]
		public virtual bool? DefaultToOpen 
		{
			get { return _defaultToOpen; }
			set
			{
				if (value == _defaultToOpen) return;
				
				_defaultToOpen = value;
				OnPropertyChanged(value, "DefaultToOpen");
			}
		}

        /// <summary>
        /// Unlike Name, this carries no Required attribute, so null and an empty string both
        /// validate; only the 60-character cap applies.
        /// </summary>
        private string _createUser = default;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [global::System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		[DisplayName("Create User")]
		public virtual string CreateUser 
		{
			get { return _createUser; }
			set
			{
				if (value == _createUser) return;
				
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		}

        /// <summary>
        /// No DataAnnotations attribute is applied, so any value including null validates.
        /// </summary>
        private DateTime? _createDate = null;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate 
		{
			get { return _createDate; }
			set
			{
				// DateTime equality compares ticks only, so a value that differs from the stored
				// one just in Kind counts as unchanged and is not stored.
				if (value == _createDate) return;
				
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}

        private string _updateUser = default;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [global::System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		[DisplayName("Update User")]
		public virtual string UpdateUser 
		{
			get { return _updateUser; }
			set
			{
				if (value == _updateUser) return;
				
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		}

        private DateTime? _updateDate = null;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate 
		{
			get { return _updateDate; }
			set
			{
				if (value == _updateDate) return;
				
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		}

        private string _deleteUser = default;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [global::System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		[DisplayName("Delete User")]
		public virtual string DeleteUser 
		{
			get { return _deleteUser; }
			set
			{
				if (value == _deleteUser) return;
				
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		}

        private DateTime? _deleteDate = null;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate 
		{
			get { return _deleteDate; }
			set
			{
				if (value == _deleteDate) return;
				
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		}

        /// <summary>
        /// Overrides the base RowVersion as a string; with no initializer it still starts null, as
        /// every reference-type field does.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
        public override string RowVersion 
		{
			get { return _rowVersion; }
			set
			{
				if (value == _rowVersion) return;
				
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}

		#endregion

		#region Virtual properties

        /// <summary>
        /// Both accessors pass straight through CodeFolderId, so setting UniqueNumber to 7 stores 7
        /// in _codeFolderId and raises the notification under the name "CodeFolderId", not
        /// "UniqueNumber".
        /// </summary>
        public override int? UniqueNumber { get => CodeFolderId; set => CodeFolderId = value; }

		/// <summary>
		/// User friendly name to be applied to the model or its controls.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
    
				// Static, so it is read from the type without creating a model, and it returns the
				// same text every time.
				return "Code Folder";
			}
			
		}

		/// <summary>
		/// Name of the underlying database table for this model.
		/// </summary>
		public static string EntityName
		{
			get
			{
				return "";
            }		
		}

		#endregion
        #region Formatted Name Properties

        #endregion
        #region Child Models

        /// <summary>
        /// Auto-property with an initializer, so a new model already has an empty list and callers
        /// can add to it without a null check; neither adding items nor replacing the list calls
        /// OnPropertyChanged.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medications", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Medications")]
        public virtual List<MedicationFinderViewModel> Medications { get; set; } = new List<MedicationFinderViewModel>();
	#endregion
    }
}
