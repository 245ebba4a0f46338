using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Util
{
    public static class ParameterViewExtensions
    {
        /// <summary>
        /// Determines if a passed in value for a property is different than the currently stored value.
        /// </summary>
        /// <typeparam name="T"> 
        /// The type of the property.
        /// </typeparam>	
        /// <param name="parameterView">
        /// The parameter view to check. Should be available in OnParametersSet(parameterView).
        /// </param>
        /// <param name="propertyName">
        /// The name of the property.
        /// </param>
        /// <param name="currentValue">
        /// The currently stored value of the property.
        /// </param>
        /// <returns>
        /// True if serviced property and it changed. False otherwise.
        /// </returns>
        public static bool ParameterChanged<T>(this ParameterView parameterView, string propertyName, T currentValue)
        {
            // A propertyName that is absent from the parameter view counts as unchanged.
            foreach (ParameterValue item in parameterView)
            {
                if (item.Name == propertyName)
                {
                    // The cast throws if the incoming value is not a T. Equality uses the default
                    // comparer, so reference types are compared by reference unless they override
                    // Equals.
                    if (!EqualityComparer<T>.Default.Equals((T)item.Value, currentValue))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
