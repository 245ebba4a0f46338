/*
 * Pairs a tag's display text with its numeric id, its task type and a required flag in a bindable
 * model that has no validation attributes. Each setter returns early on an equal value; otherwise
 * it stores the value and passes it, with the property name, to the inherited OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TorsaNia.UI.Code.Data
{
	public class TaskTagHelperModelBase : ModelBase
	{
		#region Fields

		private TaskType? _taskType;
		private string _tag;
		/// <summary>
		/// Nullable, so a flag that has not been set stays distinct from false.
		/// </summary>
		private bool? _required;
		private int? _tagId;

		#endregion

		#region Public Properties
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Task Type")]
		public virtual TaskType? TaskType
		{
			get { return _taskType; }
			set
			{
				if (value == _taskType) return;
				_taskType = value;
				OnPropertyChanged(value, nameof(TaskType));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Tag")]
		public virtual string Tag
		{
			get { return _tag; }
			set
			{
				// String == compares contents, so an equal string assigned again raises no change.
				if (value == _tag) return;
				_tag = value;
				OnPropertyChanged(value, nameof(Tag));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Required", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Required")]
		public virtual bool? Required
		{
			get { return _required; }
			set
			{
				if (value == _required) return;
				_required = value;
				OnPropertyChanged(value, nameof(Required));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Tag Id")]
		public virtual int? TagId
		{
			get { return _tagId; }
			set
			{
				// Null to null returns early, while switching between null and an id notifies.
				if (value == _tagId) return;
				_tagId = value;
				OnPropertyChanged(value, nameof(TagId));
			}
		}
		#endregion
	}
}
