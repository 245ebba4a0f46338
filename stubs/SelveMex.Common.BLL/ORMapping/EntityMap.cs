// The column mapping of an entity class, read once from its attributes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ORMapping
{
    public class EntityField
    {
        public EntityField(PropertyInfo property, string fieldName)
        {
            Property = property;
            FieldName = fieldName;
            Type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        }

        public PropertyInfo Property { get; }

        public string FieldName { get; }

        /// <summary>The property type without Nullable.</summary>
        public Type Type { get; }

        public object Get(object entity) => Property.GetValue(entity);

        /// <summary>Sets a value read from the database, converting it to the property's type.</summary>
        public void SetFromDb(object entity, object value)
        {
            if (value == null || value is DBNull)
                Property.SetValue(entity, null);
            else if (Type.IsEnum)
                Property.SetValue(entity, Enum.ToObject(Type, Convert.ToInt32(value)));
            else if (Type.IsInstanceOfType(value))
                Property.SetValue(entity, value);
            else
                Property.SetValue(entity, Convert.ChangeType(value, Type));
        }
    }

    public class EntityMap
    {
        private static readonly ConcurrentDictionary<Type, EntityMap> maps = new ConcurrentDictionary<Type, EntityMap>();

        private EntityMap(Type type)
        {
            ClassDescriptionAttribute cda = ClassDescriptionAttribute.GetClassDescriptionAttribute(type);
            if (cda?.TableName == null)
                throw new InvalidOperationException(type.Name + " has no [ClassDescription(TableName = ...)].");
            TableName = cda.TableName;
            KeyField = cda.KeyField ?? TableName + "_ID";
            DataAudited = cda.DataAudited;
            FriendlyName = cda.FriendlyName;
            TypeDiscrim = cda.TypeDiscrim;
            foreach (PropertyInfo pi in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                string field = PropertyDescriptionAttribute.GetPDA(pi)?.FieldName;
                if (field != null)
                    Fields.Add(new EntityField(pi, field));
                else if (IsChildCollection(pi.PropertyType))
                    ChildCollections.Add(pi);
            }
            Key = Fields.FirstOrDefault(f => f.FieldName == KeyField)
                  ?? throw new InvalidOperationException(type.Name + " has no property for its key " + KeyField + ".");
        }

        /// <summary>A List of entities, or a BindingListCachedDelete of them (or a class of one).</summary>
        private static bool IsChildCollection(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(BindingListCachedDelete<>)))
                    return typeof(EntityBase).IsAssignableFrom(t.GetGenericArguments()[0]);
            return false;
        }

        public static EntityMap For(Type type) => maps.GetOrAdd(type, t => new EntityMap(t));

        public const string TypeDiscrimField = "TYPE_DISCRIM";

        /// <summary>The TYPE_DISCRIM value of this class's rows; null for a class with a table of its own or a hierarchy's base.</summary>
        public string TypeDiscrim { get; }

        /// <summary>Whether the table holds rows of several classes, told apart by TYPE_DISCRIM.</summary>
        public bool IsHierarchy => Field(TypeDiscrimField) != null;

        private List<Type> subclasses;

        /// <summary>The classes below this one that share its table.</summary>
        private List<Type> Subclasses(Type type) =>
            subclasses ?? (subclasses = type.Assembly.GetTypes()
                .Where(t => t != type && type.IsAssignableFrom(t) && !t.IsAbstract
                            && ClassDescriptionAttribute.GetClassDescriptionAttribute(t)?.TableName == TableName)
                .ToList());

        /// <summary>The class of a row of this class's table: the subclass its TYPE_DISCRIM names, else this class.</summary>
        public Type TypeOfRow(Type type, object typeDiscrim) =>
            typeDiscrim as string == null ? type : Subclasses(type).FirstOrDefault(t => For(t).TypeDiscrim == (string)typeDiscrim) ?? type;

        /// <summary>The columns of this class and, for a hierarchy, of its subclasses.</summary>
        public List<string> SelectFields(Type type)
        {
            IEnumerable<string> fields = Fields.Select(f => f.FieldName);
            if (IsHierarchy)
                fields = fields.Concat(Subclasses(type).SelectMany(t => For(t).Fields.Select(f => f.FieldName)));
            return fields.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        public string TableName { get; }

        /// <summary>The table as SQL names it (quoted: PROCEDURE is a reserved word).</summary>
        public string SqlTableName => "`" + TableName + "`";

        public string KeyField { get; }

        public EntityField Key { get; }

        public bool DataAudited { get; }

        public string FriendlyName { get; }

        public List<EntityField> Fields { get; } = new List<EntityField>();

        /// <summary>List properties of entities, loaded through EntityBase.Children.</summary>
        public List<PropertyInfo> ChildCollections { get; } = new List<PropertyInfo>();

        public EntityField Field(string fieldName) =>
            Fields.FirstOrDefault(f => string.Equals(f.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        public EntityField FieldOfProperty(string propertyName) =>
            Fields.FirstOrDefault(f => f.Property.Name == propertyName);
    }
}
