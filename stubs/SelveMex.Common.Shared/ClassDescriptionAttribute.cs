// Stand-in for the framework's class description: a friendly name, and for an entity its table.
using System;

namespace SelveMex.Common.Shared
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ClassDescriptionAttribute : Attribute
    {
        public string FriendlyName { get; set; }

        /// <summary>The table an entity is stored in.</summary>
        public string TableName { get; set; }

        /// <summary>The key column; TableName + "_ID" when not given.</summary>
        public string KeyField { get; set; }

        /// <summary>
        /// For a class that shares its table with the other classes of its hierarchy: the value of the
        /// table's TYPE_DISCRIM column that marks its rows (the class name).
        /// </summary>
        public string TypeDiscrim { get; set; }

        /// <summary>Whether saves of the entity write change history (DATA_AUDIT).</summary>
        public bool DataAudited { get; set; } = true;

        public static ClassDescriptionAttribute GetClassDescriptionAttribute(Type t)
        {
            return (ClassDescriptionAttribute)GetCustomAttribute(t, typeof(ClassDescriptionAttribute), true);
        }
    }
}
