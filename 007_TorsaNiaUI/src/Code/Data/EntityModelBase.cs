using System;
using System.Reflection;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Every model with a properly named UniqueNumber field will extend this class. 
    /// It provides the foundation for generic methods in the repository class, such as delete and update
    /// </summary>
    public abstract class EntityModelBase : ModelBase, IEntityModelBase
    {
        [QueryStringIgnore]
        public object this[string propertyName]
        {
            get
            {
                PropertyInfo propertyInfo = GetPropertyInfo(propertyName);
                return propertyInfo.GetValue(this, null);
            }
        }

        protected PropertyInfo GetPropertyInfo(string propertyName)
        {
            // A null or empty name is rejected here before any reflection is attempted.
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName argument cannot be null.");
            }

            //Nested Properties are not supported and cause errors if checked here.
            const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            // The lookup is case-sensitive because IgnoreCase is not set, and it throws
            // AmbiguousMatchException if a derived type hides a property with the same name.
            PropertyInfo? propertyInfo = GetType().GetProperty(propertyName, bindingFlags);

            if (propertyInfo == null)
            {
                throw new DravivelException("Cannot find property " + propertyName + " on object " + GetType().Name);
            }

            return propertyInfo;
        }

        /// <summary>
        /// Both null and 0 mean the entity has not been stored yet.
        /// </summary>
        public bool IsNew => UniqueNumber == 0 || UniqueNumber is null;
        public abstract int? UniqueNumber { get; set; }
        public abstract string RowVersion { get; set; }
    }
}
