/*
 * Error for a missing record, holding either a given message or one built from the entity type's
 * name and the primary key.
 */
using System;
using SelveMex.Common.BLL.ORMapping;

namespace TorsaNia.Common.BLL.ResponseError
{
    public class NotFoundError : ResponseErrorBase
    {
        public NotFoundError(string message)
        {
            Message = message;
        }

        /// <summary>
        /// Use ForEntity<> Version unless entity is not a subclass of EntityBase
        /// </summary>
        public NotFoundError(Type t, int primaryKey)
        {
            Message = $"Unable to find {ORHelper.GetEntityName(t)} with id: {primaryKey}.";
        }

        /// <summary>
        /// Generic shortcut that restricts the type to EntityBase subclasses; with id 12 the
        /// message reads "Unable to find &lt;entity name&gt; with id: 12."
        /// </summary>
        public static NotFoundError ForEntity<T>(int primaryKey) where T : EntityBase
        {
            return new NotFoundError(typeof(T), primaryKey);
        }

        public string Message { get; }
    }
}
