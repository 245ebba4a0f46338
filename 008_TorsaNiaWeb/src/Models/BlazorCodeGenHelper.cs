/*
 * Builds declaration text for code generation by reflecting over model types. It finds classes
 * marked with TypeScriptCodeGenAttribute in the assembly that holds PatientModel, and collects the
 * enums their described properties use. From these it returns strings for enums, import lines,
 * properties, backing fields, validation attributes and PropertyMetadata calls. Property selection
 * always starts from GetAllProps, and the GetPropsFor* filters then split the result by whether a
 * property carries TypeScriptCodeGenReferenceAttribute. Type names pass through GetName, and CLR
 * types map through GetPrimitiveDataType, which falls back to "object", or through GetDataType,
 * which throws on any type it does not map.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Patient;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace TorsaNia.Web.Models 
{
    public static class BlazorCodeGenHelper
    {

        /// <summary>
        /// The equality test on AttributeType matches only TypeScriptCodeGenAttribute itself, not
        /// attributes derived from it. Matching types are returned in the order Assembly.GetTypes
        /// yields them.
        /// </summary>
        public static List<Type> GetClassesToGen()
        {
            List<Type> ret = new List<Type>();
            foreach (Type t in typeof(PatientModel).Assembly.GetTypes())
            {
                if (t.CustomAttributes.ToArray().Any(a => a.AttributeType == typeof(TypeScriptCodeGenAttribute))) 
                {
                    ret.Add(t);
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads each path with Assembly.LoadFrom and concatenates the types of all of them. A path
        /// that cannot be loaded, or a type that cannot be resolved, makes the whole call throw.
        /// </summary>
        public static List<Type> GetTypes(params string[] assemblyPaths)
        {
            var ret = new List<Type>();
            foreach (var assemblyPath in assemblyPaths)
            {
                ret.AddRange(Assembly.LoadFrom(assemblyPath).GetTypes());
            }
            return ret;
        }

        /// <summary>
        /// Emits one enum member per pretty name, each followed by a comma, which C# accepts even
        /// after the last member. MakeFieldName with false returns each name unchanged, so the
        /// names are not adjusted to form identifiers.
        /// </summary>
        public static string GetPrefNameDecl()
        {
            var sb = new StringBuilder();

            sb.AppendLine("\tpublic enum PrefName "); 
            sb.AppendLine("\t{ "); 

            var allowablePrefs = new TorsaNia.Web.Util.Prefs.AllowablePrefs();           
            foreach (var prefName in allowablePrefs.PrefPrettyNames)
            {
                var decl = "\t\t" +MakeFieldName(prefName, false) + ",";
             
                sb.AppendLine(decl);
            }
            sb.AppendLine("\t}");
            return sb.ToString();
        }

        /// <summary>
        /// Scans the same marked types as GetClassesToGen. An enum used by several models appears
        /// once, because Distinct removes repeats, and OrderBy on the name keeps the output order
        /// stable from run to run.
        /// </summary>
        public static List<Type> GetEnumsToGen()
        {
            List<Type> ret = new List<Type>();
            foreach (Type t in typeof(PatientModel).Assembly.GetTypes())
            {
                if (t.CustomAttributes.ToArray().Any(a => a.AttributeType == typeof(TypeScriptCodeGenAttribute))) 
                {
                    foreach (PropertyInfo prop in GetPropsForEnums(t))
                    {
                        Type enumType = GetEnumType(prop);
                        if (enumType != null) ret.Add(enumType);
                    }
                }
            }

            return ret.Distinct().OrderBy(t => t.Name).ToList();
        }

        /// <summary>
        /// Recognises three shapes: an enum, Nullable of an enum, and List of an enum. For example,
        /// int? returns null because its underlying type is not an enum, and an enum array also
        /// returns null because it is not generic.
        /// </summary>
        public static Type GetEnumType(PropertyInfo prop)
        {
            if (prop.PropertyType.IsEnum)
            {
                return prop.PropertyType;
            }
            else if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() ==  typeof(Nullable<>))
            {
                Type enumType = Nullable.GetUnderlyingType(prop.PropertyType);
                if (enumType != null && enumType.IsEnum)
                {
                    return enumType;
                }
            }
            else if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type enumType = prop.PropertyType.GetGenericArguments()[0];
                if (enumType.IsEnum)
                {
                    return enumType;
                }
            }
            return null;
        }

        public static string GetEnumDecl(Type t)
        {
            string baseDecl = "";
            foreach (var name in Enum.GetNames(t))
            {
                if (!string.IsNullOrEmpty(baseDecl)) baseDecl += ",\r\n";
                // Unboxing to int requires the enum's underlying type to be int. Each member is
                // parsed by its own name, so values and descriptions line up name by name.
                int val = (int)Enum.Parse(t, name);
                string descDecl = "\t[Description(\"" + SelveMex.Common.Shared.Util.EnumDescConverter.GetEnumDescription((Enum)Enum.Parse(t, name)) + "\")]";
                baseDecl += $"\t {descDecl} {name} = {val}";
            }
            // Members are joined with ",\r\n", so no comma follows the last one. An enum without
            // members produces an empty body.
            return $"public enum {t.Name} \r\n{{\r\n {baseDecl}\r\n}}";
        }

        /// <summary>
        /// Import attributes are gathered from every type in the given assemblies, not only from
        /// marked types. DistinctBy keeps the first attribute for each ClassName, so a later
        /// attribute with the same class but a different location or import style is dropped.
        /// UseDefaultImport chooses between a default import and a braced named import.
        /// </summary>
        public static string GenerateImports(string[] assemblyPaths)
        {
            StringBuilder sb = new StringBuilder();
            List<TypeScriptCodeGenReferenceAttribute> importAttrs = new List<TypeScriptCodeGenReferenceAttribute>();
            foreach (Type t in GetTypes(assemblyPaths))
            {
                foreach (PropertyInfo prop in GetPropsForImport(t))
                {
                    importAttrs.AddRange(prop.GetCustomAttributes(typeof(TypeScriptCodeGenReferenceAttribute)).Cast<TypeScriptCodeGenReferenceAttribute>());
                }
            }
            foreach (var importAttr in importAttrs.DistinctBy(a => a.ClassName))
            {
                if (importAttr.UseDefaultImport)
                {
                    sb.AppendLine($"import {importAttr.ClassName} from \"{importAttr.RelativeLocation}\"");
                } 
                else 
                {
                    sb.AppendLine($"import {{{importAttr.ClassName}}} from \"{importAttr.RelativeLocation}\"");
                }
            }
            return sb.ToString();
        }

        public static string GetClassName(Type t)
        {
            string name = GetName(t);
            // Requires GetName to return a non-empty string. For example, PatientModel becomes
            // Patient and then PatientModelBase.
            return char.ToUpper(name[0]) + name.Substring(1) + "ModelBase";
        }

        public static string GetInterfaceName(Type t)
        {
            string name = GetName(t);
            return char.ToUpper(name[0]) + name.Substring(1);
        }

        public static string GetBaseClass(Type t)
        {
            if (!IsEntityBase(t))
            {
                return "ModelBase";
            } 
            else 
            {
                return "EntityModelBase";
            }
        }

        public static bool IsEntityBase(Type t)
        {
            // GetInterfaces includes interfaces inherited from base types, so any closed
            // IEntityModelBase<> anywhere in the hierarchy counts.
            return t.GetInterfaces().Where(i => i.IsGenericType).Select(i => i.GetGenericTypeDefinition()).Contains(typeof(IEntityModelBase<>));
        }

        /// <summary>
        /// Walks from modelType up the base chain. At each level, the first generic argument is
        /// searched for a public static FriendlyName field, including fields inherited through
        /// FlattenHierarchy. The first non-empty value wins, and "Not Found" is returned when no
        /// level supplies one.
        /// </summary>
        public static string GetFriendlyName(Type modelType)
        {
            for (Type t = modelType; t != null; t = t.BaseType)
            {
                Type argType = t.GetGenericArguments().FirstOrDefault();
                if (argType != null)
                {
                    string ret = argType.GetFields(BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.Name == "FriendlyName")?.GetValue(null)?.ToString();
                    if (!string.IsNullOrEmpty(ret)) return ret;
                }
            }            
            return "Not Found";
        }

        public static string GetEntityName(Type modelType)
        {
            // Takes the entity type from the first generic argument of the grandparent base type.
            // The null-conditional operators yield a null entityType when the chain is shorter.
            var entityType = modelType?.BaseType?.BaseType?.GetGenericArguments().FirstOrDefault();
            return EntityNameHelper.GetAPIName(entityType);
        }

        public static string GetPKName(Type t)
        {
            if (!IsEntityBase(t))
            {
                throw new Exception("Model not related to EntityBase");
            }

            
            Type entityModelBase = t.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEntityModelBase<>));
            if (entityModelBase == null)
            {
                throw new Exception("Type does not implement IEntityModelBase<>");
            }
            
            // From here on, t is the entity type argument of IEntityModelBase<>, not the model
            // type.
            t = entityModelBase.GetGenericArguments().First();

            // Only non-public instance fields are searched. The first field marked KeyField is
            // returned with its first letter upper-cased, so patientId becomes PatientId. When no
            // field matches, the method returns a message string rather than throwing.
            foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                FieldMapAttribute attribute = field.GetCustomAttribute<FieldMapAttribute>();
                if (attribute != null && attribute.KeyField)
                {
                    return field.Name[0].ToString().ToUpper() + field.Name.Substring(1);
                }
            }
            return "Could not find primary key for Type : " + t.Name;
        }

        private static string GetName(Type t)
        {
            string name = "";
            // Precedence is the attribute's Name when it is non-empty, then the CLR type name.
            TypeScriptCodeGenAttribute tsGenAttr = (TypeScriptCodeGenAttribute)t.GetCustomAttributes().FirstOrDefault(a => a is TypeScriptCodeGenAttribute);
            if (tsGenAttr != null)
            {
                name = tsGenAttr.Name;
            }
            if (string.IsNullOrEmpty(name))
            {
                name = t.Name;
            }
            // Removes one trailing "Model" only, so PatientModel becomes Patient. A type named
            // exactly Model becomes an empty string.
            if (name.EndsWith("Model"))
            {
                name = name.Substring(0, name.Length - "Model".Length);
            }
            return name;
        }

        public static string GetModelKey(Type t)
        {
            return MakeFieldName(GetName(t));
        }


        /// <summary>
        /// With isMemberVar set, an underscore is prepended and the first letter lower-cased, so
        /// FirstName becomes _firstName. Otherwise the name is returned unchanged. A null or empty
        /// name is returned as it is.
        /// </summary>
        public static string MakeFieldName(string fieldName, bool isMemberVar = false)
        {
            if (string.IsNullOrEmpty(fieldName)) return fieldName;
            if (isMemberVar)
            {
                return "_" + fieldName.Substring(0, 1).ToLower() + fieldName.Substring(1);    
            } 
            else 
            {
                return fieldName;
            }
        }

        public static List<PropertyInfo> GetPropsForMetaData(Type t)
        {
            // Metadata excludes reference properties and generic lists, because GetDataType maps
            // only scalar types.
            return GetAllProps(t).Where(f => !HasTypeScriptRefAttr(f) && !IsList(f.PropertyType)).ToList();
        }

        public static List<PropertyInfo> GetPropsForEnums(Type t)
        {
            // Lists are kept here so that List of enum properties reach GetEnumType.
            return GetAllProps(t).Where(f => !HasTypeScriptRefAttr(f)).ToList();
        }

        public static List<PropertyInfo> GetPropsForImport(Type t)
        {
            return GetAllProps(t).Where(HasTypeScriptRefAttr).ToList();
        }

        public static List<PropertyInfo> GetPropsForModel(Type t)
        {
            // Unlike the other filters, this one keeps reference properties and drops only those
            // marked JsonIgnore.
            return GetAllProps(t).Where(p => !p.HasAttribute(typeof(Newtonsoft.Json.JsonIgnoreAttribute))).ToList();
        }

        private static List<PropertyInfo> GetAllProps(Type t)
        {
            // Every filter builds on this base set: public instance properties that carry
            // PropertyDescriptionAttribute.
            return t.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(f => f.CustomAttributes.Any(a => a.AttributeType == typeof(PropertyDescriptionAttribute))).ToList();    
        }

        private static bool HasTypeScriptRefAttr(PropertyInfo f)
        {
            return f.CustomAttributes.Any(a => a.AttributeType == typeof(TypeScriptCodeGenReferenceAttribute));
        }

        public static bool IsList(Type t)
        {
            // Both conditions must hold. List<T> passes, while arrays such as byte[] fail because
            // they are not generic, so they are treated as scalars.
            return (typeof(IList).IsAssignableFrom(t) && t.IsGenericType);
        }

        public static string GetMemberVarDecl(PropertyInfo propInfo, Type classType)
        {
            Attribute attr = propInfo.GetCustomAttributes(typeof(TypeScriptCodeGenReferenceAttribute)).FirstOrDefault();
            // Reference properties get no backing field, because GetPropertyDecl emits them as
            // auto-properties.
            if (attr is TypeScriptCodeGenReferenceAttribute) return "";
            // The "?" marker is added only for Nullable<T>. For example, int? unwraps to int,
            // which gives "private int? _age;".
            string optStr = IsNullable(propInfo.PropertyType) ? "?" : "";
            return   $"private {GetPropertyDataType(propInfo)}{optStr} {MakeFieldName(propInfo.Name, true)}{GetMemberVarInitializer(propInfo)};";
        }

        public static List<string> GetPropertyDecl(PropertyInfo propInfo, Type classType)
        {
            List<string> ret = new List<string>();
            TypeScriptCodeGenReferenceAttribute tsGenRef = propInfo.GetCustomAttributes(typeof(TypeScriptCodeGenReferenceAttribute)).FirstOrDefault() as TypeScriptCodeGenReferenceAttribute;
            if (tsGenRef == null) 
            {
                string optStr = IsNullable(propInfo.PropertyType) ? "?" : "";

                // RowVersion on an entity-based class is emitted as an override, and every other
                // property as virtual.
                string virtStr = (propInfo.Name == "RowVersion" && IsEntityBase(classType)) ? "override " : "virtual ";
                string fieldName = MakeFieldName(propInfo.Name);
                string memVarName = MakeFieldName(propInfo.Name, true);
                ret.Add($"public {virtStr}{GetPropertyDataType(propInfo)}{optStr} {fieldName}");
                ret.Add("{");
                ret.Add($"\tget => {memVarName};");
                ret.Add("\tset ");
                ret.Add("\t{");
                // The equality guard stops OnPropertyChanged from firing when the assigned value
                // does not change the field.
                ret.Add($"\t\tif(value == {memVarName}) return;");
                ret.Add($"\t\t{memVarName} = value;");
                ret.Add($"\t\tOnPropertyChanged(value,nameof({fieldName}));");
                ret.Add("\t}");
                ret.Add("}");
            }
            else 
            {
                // Collections of references get a List initializer after the auto-property, while
                // single references get none.
                ret.Add($"public virtual {GetComplexPropertyDataType(propInfo, tsGenRef)} {MakeFieldName(propInfo.Name)} {{get; set;}}{GetComplexPropertyDataTypeInitializer(propInfo, tsGenRef)}");
            }
            return ret;
        }

        public static List<string> GetPropertyAttributes(PropertyInfo propInfo)
        {
            // The description attribute's own ToString output is the first line. The Label also
            // appears inside the MaxLength and Required error messages, and MaxLength is emitted
            // only for string properties with a positive limit.
            PropertyDescriptionAttribute pda = PropertyDescriptionAttribute.GetPDA(propInfo);
            if (pda == null) return new List<string>();
            
            List<string> ret = new List<string>();
            ret.Add(pda.ToString());
            if (!string.IsNullOrEmpty(pda.Label)) ret.Add($"[DisplayName(\"{pda.Label}\")]");
            if (propInfo.PropertyType == typeof(string) && pda.MaxLength > 0) ret.Add($"[MaxLength({pda.MaxLength},ErrorMessage=\"{pda.Label} exceeds maximum length of {pda.MaxLength}\")]");
            if (pda.Required) ret.Add($@"[Required(ErrorMessage=""{pda.Label} is required"")]");
            return ret;
        }

        public static string GetInterfacePropertyDecl(PropertyInfo propInfo)
        {
            if (IsList(propInfo.PropertyType))
            {
                // A list whose element type is a class becomes an array of that class's GetName.
                // Other lists fall through to GetPropertyDataType and become List<...>.
                if (propInfo.PropertyType.GetGenericArguments()[0].IsClass)
                {
                    return MakeFieldName(propInfo.Name) + ": " + GetName(propInfo.PropertyType.GetGenericArguments()[0]) + "[];";
                }
                return MakeFieldName(propInfo.Name) + ": " + GetPropertyDataType(propInfo) + ";";
            }
            return MakeFieldName(propInfo.Name) + ": " + GetPropertyDataType(propInfo) + ";";
        }

        private static string GetComplexPropertyDataType(PropertyInfo pi, TypeScriptCodeGenReferenceAttribute refAttr)
        {
            string ct = GetComplexPropertyName(refAttr);
            // Any type implementing IEnumerable counts as a collection here, including string,
            // which is broader than the test in IsList.
            if (pi.PropertyType.GetInterfaces().Any(t => t == typeof(IEnumerable)))
            {
                return "List<" + ct + ">";
            }
            else 
            {
                return ct;
            }
        }

        private static string GetComplexPropertyName(TypeScriptCodeGenReferenceAttribute refAttr)
        {
            string ct = refAttr.ClassName;
            // For example, Patient becomes PatientModel, while PatientModel is left unchanged.
            if (!ct.EndsWith("Model"))
            {
                ct = ct + "Model";
            }
            
            return ct;
        }

        private static string GetComplexPropertyDataTypeInitializer(PropertyInfo pi, TypeScriptCodeGenReferenceAttribute refAttr)
        {
            string ct = GetComplexPropertyName(refAttr);
            if (pi.PropertyType.GetInterfaces().Any(t => t == typeof(IEnumerable)))
            {
                return " = new List<" + ct + ">();";
            } 
            else 
            {
                return "";
            }
        }

        public static string GeneratePropertyMetadata(Type t, PropertyInfo propInfo)
        {
            var pda = propInfo.GetCustomAttribute<PropertyDescriptionAttribute>();

            // The key path has the form models.<key>.properties.<prop>, and Required is written in
            // lower case as true or false. Label and Hint are inserted into the quotes without
            // escaping. GetPropsForMetaData guarantees that pda is present.
            return $@"PropertyMetadata({"models." + GetModelKey(t) + ".properties." + MakeFieldName(propInfo.Name)}, {GetDataType(propInfo)}, LogicalFieldType.{ pda.LogicalFieldType }, {pda.Required.ToString().ToLower()},""{pda.Label}"",""{pda.Hint}"",{pda.MaxLength},{pda.Scale})";
        }

        public static string GetPropertyDataType(PropertyInfo propInfo)
        {
            if (IsList(propInfo.PropertyType))
            {
                Type t = propInfo.PropertyType.GetTypeInfo().GenericTypeArguments[0];
                return "List<" + GetPrimitiveDataType(t, propInfo.Name) + ">";
            }
            else
            {
                return GetPrimitiveDataType(propInfo.PropertyType, propInfo.Name);
            }
        }

        public static string GetMemberVarInitializer(PropertyInfo propInfo)
        {
            if (IsList(propInfo.PropertyType))
            {
                Type t = propInfo.PropertyType.GetTypeInfo().GenericTypeArguments[0];
                return " = new List<" + GetPrimitiveDataType(t, propInfo.Name) + ">()";
            }
            else
            {
                return "";
            }
        }

        private static bool IsNullable(Type t)
        {
            return (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        /// <summary>
        /// The propName argument is only null-checked. Nullable types are unwrapped first, byte[]
        /// maps to "string", and any unmatched type becomes "object".
        /// </summary>
        private static string GetPrimitiveDataType(Type t, string propName)
        {
            if (propName == null) throw new ArgumentNullException(nameof(propName));
            if (IsNullable(t))
            {
                t = Nullable.GetUnderlyingType(t);
            }
            if (t == typeof(string)) return "string";
            if (t != null && t.IsEnum) return t.Name;
            if (t == typeof(int)) return "int";
            if (t == typeof(DateTime)) return "DateTime";
            if (t == typeof(bool)) return "bool";
            if (t == typeof(decimal)) return "decimal";
            if (t == typeof(double)) return "double";
            if (t == typeof(byte[])) return "string";
            return "object";
        }

        /// <summary>
        /// Enums share DataType.Int with int, and double shares DataType.Decimal with decimal. Any
        /// other type throws, so metadata properties must use one of the mapped types.
        /// </summary>
        private static string GetDataType(PropertyInfo propInfo)
        {
            Type t = propInfo.PropertyType;
            if (t.IsGenericType && t.GetGenericTypeDefinition() ==  typeof(Nullable<>))
            {
                t = Nullable.GetUnderlyingType(propInfo.PropertyType);
            }
            if (t == typeof(string)) return "DataType.String";
            if ((t != null && t.IsEnum) || (t == typeof(int)) ) return "DataType.Int";
            if (t == typeof(DateTime)) return "DataType.DateTime";
            if (t == typeof(bool)) return "DataType.Boolean";
            if (t == typeof(decimal) || t == typeof(double)) return "DataType.Decimal";
            throw new Exception($"Unexpected property type: {propInfo.PropertyType} for {propInfo.Name}");
        }


    }
}
