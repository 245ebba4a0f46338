// Stand-in for the framework's table metadata, read from the entity classes of the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.Query
{
    public class ColumnInfo
    {
        public string Name { get; set; }

        public DataType DataType { get; set; }
    }

    public class TableInfo
    {
        public string Name { get; set; }

        /// <summary>By upper-case column name.</summary>
        public Dictionary<string, ColumnInfo> Columns { get; } = new Dictionary<string, ColumnInfo>();
    }

    public static class TableInfoMgr
    {
        private static readonly Lazy<Dictionary<string, TableInfo>> tables = new Lazy<Dictionary<string, TableInfo>>(Read);

        /// <summary>By upper-case table name.</summary>
        public static Dictionary<string, TableInfo> Tables => tables.Value;

        private static Dictionary<string, TableInfo> Read()
        {
            var result = new Dictionary<string, TableInfo>();
            IEnumerable<Type> entityTypes = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a =>
                {
                    try { return a.GetTypes(); }
                    catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
                })
                .Where(t => typeof(EntityBase).IsAssignableFrom(t) && !t.IsAbstract
                            && ClassDescriptionAttribute.GetClassDescriptionAttribute(t)?.TableName != null);
            foreach (Type t in entityTypes)
            {
                EntityMap map = EntityMap.For(t);
                string name = map.TableName.ToUpperInvariant();
                if (!result.TryGetValue(name, out TableInfo table))
                    result[name] = table = new TableInfo { Name = name };
                foreach (EntityField f in map.Fields)
                    table.Columns[f.FieldName.ToUpperInvariant()] = new ColumnInfo { Name = f.FieldName, DataType = TypeOf(f.Type) };
            }
            return result;
        }

        private static DataType TypeOf(Type t)
        {
            if (t.IsEnum) return DataType.Enum;
            if (t == typeof(int) || t == typeof(long) || t == typeof(short)) return DataType.Int;
            if (t == typeof(decimal) || t == typeof(double) || t == typeof(float)) return DataType.Decimal;
            if (t == typeof(DateTime)) return DataType.DateTime;
            if (t == typeof(bool)) return DataType.Boolean;
            if (t == typeof(byte[])) return DataType.Binary;
            return DataType.String;
        }
    }
}
