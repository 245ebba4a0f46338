/*
 * Models one folder of the problem list tree, with its type, display order, open state, last
 * review and child folders. Each property stores its value in a private field and calls
 * OnPropertyChanged only when the value changes. Child folders are ProblemListFolderModel
 * instances held in a List, which is how the tree nests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// One folder of the problem list tree and its child folders.
	/// </summary>
	public class ProblemListFolderModelBase : ModelBase
	{
		private ProblemListFolderType _folderType;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Folder Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Folder Type")]
		public virtual ProblemListFolderType FolderType
		{
			get
			{
				return _folderType;
			}
			set
			{
				if (value == _folderType)
					return;

				_folderType = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Decimal equality is by value, so setting 1.00 when 1.0 is stored counts as equal and
		/// raises no notification.
		/// </summary>
		private decimal _visibleIndex;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Visible Index", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Visible Index")]
		public virtual decimal VisibleIndex
		{
			get
			{
				return _visibleIndex;
			}
			set
			{
				if (value == _visibleIndex)
					return;

				_visibleIndex = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// A plain bool, so a new folder starts with Open false.
		/// </summary>
		private bool _open;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Open", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Is Open")]
		public virtual bool Open
		{
			get
			{
				return _open;
			}
			set
			{
				if (value == _open)
					return;

				_open = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Children starts null until a list is assigned. The setter compares references, so Add or
		/// Remove on the current list raises no notification; only assigning a different list
		/// instance does.
		/// </summary>
		private List<TorsaNia.UI.Code.Data.Problem.ProblemListFolderModel> _children;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Children", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Children")]
		public virtual List<TorsaNia.UI.Code.Data.Problem.ProblemListFolderModel> Children
		{
			get
			{
				return _children;
			}
			set
			{
				if (value == _children)
					return;

				_children = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// LastReviewed and LastReviewedBy are set independently; nothing here keeps the date and
		/// the reviewer in step.
		/// </summary>
		private DateTime? _lastReviewed;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Reviewed", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Last Reviewed")]
		public virtual DateTime? LastReviewed
		{
			get
			{
				return _lastReviewed;
			}
			set
			{
				if (value == _lastReviewed)
					return;

				_lastReviewed = value;

				OnPropertyChanged(value);
			}
		}

		private string _lastReviewedBy;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Reviewed By", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Last Reviewed By")]
		public virtual string LastReviewedBy
		{
			get
			{
				return _lastReviewedBy;
			}
			set
			{
				if (value == _lastReviewedBy)
					return;

				_lastReviewedBy = value;

				OnPropertyChanged(value);
			}
		}

	}
}
