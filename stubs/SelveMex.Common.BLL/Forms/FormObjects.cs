// Stand-in for the framework's form object kinds (text, check box, yes/no, lists, multi-entry, numeric, date/time, info, upload, sub-form) of the forms engine in Form.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using SelveMex.Common.BLL.Forms.FormElements;

namespace SelveMex.Common.BLL.Forms
{
    /// <summary>What a form and its elements share: the name of the object in its encounter, its depth, its elements.</summary>
    public abstract class BaseObject
    {
        public abstract string ContextString { get; }

        /// <summary>0 for the form, 1 for its elements, 2 for those of a sub-form.</summary>
        [XmlIgnore]
        public int Level { get; set; }

        [XmlIgnore]
        public virtual IEnumerable<FormElement> FormElements => Enumerable.Empty<FormElement>();
    }
}

namespace SelveMex.Common.BLL
{
    /// <summary>Makes the CSS style of a form element from its font ("Family, size[, Bold][, Italic]") and colour.</summary>
    public static class StyleHelper
    {
        public static string MakeStyle(string font, string color)
        {
            var style = new List<string>();
            string[] parts = (font ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToArray();
            if (parts.Length > 0)
                style.Add("font-family:" + parts[0]);
            foreach (string part in parts.Skip(1))
            {
                if (decimal.TryParse(part.Replace("pt", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal size))
                    style.Add("font-size:" + size.ToString(CultureInfo.InvariantCulture) + "pt");
                else if (part.Equals("Bold", StringComparison.OrdinalIgnoreCase))
                    style.Add("font-weight:bold");
                else if (part.Equals("Italic", StringComparison.OrdinalIgnoreCase))
                    style.Add("font-style:italic");
            }
            if (!string.IsNullOrEmpty(color))
                style.Add("color:" + color);
            return string.Join(";", style);
        }
    }
}

namespace SelveMex.Common.BLL.Forms.FormElements
{
    public enum FormElementType
    {
        Object,
        Folder,
        BranchObject,
        BranchForm = 6,
    }

    public enum FormObjectType
    {
        [Description("Text")]
        Text,
        [Description("Check Box")]
        CheckBox,
        [Description("Yes/No Selection")]
        YesNoSelection,
        [Description("Drop Down List")]
        DropDownList,
        [Description("Multi-Entry")]
        MultiEntry = 5,
        [Description("Informational")]
        Info = 8,
        [Description("Numeric")]
        Numeric = 10,
        [Description("DateTime")]
        DateTime = 11,
        [Description("Upload")]
        Upload = 12,
    }

    public enum DateTimeEntryMethod
    {
        DateOnly,
        TimeOnly
    }

    public enum LabelPlacement
    {
        [Description("Span Both Columns")]
        BothColumns,
        [Description("Left Column")]
        LeftColumn,
        [Description("Right Column")]
        RightColumn
    }

    /// <summary>One choice of a selection object.</summary>
    public class Selection
    {
        [XmlAttribute]
        public int SelectionID { get; set; }

        [XmlAttribute]
        public string SelectionValue { get; set; }

        [XmlAttribute]
        public bool IsDefault { get; set; }

        [XmlAttribute]
        public bool Abnormal { get; set; }

        [XmlAttribute]
        public int DisplayOrder { get; set; }
    }

    public class TextFormObject : FormObject
    {
        [XmlAttribute]
        public int TextLength { get; set; }

        public override FormObjectType FormObjectType => FormObjectType.Text;
    }

    /// <summary>An object whose value is one of its selections (or, with ShowOtherEntry, free text).</summary>
    public abstract class SelectionFormObjectBase : FormObject
    {
        [XmlElement("Selection")]
        public List<Selection> Selections { get; set; } = new List<Selection>();

        [XmlAttribute]
        public bool ShowOtherEntry { get; set; }

        /// <summary>Whether the value is one of the selections.</summary>
        public virtual bool MatchesAny() => Selections.Any(s => s.SelectionValue == Value);
    }

    public class CheckBoxFormObject : SelectionFormObjectBase
    {
        public CheckBoxFormObject()
        {
            Type = "Checkbox";
        }

        public override FormObjectType FormObjectType => FormObjectType.CheckBox;
    }

