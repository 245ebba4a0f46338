// Stand-in for the framework's property description; members as the UI's Code/Data copy holds them.
// On an entity (SelveMex.Common.BLL.ORMapping.EntityBase) FieldName names the property's column.
using System;
using System.Reflection;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.Shared
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyDescriptionAttribute : Attribute
    {
        public PropertyDescriptionAttribute()
        {
        }

        public PropertyDescriptionAttribute(LogicalFieldType logicalFieldType)
        {
            LogicalFieldType = logicalFieldType;
        }

        /// <summary>Copies the description of the named property of type (which must have one).</summary>
        public PropertyDescriptionAttribute(Type type, string propertyName)
        {
            PropertyDescriptionAttribute pda = GetPDA(type.GetProperty(propertyName));
            Required = pda.Required;
            FieldName = pda.FieldName;
            MaxLength = pda.MaxLength;
            Scale = pda.Scale;
            LogicalFieldType = pda.LogicalFieldType;
            Reportable = pda.Reportable;
            Label = pda.Label;
            Description = pda.Description;
            Hint = pda.Hint;
            UIOrder = pda.UIOrder;
            ParentTable = pda.ParentTable;
        }

        public static PropertyDescriptionAttribute GetPDA(PropertyInfo pi)
        {
            return (PropertyDescriptionAttribute)pi.GetCustomAttribute(typeof(PropertyDescriptionAttribute), true);
        }

        public bool Required { get; set; }

        public int MaxLength { get; set; }

        public int Scale { get; set; }

        public LogicalFieldType LogicalFieldType { get; set; }

        public string Label { get; set; }

        public string FieldName { get; set; }

        public string Description { get; set; }

        public string Hint { get; set; }

        public string DisplayFormat { get; set; }

        public bool Reportable { get; set; }

        public int UIOrder { get; set; } = -1;

        public string ParentTable { get; set; }
    }
}
