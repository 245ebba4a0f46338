// Stand-in for the framework's entity naming helpers.
using System;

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
    }

    public static class EntityNameHelper
    {
        /// <summary>The name the Web API and its models use for the entity.</summary>
        public static string GetAPIName(this EntityBase entity) => GetAPIName(entity.GetType());

        public static string GetAPIName(Type entityType) => entityType == null ? null : ORHelper.GetEntityName(entityType);
    }
}
