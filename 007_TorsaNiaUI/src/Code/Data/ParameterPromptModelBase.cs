/*
 * Holds the settings of one parameter prompt shown when a query runs, as a bindable model built on
 * ModelBase. Each scalar property pairs a private field with a setter. The setter returns early
 * when the incoming value equals the stored one; otherwise it stores the value and then calls
 * OnPropertyChanged with the new value, so the field is already updated when that call runs. The
 * attributes on each property give the label, hint and required flag that display and validation
 * code read. Lookup items sit in a plain list that raises no notification of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Adds no constructor or logic beyond its properties, so every value starts at its type default
/// until a caller assigns one: null for the strings, objects and nullable expression, false for the
/// flags, and the value 0 for each enum.
/// </summary>
public class ParameterPromptModelBase : ModelBase
    {
        /// <summary>
        /// Read and written only through Label, so writing the field directly would skip the change
        /// notification.
        /// </summary>
        private string _label;
        private DataType _dataType;
        private LogicalFieldType _logicalFieldType;
        private bool _showLogicalFieldType;
        private bool _readOnly;
        private object _defaultValue;
        /// <summary>
        /// Nullable, so null means no default expression is set; the setter's comparison treats two
        /// nulls as equal and raises nothing.
        /// </summary>
        private DefaultExpression? _defaultExpression;
        private bool _supportsDefaultExpression;
        private bool _supportsLookup;
        /// <summary>
        /// Nothing in this class derives this value from DefaultValue or DefaultExpression; it
        /// changes only when InitialEditorValue is assigned.
        /// </summary>
        private object _initialEditorValue;

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Label", Description = "", Hint = "The label presented to the user when the query is run.", ParentTable = "")]
        [DisplayName("Label")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Label is required")]
        public virtual string Label
        {
            get { return _label; }
            set
            {
                // Strings compare by content with ==, so assigning an equal string built elsewhere
                // is a no-op, and so is null to null, while null to an empty string counts as a
                // change.
                if (value == _label) return;
                _label = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Data Type", Description = "", Hint = "The type of the data for this parameter.", ParentTable = "")]
        [DisplayName("Data Type")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Data Type is required")]
        public virtual DataType DataType
        {
            get { return _dataType; }
            set
            {
                // Both sides are enum values, so the comparison is on their underlying numbers,
                // and reassigning the current data type raises nothing.
                if (value == _dataType) return;
                _dataType = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Label", Description = "", Hint = "The Logical Field Type for the Data Type selected.", ParentTable = "")]
        [DisplayName("Label")]
        public virtual LogicalFieldType LogicalFieldType
        {
            get { return _logicalFieldType; }
            set
            {
                if (value == _logicalFieldType) return;
                _logicalFieldType = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show Logical Field Type", Description = "", Hint = "Show the Logical Field Type for the Data Type selected.", ParentTable = "")]
        [DisplayName("Show Logical Field Type")]
        public virtual bool ShowLogicalFieldType
        {
            get { return _showLogicalFieldType; }
            set
            {
                if (value == _showLogicalFieldType) return;
                _showLogicalFieldType = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Read Only", Description = "", Hint = "When true the prompt cannot be modified by the user although it is displayed.", ParentTable = "")]
        [DisplayName("Read Only")]
        public virtual bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                if (value == _readOnly) return;
                _readOnly = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Value", Description = "", Hint = "The default value presented when the prompt is displayed.", ParentTable = "")]
        [DisplayName("Default Value")]
        public virtual object DefaultValue
        {
            get { return _defaultValue; }
            set
            {
                // With object operands == compares references, so a number or date equal to the
                // stored one but boxed separately still counts as a change and raises
                // OnPropertyChanged; the same holds for InitialEditorValue.
                if (value == _defaultValue) return;
                _defaultValue = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Expression", Description = "", Hint = "Evaluates to a default value.", ParentTable = "")]
        [DisplayName("Default Expression")]
        public virtual DefaultExpression? DefaultExpression
        {
            get { return _defaultExpression; }
            set
            {
                if (value == _defaultExpression) return;
                _defaultExpression = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Supports Default Expression", Description = "", Hint = "When true the prompt supports a default expression.", ParentTable = "")]
        [DisplayName("Supports Default Expression")]
        public virtual bool SupportsDefaultExpression
        {
            get { return _supportsDefaultExpression; }
            set
            {
                if (value == _supportsDefaultExpression) return;
                _supportsDefaultExpression = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Supports Lookup", Description = "", Hint = "When true the prompt supports a lookup.", ParentTable = "")]
        [DisplayName("Supports Lookup")]
        public virtual bool SupportsLookup
        {
            get { return _supportsLookup; }
            set
            {
                if (value == _supportsLookup) return;
                _supportsLookup = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Initial Editor Value", Description = "", Hint = "Will either be null, the default expression or default value", ParentTable = "")]
        [DisplayName("Initial Editor Value")]
        public virtual object InitialEditorValue
        {
            get { return _initialEditorValue; }
            set
            {
                if (value == _initialEditorValue) return;
                _initialEditorValue = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Auto-property with no notification: adding or removing items, or replacing the list,
        /// raises nothing through OnPropertyChanged. It starts as an empty list, so it stays
        /// non-null unless a caller sets it to null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lookup Items", Description = "", Hint = "The list of items to display in a lookup.", ParentTable = "")]
        [DisplayName("Lookup Items")]
        public virtual List<LookupItemModel> LookupItems { get; set; } = new List<LookupItemModel>();

    }
