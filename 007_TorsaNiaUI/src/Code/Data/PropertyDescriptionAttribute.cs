/*
 * Declares a property attribute holding form metadata such as label, hint, required flag, lengths
 * and ordering, and finds it again by reflection. GetPDA by type and name first resolves the
 * property, then walks base types until it finds an attribute. The copying constructor builds a
 * new attribute from that lookup.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.AspNetCore.Components.Forms;
using SelveMex.Common.Shared.Exceptions;


namespace TorsaNia.UI.Code.Data
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyDescriptionAttribute : Attribute
    {
        public PropertyDescriptionAttribute()
        {
        }

        /// <summary>
        /// Copies every property from the attribute found for the named property. If the lookup
        /// returns null, reading pda's members throws a NullReferenceException.
        /// </summary>
        public PropertyDescriptionAttribute(Type type, string propertyName)
        {
            var pda = GetPDA(type, propertyName);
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
            object[] item = pi.GetCustomAttributes(typeof(PropertyDescriptionAttribute), true);
            if (item.Length > 0)
                return (PropertyDescriptionAttribute)item[0];

            // PropertyInfo.GetCustomAttributes ignores its inherit flag, so an override without
            // the attribute is not found above. This step moves to the base type's same-named
            // property. For example, a subclass override of Description resolves to
            // MedicationFinderViewModelBase's attribute.
            if (pi.DeclaringType.BaseType != typeof(object))
            {
                PropertyInfo baseProp = pi.DeclaringType.BaseType.GetProperty(pi.Name);
                if (baseProp is null)
                {
                    return null;
                }

                return GetPDA(baseProp);
            }
            return null;
        }

        /// <summary>
        /// Looks the property up on the runtime type of the expression's model object and checks
        /// only that property, without the base-type walk that GetPDA does. Returns null when
        /// either the property or its attribute is absent.
        /// </summary>
        public static PropertyDescriptionAttribute GetFromPropertyExpression<T>(Expression<Func<T>> expr)
        {
            FieldIdentifier fi = FieldIdentifier.Create<T>(expr);

            PropertyInfo prop = fi.Model.GetType().GetProperty(fi.FieldName);

            if(prop is null)
            {
                return null;
            }

            return (prop.GetCustomAttributes(typeof(PropertyDescriptionAttribute), true).FirstOrDefault() as PropertyDescriptionAttribute);

        }

        public static PropertyDescriptionAttribute GetPDA(Type t, string propertyName)
        {
            PropertyInfo pi = t.GetProperty(propertyName);
            if (pi == null)
            {
                // A missing property throws here, whereas a property that exists without the
                // attribute yields null.
                throw new DravivelException(string.Format("Type {0} does not have a {1}.", t, propertyName));
            }

            return GetPDA(pi);
        }

        public bool Required { get; set; }

        public int MaxLength { get; set; }

        public int Scale { get; set; }

        public LogicalFieldType LogicalFieldType { get; set; }

        public string Label { get; set; }

        public string FieldName { get; set; }

        public string Description { get; set; }

        public string Hint { get; set; }

        public bool Reportable { get; set; }

        /// <summary>
        /// UIOrder defaults to -1 rather than 0, so an unset order can be told apart from an
        /// explicit zero.
        /// </summary>
        public int UIOrder { get; set; } = -1;


        public string ParentTable { get; set; }
    }

}
