// Stand-in for the framework's entity naming helpers.
using System;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ORMapping
{
    public static class ORHelper
    {
        /// <summary>The class name without its "BLL" ending: PatientAllergyBLL is "PatientAllergy".</summary>
        public static string GetEntityName(Type t)
        {
            string name = t.Name;
            return name.EndsWith("BLL") ? name.Substring(0, name.Length - 3) : name;
        }

        /// <summary>Whether the property holds the key of the entity type t (false for a type with no table).</summary>
        public static bool IsPrimaryKeyProperty(Type t, string propertyName) =>
            ClassDescriptionAttribute.GetClassDescriptionAttribute(t)?.TableName != null
            && typeof(EntityBase).IsAssignableFrom(t)
            && EntityMap.For(t).Key.Property.Name == propertyName;
    }

    /// <summary>Marks the field that holds a column; KeyField marks the key's.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class FieldMapAttribute : Attribute
    {
        public string FieldName { get; set; }

        public bool KeyField { get; set; }
    }

    public static class EntityNameHelper
    {
        /// <summary>The name the Web API and its models use for the entity.</summary>
        public static string GetAPIName(this EntityBase entity) => GetAPIName(entity.GetType());

        public static string GetAPIName(Type entityType) => entityType == null ? null : ORHelper.GetEntityName(entityType);
    }
}
