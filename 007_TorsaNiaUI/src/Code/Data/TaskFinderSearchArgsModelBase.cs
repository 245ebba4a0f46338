/*
 * Holds the filter criteria for a task search as a bindable model. Each property wraps a private
 * field, and its setter returns early when the new value equals the stored one; otherwise it
 * stores the value and passes it, with the property name, to the inherited OnPropertyChanged. Most
 * criteria are nullable, so null means that filter was left unset, while SearchType and
 * ExcludeProxyTasks are non-nullable and start at their type defaults. Only Status, SearchType and
 * Page carry DataAnnotations Required attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Derives from ModelBase, which supplies the OnPropertyChanged(value, name) overload that
	/// every setter here calls.
	/// </summary>
	public class TaskFinderSearchArgsModelBase : ModelBase
	{
		#region Fields

		private TaskType? _type;
		private int? _taskTagId;
		private TaskSearchStatus? _status;
		private TaskCriticality? _criticality;
		private DateTime? _createDateFrom;
		private DateTime? _createDateTo;
		private DateTime? _dueDateFrom;
		private DateTime? _dueDateTo;
		private int? _patientId;
		/// <summary>
		/// Starts as an empty list, so AssigningUserIds reads as non-null until a caller assigns
		/// null through the setter.
		/// </summary>
		private List<int> _assigningUserIds = new List<int>();
		private bool _excludeProxyTasks;
		/// <summary>
		/// Not nullable, so a fresh instance holds the enum's default value rather than null.
		/// </summary>
		private TaskFinderSearchType _searchType;
		private int? _page;

		#endregion

		#region Public Properties
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Task Type")]
		public virtual TaskType? Type
		{
			get { return _type; }
			set
			{
				// Lifted equality on the nullable: null to null, or a value to the same value,
				// returns early without notifying, while null to a value or a value to null counts
				// as a change.
				if (value == _type) return;
				_type = value;
				OnPropertyChanged(value, nameof(Type));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Tag Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Task Tag Id")]
		public virtual int? TaskTagId
		{
			get { return _taskTagId; }
			set
			{
				if (value == _taskTagId) return;
				_taskTagId = value;
				OnPropertyChanged(value, nameof(TaskTagId));
			}
		}

		/// <summary>
		/// Status is nullable here, so validation reports "Status is required" for as long as it is
		/// still null.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Status")]
		[Required(ErrorMessage = "Status is required")]
		public virtual TaskSearchStatus? Status
		{
			get { return _status; }
			set
			{
				if (value == _status) return;
				_status = value;
				OnPropertyChanged(value, nameof(Status));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Criticality", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Criticality")]
		public virtual TaskCriticality? Criticality
		{
			get { return _criticality; }
			set
			{
				if (value == _criticality) return;
				_criticality = value;
				OnPropertyChanged(value, nameof(Criticality));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create DAte From", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create DAte From")]
		public virtual DateTime? CreateDateFrom
		{
			get { return _createDateFrom; }
			set
			{
				// DateTime equality compares ticks only, so assigning the same instant with a
				// different DateTimeKind returns early and raises no change.
				if (value == _createDateFrom) return;
				_createDateFrom = value;
				OnPropertyChanged(value, nameof(CreateDateFrom));
			}
		}

		/// <summary>
		/// Each bound is stored on its own, and nothing in this class compares CreateDateFrom with
		/// CreateDateTo; the same holds for the due-date pair.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date To", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date To")]
		public virtual DateTime? CreateDateTo
		{
			get { return _createDateTo; }
			set
			{
				if (value == _createDateTo) return;
				_createDateTo = value;
				OnPropertyChanged(value, nameof(CreateDateTo));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Due Date From", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Due Date From")]
		public virtual DateTime? DueDateFrom
		{
			get { return _dueDateFrom; }
			set
			{
				if (value == _dueDateFrom) return;
				_dueDateFrom = value;
				OnPropertyChanged(value, nameof(DueDateFrom));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Due Date To", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Due Date To")]
		public virtual DateTime? DueDateTo
		{
			get { return _dueDateTo; }
			set
			{
				if (value == _dueDateTo) return;
				_dueDateTo = value;
				OnPropertyChanged(value, nameof(DueDateTo));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Id")]
		public virtual int? PatientId
		{
			get { return _patientId; }
			set
			{
				if (value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value, nameof(PatientId));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Assigning User Ids", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Assigning User Ids")]
		public virtual List<int> AssigningUserIds
		{
			get { return _assigningUserIds; }
			set
			{
				// This is a reference comparison, so assigning a different list with the same
				// contents still notifies. Add or Remove on the current list bypasses this setter
				// and raises nothing.
				if (value == _assigningUserIds) return;
				_assigningUserIds = value;
				OnPropertyChanged(value, nameof(AssigningUserIds));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exclude Proxy Tasks", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Exclude Proxy Tasks")]
		public virtual bool ExcludeProxyTasks
		{
			get { return _excludeProxyTasks; }
			set
			{
				// Default is false, so proxy tasks are not excluded unless a caller sets this.
				if (value == _excludeProxyTasks) return;
				_excludeProxyTasks = value;
				OnPropertyChanged(value, nameof(ExcludeProxyTasks));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Search Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Search Type")]
		[Required(ErrorMessage = "Search Type is required")]
		public virtual TaskFinderSearchType SearchType
		{
			get { return _searchType; }
			set
			{
				// Compares enum values, so re-selecting the current search type does nothing.
				if (value == _searchType) return;
				_searchType = value;
				OnPropertyChanged(value, nameof(SearchType));
			}
		}

		/// <summary>
		/// Page starts null, so validation fails with "Page is required" until a page number is
		/// assigned.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Page")]
		[Required(ErrorMessage = "Page is required")]
		public virtual int? Page
		{
			get { return _page; }
			set
			{
				if (value == _page) return;
				_page = value;
				OnPropertyChanged(value, nameof(Page));
			}
		}
		#endregion
	}
}
