/*
 * Holds a code and its description as two string properties on a ModelBase subclass. Each setter
 * skips a value equal to the stored one; otherwise it stores the new string and then passes it to
 * OnPropertyChanged.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public class CodeModifierModelBase : ModelBase
	{
		private string _code = default(string);
		private string _description = default(string);

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Code")]
		public virtual string Code
		{
			get
			{
				return _code;
			}
			set
			{
				
				// String == compares contents ordinally. An equal but separate string instance, or
				// null over null, returns without notifying, while "a" over "A" counts as a
				// change.
				if(value == _code)
				{
					return;
				}

				_code = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Description")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				
				if(value == _description)
				{
					return;
				}

				_description = value;				
				OnPropertyChanged(value);
			
			}
		}

	}
}
