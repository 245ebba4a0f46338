// Stand-in for the framework's validatable base: checks each property's PropertyDescription (Required, MaxLength).
using System.Collections.Generic;
using System.Reflection;
using SelveMex.Common.Shared.Validation;

namespace SelveMex.Common.Shared
{
    public class BaseSimple : IValidation
    {
        public virtual bool Dirty { get; protected set; }

        public IList<BaseValidationError> ValidationErrors { get; } = new List<BaseValidationError>();

        /// <summary>Takes the values as they are now as unchanged.</summary>
        public virtual void AcceptChanges()
        {
            Dirty = false;
        }

        public bool Validate()
        {
            ValidationErrors.Clear();
            return InternalValidate();
        }

        protected virtual bool InternalValidate()
        {
            foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyDescriptionAttribute pda = PropertyDescriptionAttribute.GetPDA(pi);
                if (pda == null || pi.GetIndexParameters().Length != 0)
                    continue;
                object value = pi.GetValue(this);
                string label = pda.Label ?? pi.Name;
                if (pda.Required && (value == null || value is string s && s.Length == 0))
                    ValidationErrors.Add(new PropertyValidationError(label + " is required.", pi.Name));
                else if (pda.MaxLength > 0 && value is string str && str.Length > pda.MaxLength)
                    ValidationErrors.Add(new PropertyValidationError(
                        label + " cannot be longer than " + pda.MaxLength + " characters.", pi.Name));
            }
            return ValidationErrors.Count == 0;
        }
    }
}
