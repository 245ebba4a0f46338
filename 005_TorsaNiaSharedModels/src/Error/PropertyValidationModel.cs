/*
 * Pairs a property name with its validation message, turning the name into camel case so it
 * matches serialized field names.
 */
using System;

namespace TorsaNia.Shared.Models.Error
{
    public class PropertyValidationModel
    {
        public PropertyValidationModel(string propertyName, string message)
        {
            // "PasswordHash" becomes "passwordHash"; a null or empty name leaves PropertyName
            // null.
            if (!string.IsNullOrEmpty(propertyName))
                PropertyName = $"{propertyName.Substring(0, 1).ToLower()}{propertyName.Substring(1)}";
            Message = message;
        }

        public string PropertyName { get; set; }

        public string Message { get; set; }
    }
}
