/*
 * Holds an optional label id, a name and a LabelType. Each setter returns when the new value
 * equals the stored one, and otherwise stores it and calls OnPropertyChanged with the value and
 * property name. No Required or MaxLength attributes are applied, so no property here is enforced
 * by attribute validation.
 */
#pragma warning disable 1591

namespace TorsaNia.UI.Code.Data
{
    public class LabelFinderViewModelBase : ModelBase
    {
        private int? _labelId;

        private string _name;

        private LabelType _labelType;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Label Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Label Id")]
        public virtual int? LabelId
        {
            get
            {
                return this._labelId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._labelId;
                // Two-part check: null and 0 both give 0 from GetValueOrDefault but differ in
                // HasValue, so going from null to 0 notifies, while 3 to 3 returns.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._labelId = value;
                    this.OnPropertyChanged(value, "LabelId");
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Name")]
        public virtual string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                // Ordinal string comparison, so a Name differing only in case, such as "Flu"
                // versus "flu", counts as a change.
                if (value == this._name)
                {
                    return;
                }

                this._name = value;
                this.OnPropertyChanged(value, "Name");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Label Type", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Label Type")]
        public virtual LabelType LabelType
        {
            get
            {
                return this._labelType;
            }
            set
            {
                // A new instance holds the field's default LabelType until assigned, so assigning
                // a value equal to that default first raises nothing.
                if (value == this._labelType)
                {
                    return;
                }

                this._labelType = value;
                this.OnPropertyChanged(value, "LabelType");
            }
        }
    }
}
