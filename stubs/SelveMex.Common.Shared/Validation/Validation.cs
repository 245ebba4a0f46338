// Stand-in for the framework's validation errors; an error is also an exception a save can throw.
using System;
using System.Collections.Generic;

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
}