    public class YesNoFormObject : SelectionFormObjectBase
    {
        public override FormObjectType FormObjectType => FormObjectType.YesNoSelection;
    }

    public class DropDownListFormObject : SelectionFormObjectBase
    {
        [XmlAttribute]
        public bool DisplayAsRadiogroup { get; set; }

        public override FormObjectType FormObjectType => FormObjectType.DropDownList;
    }

    /// <summary>An object of several values, kept in its value separated by '\'; those that are no selection are its other value.</summary>
    public class MultiEntryFormObject : SelectionFormObjectBase
    {
        public const char SelectionDelim = '\\';

        public override FormObjectType FormObjectType => FormObjectType.MultiEntry;

        [XmlIgnore]
        public IEnumerable<string> EditValues => string.IsNullOrEmpty(Value) ? Enumerable.Empty<string>() : Value.Split(SelectionDelim);

        public string OtherValue
        {
            get
            {
                string[] others = EditValues.Where(v => v != "" && Selections.All(s => s.SelectionValue != v)).ToArray();
                return others.Length == 0 ? null : string.Join(SelectionDelim.ToString(), others);
            }
        }

        public override bool MatchesAny() => OtherValue == null;
    }

    public class InfoFormObject : FormObject
    {
        [XmlAttribute]
        public LabelPlacement LabelPlacement { get; set; }

        public override FormObjectType FormObjectType => FormObjectType.Info;
    }

    public class NumericFormObject : FormObject
    {
        [XmlIgnore]
        public int? DecimalPlaces { get; set; }

        [XmlIgnore]
        public decimal? MinEntry { get; set; }

        [XmlIgnore]
        public decimal? MaxEntry { get; set; }

        [XmlAttribute("DecimalPlaces")]
        public string DecimalPlacesText { get => DecimalPlaces?.ToString(CultureInfo.InvariantCulture); set => DecimalPlaces = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value, CultureInfo.InvariantCulture); }

        [XmlAttribute("MinEntry")]
        public string MinEntryText { get => MinEntry?.ToString(CultureInfo.InvariantCulture); set => MinEntry = string.IsNullOrEmpty(value) ? (decimal?)null : decimal.Parse(value, CultureInfo.InvariantCulture); }

        [XmlAttribute("MaxEntry")]
        public string MaxEntryText { get => MaxEntry?.ToString(CultureInfo.InvariantCulture); set => MaxEntry = string.IsNullOrEmpty(value) ? (decimal?)null : decimal.Parse(value, CultureInfo.InvariantCulture); }

        public override FormObjectType FormObjectType => FormObjectType.Numeric;
    }

    public class DateTimeFormObject : FormObject
    {
        [XmlAttribute]
        public DateTimeEntryMethod DateTimeEntryMethod { get; set; }

        /// <summary>The value as a date and time; null when empty or not a date.</summary>
        public DateTime? EditValueAsDateTime =>
            DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : (DateTime?)null;

        public override FormObjectType FormObjectType => FormObjectType.DateTime;
    }

    public class UploadFormObject : FormObject
    {
        public override FormObjectType FormObjectType => FormObjectType.Upload;
    }

    /// <summary>A form placed in another, with its own objects.</summary>
    public class SubFormObject : FormElement
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public bool ShowTitle { get; set; }

        [XmlElement("Object", typeof(FormObject))]
        [XmlElement("Text", typeof(TextFormObject))]
        [XmlElement("CheckBox", typeof(CheckBoxFormObject))]
        [XmlElement("YesNo", typeof(YesNoFormObject))]
        [XmlElement("DropDownList", typeof(DropDownListFormObject))]
        [XmlElement("MultiEntry", typeof(MultiEntryFormObject))]
        [XmlElement("Info", typeof(InfoFormObject))]
        [XmlElement("Numeric", typeof(NumericFormObject))]
        [XmlElement("DateTime", typeof(DateTimeFormObject))]
        [XmlElement("Upload", typeof(UploadFormObject))]
        public List<FormObject> Objects { get; set; } = new List<FormObject>();

        public override FormElementType FormElementType => FormElementType.BranchForm;

        [XmlIgnore]
        public override IEnumerable<FormElement> FormElements => Objects.Where(o => !o.Deleted);
    }
}
