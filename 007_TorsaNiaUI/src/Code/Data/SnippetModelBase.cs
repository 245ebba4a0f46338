using TorsaNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	///<summary>
	///This is the base class that represents a full row of Snippet
	/// if the class does not contain the field, something is wrong
	///</summary>
	public class SnippetModelBase : EntityModelBase 	{
	#region Fields
		/// <summary>
		/// Text shown in place of the Institutional flag. It is kept in its own field and is not
		/// derived from _institutional here.
		/// </summary>
		private string _institutionalDisplay;
		private string _displayName;
		private int? _snippetId;
		private string _name;
		private int? _dravivelUserId;
		private string _snippetText;
		private string _category;
		private bool? _institutional;
		private SnippetType? _snippetType;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;
		#endregion
		
		#region Properties
		///<summary>
		///Divisions : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Divisions", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Divisions")]
		public virtual List<int> DivisionsIds
		{
			// Backed by _divisionsIds, which is declared at the end of the class and starts as an
			// empty list.
			get
			{
				return _divisionsIds;
			}
		
			set
			{
				// List comparison is by reference. Reassigning the same list instance raises
				// nothing, and changing items inside the list never notifies; only assigning a
				// different list instance does.
				if (value == _divisionsIds)
				{
					// no change, exit
					return;
				}
		
				_divisionsIds = value;
				OnPropertyChanged(value, "DivisionsIds");
			}
		}
		
		///<summary>
		///Institutional : 
		/// When true (Y), the Snippet is Institutional.
		///Description : 
		///Hint : When true (Y), the Snippet is Institutional
		///HtmlHint : When true (Y), the Snippet is Institutional
		///</summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Institutional", Description = @"", Hint = @"When true (Y), the Snippet is Institutional", ParentTable = "")]
		[System.ComponentModel.DisplayName("Institutional")]
		public virtual string InstitutionalDisplay
		{
			get
			{
				return _institutionalDisplay;
			}
		
			set
			{
				// Set independently of Institutional, so the two can disagree unless the caller
				// keeps them in step.
				if (value == _institutionalDisplay)
				{
					// no change, exit
					return;
				}
		
				_institutionalDisplay = value;
				OnPropertyChanged(value, "InstitutionalDisplay");
			}
		}
		
		///<summary>
		///Display Name : 
		///Description : 
		///Hint : Display Name
		///HtmlHint : Display Name
		///</summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Display Name", Description = @"", Hint = @"Display Name", ParentTable = "")]
		[System.ComponentModel.DisplayName("Display Name")]
		public virtual string DisplayName
		{
			get
			{
				return _displayName;
			}
		
			set
			{
				if (value == _displayName)
				{
					// no change, exit
					return;
				}
		
				_displayName = value;
				OnPropertyChanged(value, "DisplayName");
			}
		}
		
		///<summary>
		///Snippet ID : 
		///Description : 
		///Hint : The unique number of the Snippet Record.
		///HtmlHint : The unique number of the Snippet Record.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Snippet ID", Description = @"", Hint = @"The unique number of the Snippet Record.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Snippet ID")]
		public virtual int? SnippetId
		{
			get
			{
				return _snippetId;
			}
		
			set
			{
				if (value == _snippetId)
				{
					// no change, exit
					return;
				}
		
				_snippetId = value;
				OnPropertyChanged(value, "SnippetId");
			}
		}
		
		///<summary>
		///Name : 
		///Description : 
		///Hint : The name assigned to a Snippet.
		///HtmlHint : The name assigned to a Snippet.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Name", Description = @"", Hint = @"The name assigned to a Snippet.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Name")]
		[MaxLength(20, ErrorMessage = "Name exceeds maximum length of 20")]
		[Required(ErrorMessage = "Name is required")]
		public virtual string Name
		{
			// MaxLength 20 is checked by validation, not by the setter. A longer name is stored
			// and notified, and is only reported when the model is validated.
			get
			{
				return _name;
			}
		
			set
			{
				if (value == _name)
				{
					// no change, exit
					return;
				}
		
				_name = value;
				OnPropertyChanged(value, "Name");
			}
		}
		
		///<summary>
		///Dravivel User ID : 
		/// The DraviVel User that created the Snippet.
		///Description : 
		///Hint : The DraviVel User that created the Snippet.
		///HtmlHint : The DraviVel User that created the Snippet.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Dravivel User ID", Description = @"", Hint = @"The DraviVel User that created the Snippet.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Dravivel User ID")]
		public virtual int? DravivelUserId
		{
			get
			{
				return _dravivelUserId;
			}
		
			set
			{
				if (value == _dravivelUserId)
				{
					// no change, exit
					return;
				}
		
				_dravivelUserId = value;
				OnPropertyChanged(value, "DravivelUserId");
			}
		}
		
		///<summary>
		///Snippet Text : 
		///Description : 
		///Hint : The text associated with the Snippet.
		///HtmlHint : The text associated with the Snippet.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Snippet Text", Description = @"", Hint = @"The text associated with the Snippet.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Snippet Text")]
		[Required(ErrorMessage = "Snippet Text is required")]
		public virtual string SnippetText
		{
			// Required rejects null, empty and whitespace-only text by default. MaxLength -1 in
			// the description puts no length limit on it.
			get
			{
				return _snippetText;
			}
		
			set
			{
				if (value == _snippetText)
				{
					// no change, exit
					return;
				}
		
				_snippetText = value;
				OnPropertyChanged(value, "SnippetText");
			}
		}
		
		///<summary>
		///Category : 
		/// The Category that the Snippet was placed in.
		///Description : 
		///Hint : The Category that the Snippet was placed in.
		///HtmlHint : The Category that the Snippet was placed in.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Category", Description = @"", Hint = @"The Category that the Snippet was placed in.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Category")]
		[MaxLength(20, ErrorMessage = "Category exceeds maximum length of 20")]
		public virtual string Category
		{
			get
			{
				return _category;
			}
		
			set
			{
				if (value == _category)
				{
					// no change, exit
					return;
				}
		
				_category = value;
				OnPropertyChanged(value, "Category");
			}
		}
		
		///<summary>
		///Institutional : 
		/// When true, the snippet is institutional.
		///Description : 
		///Hint : When true, the snippet is institutional.
		///HtmlHint : When true, the snippet is institutional.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Institutional", Description = @"", Hint = @"When true, the snippet is institutional.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Institutional")]
		[Required(ErrorMessage = "Institutional is required")]
		public virtual bool? Institutional
		{
			// Nullable so a new snippet starts unset and the Required rule can report it. A stored
			// false is a valid answer and passes.
			get
			{
				return _institutional;
			}
		
			set
			{
				if (value == _institutional)
				{
					// no change, exit
					return;
				}
		
				_institutional = value;
				OnPropertyChanged(value, "Institutional");
			}
		}
		
		///<summary>
		///Snippet Type : 
		/// Identifies the context in which the snippet is made available.
		///Description : 
		///Hint : Identifies the context in which the snippet is made available.
		///HtmlHint : Identifies the context in which the snippet is made available.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Snippet Type", Description = @"", Hint = @"Identifies the context in which the snippet is made available.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Snippet Type")]
		[Required(ErrorMessage = "Snippet Type is required")]
		public virtual SnippetType? SnippetType
		{
			// Nullable enum: null means no type chosen yet and fails Required. Comparing against a
			// set value counts as a change.
			get
			{
				return _snippetType;
			}
		
			set
			{
				if (value == _snippetType)
				{
					// no change, exit
					return;
				}
		
				_snippetType = value;
				OnPropertyChanged(value, "SnippetType");
			}
		}
		
		///<summary>
		///Create User : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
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
					// no change, exit
					return;
				}
		
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		}
		
		///<summary>
		///Create Date : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
		
			set
			{
				if (value == _createDate)
				{
					// no change, exit
					return;
				}
		
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}
		
		///<summary>
		///Update User : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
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
					// no change, exit
					return;
				}
		
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		}
		
		///<summary>
		///Update Date : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Date")]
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
					// no change, exit
					return;
				}
		
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		}
		
		///<summary>
		///Delete User : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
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
					// no change, exit
					return;
				}
		
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		}
		
		///<summary>
		///Delete Date : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete Date")]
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
					// no change, exit
					return;
				}
		
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		}
		
		///<summary>
		///RowVersion : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
		
			set
			{
				if (value == _rowVersion)
				{
					// no change, exit
					return;
				}
		
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}
		
		/// <summary>
		/// Delegates to SnippetId, so setting it notifies under "SnippetId".
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return SnippetId;
			}
			set
			{
				SnippetId = value;
			}
		}
		
		public static string FriendlyName
		{
			get
			{
				return "Snippet";
			}
		}
		
		public static string EntityName
		{
			get
			{
				return "Snippet";
			}
		}

		/// <summary>
		/// Initialised here so DivisionsIds is never null on a new instance. A caller can still
		/// assign null.
		/// </summary>
		private List<int> _divisionsIds = new List<int>();
		#endregion
	}
}
