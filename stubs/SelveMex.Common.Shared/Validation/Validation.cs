// Stand-in for the framework's validation errors; an error is also an exception a save can throw.
using System;
using System.Collections.Generic;
using SelveMex.Common.Shared;

namespace SelveMex.Common.Shared.Validation
{
    public interface IValidation
    {
        IList<BaseValidationError> ValidationErrors { get; }

        bool Validate();
    }

    public class BaseValidationError : Exception
    {
        public BaseValidationError(string message) : base(message)
        {
        }
    }

    public class PropertyValidationError : BaseValidationError
    {
        public PropertyValidationError(string message, string propertyName) : base(message)
        {
            PropertyName = propertyName;
        }

        /// <summary>The message with {0} standing for the label of the type's property.</summary>
        public PropertyValidationError(string messageFormat, Type type, string propertyName)
            : this(string.Format(messageFormat, PropertyDescriptionAttribute.GetPDA(type.GetProperty(propertyName))?.Label ?? propertyName), propertyName)
        {
        }

        public string PropertyName { get; }
    }

    public class DateRangeValidationError : BaseValidationError
    {
        public DateRangeValidationError(string message, string startPropertyName, string stopPropertyName) : base(message)
        {
            StartPropertyName = startPropertyName;
            StopPropertyName = stopPropertyName;
        }

        public string StartPropertyName { get; }

        public string StopPropertyName { get; }
    }

    /// <summary>A required property of the type has no value.</summary>
    public class RequiredPropertyError : PropertyValidationError
    {
        public RequiredPropertyError(Type type, string propertyName)
            : base((PropertyDescriptionAttribute.GetPDA(type.GetProperty(propertyName))?.Label ?? propertyName) + " is required.", propertyName)
        {
        }
    }
}
