/*
 * Generates TypeScript source text from .NET types found by reflection in assemblies loaded from
 * file paths. Types marked with TypeScriptCodeGenAttribute are selected. Their public properties
 * with PropertyDescription drive property declarations, metadata calls, model key structures and
 * enum declarations. TypeScriptCodeGenReferenceAttribute on a property produces import lines and
 * typed references. Names are built by stripping a trailing "Model" and changing the case of the
 * first letter, and unsupported property types throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util;
using EvmeTra.WebAPI.Common.Util.Prefs;

namespace EvmeTra.WebAPI.Common.Models
{
	public static class TypeScriptCodeGenHelper
	{
		/// <summary>
		/// CustomAttributes lists only attributes applied directly to each type, so a type is not
		/// selected just because it derives from a marked base.
		/// </summary>
		public static List<Type> GetClassesToGen(params string[] assemblyPaths)
		{
			var ret = new List<Type>();
			var types = GetTypes(assemblyPaths);
			foreach (var t in types)
			{
				if (t.CustomAttributes.ToArray().Any(a => a.AttributeType == typeof(TypeScriptCodeGenAttribute)))
				{
					ret.Add(t);
				}
			}
			return ret;
		}

		/// <summary>
		/// Each path is loaded with Assembly.LoadFrom and all its types are appended; if a path is
		/// listed twice, its types appear twice.
		/// </summary>
		public static List<Type> GetTypes(params string[] assemblyPaths)
		{
			var ret = new List<Type>();
			foreach (var assPath in assemblyPaths)
			{
				var ass = Assembly.LoadFrom(assPath);
				var types = ass.GetTypes();
				ret.AddRange(types);
			}
			return ret;
		}
		/// <summary>
		/// Every matching type is built with Activator.CreateInstance to read its names, so it must
		/// be concrete with a public parameterless constructor; names are not deduplicated.
		/// </summary>
		public static string GetPrefNameDecl(params string[] assemblyPaths)
		{
			var b = new StringBuilder();
			var type = typeof(IAllowablePrefs);
			var names = new List<string>();

			foreach (var assPath in assemblyPaths)
			{
				var ass = Assembly.LoadFrom(assPath);
				var types = ass.GetTypes().Where(a => type.IsAssignableFrom(a));
				foreach (var t in types)
				{
					var an = (IAllowablePrefs)Activator.CreateInstance(t);
					names.AddRange(an.PrefPrettyNames);
				}
			}
			b.AppendLine("export class PrefName {");
			foreach (var name in names)
			{
				// For example, "MaxRows" becomes "\t get maxRows(){ return 'MaxRows'; }".
				var s = "\t get " + MakeFieldName(name) + "(){ return '" + name + "'; }";
				b.AppendLine(s);
			}
			b.AppendLine("}");
			return b.ToString();
		}

		#region gen Enums

		/// <summary>
		/// Collects enum and nullable-enum property types from marked types, skipping
		/// reference-attributed and list properties. The result is deduplicated and ordered by
		/// simple name.
		/// </summary>
		public static List<Type> GetEnumsToGen(params string[] assemblyPaths)
		{
			var enumsToGen = new List<Type>();
			var types = GetTypes(assemblyPaths);
			foreach (var t in types)
			{
				if (t.CustomAttributes.ToArray().Any(a => a.AttributeType == typeof(TypeScriptCodeGenAttribute)))
				{
					var props = GetPropsForEnums(t);
					foreach (var p in props)
					{
						if (p.PropertyType.IsEnum)
						{
							enumsToGen.Add(p.PropertyType);
						}
						else if (p.PropertyType.IsGenericType &&
							p.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
						{
							Type tt = Nullable.GetUnderlyingType(p.PropertyType);
							if (tt.IsEnum)
							{
								enumsToGen.Add(tt);
							}
						}
					}
				}
			}

			return enumsToGen.Distinct().OrderBy(t => t.Name).ToList();
		}
		/// <summary>
		/// For enum Color { Red = 1, Blue = 2 } this gives "export enum Color" with "\tRed =
		/// 1,\r\n\tBlue = 2" in braces, then Color["descriptions"] mapping "1" and "2" to their
		/// descriptions.
		/// </summary>
		public static string GetEnumDecl(Type t)
		{
			string body = "";
			string desc = "";

			foreach (var s in Enum.GetNames(t))
			{
				if (!string.IsNullOrEmpty(body)) body += ",\r\n";
				if (!string.IsNullOrEmpty(desc)) desc += ",\r\n";

				// The unboxing cast requires an int underlying type; an enum based on long or byte
				// throws InvalidCastException here.
				int enumVALUE = (int)Enum.Parse(t, s);

				body += "\t" + s + " = " + enumVALUE.ToString();
				desc += "\t\"" + enumVALUE.ToString() + "\" : \"" + EnumDescConverter.GetEnumDescription(t, s) + "\"";
			}

			string str = String.Format("export enum {0} \r\n{{\r\n {1}\r\n}}", t.Name, body);
			string ds = string.Format("{0}[\"descriptions\"] = {{\r\n{1}\r\n}}", t.Name, desc);

			return str + "\r\n\r\n" + ds;
		}
		/// <summary>
		/// Each entry maps an enum's name to the enum object itself, for example "Color" : Color;
		/// the comma after the last entry is accepted in a TypeScript object literal.
		/// </summary>
		public static string GetEnumNameMap(params string[] assemblyPaths)
		{
			var ret = "export let enumNameMap = {";
			var enumsToGen = GetEnumsToGen(assemblyPaths);
			foreach (var t in enumsToGen)
			{
				ret += "\r\n\t\"" + t.Name + "\" : " + t.Name + ",";
			}

			ret += "\r\n}";

			return ret;
		}

		#endregion gen Enums

		/// <summary>
		/// Scans every type in the assemblies, marked or not, and keeps one reference per
		/// ClassName. Address with "./address" gives import Address from "./address", or import
		/// {Address} from "./address" when UseDefaultImport is false.
		/// </summary>
		public static string GenerateImports(string[] assemblyPaths)
		{
			var b = new StringBuilder();
			var atts = new List<TypeScriptCodeGenReferenceAttribute>();
			var types = GetTypes(assemblyPaths);
			foreach (Type t in types)
			{
				var props = GetPropsForImport(t);
				foreach (var p in props)
				{
					var attrs = p.GetCustomAttributes(typeof(TypeScriptCodeGenReferenceAttribute)).Cast<TypeScriptCodeGenReferenceAttribute>();
					atts.AddRange(attrs);
				}
			}
			var modelReferences = atts.DistinctBy(a => a.ClassName);

			foreach (var att in modelReferences)
			{
				if (att.UseDefaultImport)
				{
					b.AppendLine("import " + att.ClassName + " from \"" + att.RelativeLocation + "\"");
				}
				else
				{
					b.AppendLine("import {" + att.ClassName + "} from \"" + att.RelativeLocation + "\"");
				}
			}

			return b.ToString();
		}

		/// <summary>
		/// CustomerModel becomes "Customer" and then "CustomerBase"; GetInterfaceName gives
		/// "Customer". A name that is exactly "Model" is stripped to empty, and indexing n[0] then
		/// throws.
		/// </summary>
		public static string GetClassName(Type t)
		{
			var n = GetName(t);

			return n[0].ToString().ToUpper() + n.Substring(1) + "Base";
		}
		public static string GetInterfaceName(Type t)
		{
			var n = GetName(t);

			return n[0].ToString().ToUpper() + n.Substring(1);
		}
		/// <summary>
		/// Only generic interfaces are compared, by their open definition, so any
		/// IEntityModelBase&lt;X&gt; selects EntityModelBase.
		/// </summary>
		public static string GetBaseClass(Type t)
		{
			var genericInterfaces = t.GetInterfaces().Where(i => i.IsGenericType).Select(i => i.GetGenericTypeDefinition());
			if (genericInterfaces.Contains(typeof(IEntityModelBase<>)))
			{
				return "EntityModelBase";
			}
			return "ModelBase";
		}

		/// <summary>
		/// A non-empty Name on the attribute wins over the type name; the "Model" suffix is removed
		/// in both cases.
		/// </summary>
		private static string GetName(Type t)
		{
			var n = "";
			var a = t.GetCustomAttributes().FirstOrDefault(x => x is TypeScriptCodeGenAttribute) as TypeScriptCodeGenAttribute;
			if (a != null)
			{
				n = a.Name;
			}
			if (string.IsNullOrEmpty(n))
			{
				n = t.Name;
			}
			if (n.EndsWith("Model"))
			{
				n = n.Substring(0, n.Length - "Model".Length);
			}

			return n;
		}

		public static string GetModelKey(Type t)
		{
			return MakeFieldName(GetName(t));
		}

		/// <summary>
		/// For CustomerModel with FirstName, this emits getters name returning 'customer' and
		/// firstName returning 'firstName', with a comma after every property but the last.
		/// </summary>
		public static string GetModelStructure(Type t)
		{
			StringBuilder b = new StringBuilder();

			b.AppendLine("{");
			b.AppendLine("\tget name() { return '" + GetModelKey(t) + "'; },");
			b.AppendLine("\tget properties() {");
			b.AppendLine("\t\treturn {");

			var props = GetPropsForModel(t).ToArray();
			foreach (var prop in props)
			{
				var s = "\t\t\tget " + MakeFieldName(prop.Name) + "() { return '" + MakeFieldName(prop.Name) + "'; }";
				if (prop != props.Last())
				{
					s += ",";
				}

				b.AppendLine(s);
			}

			b.AppendLine("\t\t}");
			b.AppendLine("\t}");
			b.AppendLine("}");

			return b.ToString();
		}

		/// <summary>
		/// Only the first character is lowered, so "ID" becomes "iD"; an empty string throws.
		/// </summary>
		public static string MakeFieldName(string fieldName)
		{
			return char.ToLower(fieldName[0]) + fieldName.Substring(1);
		}
		#region props related
		public static List<PropertyInfo> GetPropsForMetaData(Type t)
		{
			return GetAllProps(t).Where(f => !HasTypeScriptRefAttr(f) && !IsList(f.PropertyType)).ToList();
		}
		public static List<PropertyInfo> GetPropsForEnums(Type t)
		{
			return GetAllProps(t).Where(f => !HasTypeScriptRefAttr(f) && !IsList(f.PropertyType)).ToList();
		}
		public static List<PropertyInfo> GetPropsForImport(Type t)
		{
			return GetAllProps(t).Where(HasTypeScriptRefAttr).ToList();
		}
		public static List<PropertyInfo> GetPropsForModel(Type t)
		{
			return GetAllProps(t);
		}
		private static List<PropertyInfo> GetAllProps(Type t)
		{
			return t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => f.CustomAttributes.Any(a => a.AttributeType == typeof(PropertyDescriptionAttribute))).ToList();
		}
		private static bool HasTypeScriptRefAttr(PropertyInfo f)
		{
			return f.CustomAttributes.Any(a => a.AttributeType == typeof(TypeScriptCodeGenReferenceAttribute));
		}
		/// <summary>
		/// Requires a generic type implementing IList: List&lt;int&gt; qualifies, but int[] does
		/// not, so arrays go to the primitive type mapping and throw there.
		/// </summary>
		public static bool IsList(Type t)
		{
			return typeof(System.Collections.IList).IsAssignableFrom(t) && t.IsGenericType;
		}
		#endregion props related

		#region property declaration
		/// <summary>
		/// An undecorated property gives "public name : type = null;". A reference-attributed
		/// List&lt;Address&gt; Addresses gives "public addresses : Address[] = [];" because any
		/// IEnumerable type, string included, takes the array form.
		/// </summary>
		public static string GetPropertyDecl(PropertyInfo propInfo)
		{
			var refAttr = propInfo.GetCustomAttributes(typeof(TypeScriptCodeGenReferenceAttribute)).FirstOrDefault() as TypeScriptCodeGenReferenceAttribute;

			if (refAttr == null)
			{
				return "public " + MakeFieldName(propInfo.Name) + " : " + GetPropertyDataType(propInfo) + " = null;";
			}
			else
			{
				return "public " + MakeFieldName(propInfo.Name) + " : " + GetComplexPropertyDataType(propInfo, refAttr);
			}
		}
		/// <summary>
		/// A list of a class uses the generated name of the element type, so
		/// List&lt;OrderLineModel&gt; Lines gives "lines: OrderLine[];".
		/// </summary>
		public static string GetInterfacePropertyDecl(PropertyInfo propInfo)
		{
			if (IsList(propInfo.PropertyType))
			{
				if (propInfo.PropertyType.GetGenericArguments()[0].IsClass)
				{
					return MakeFieldName(propInfo.Name) + ": " + GetName(propInfo.PropertyType.GetGenericArguments()[0]) + "[];";
				}
				else
				{
					return MakeFieldName(propInfo.Name) + ": " + GetPropertyDataType(propInfo) + ";";
				}
			}
			else
			{
				return MakeFieldName(propInfo.Name) + ": " + GetPropertyDataType(propInfo) + ";";
			}
		}
		private static string GetComplexPropertyDataType(PropertyInfo pi, TypeScriptCodeGenReferenceAttribute refAttr)
		{
			var interfaces = pi.PropertyType.GetInterfaces();
			if (interfaces.Any(t => t == typeof(System.Collections.IEnumerable)))
			{
				return refAttr.ClassName + "[] = [];";
			}
			return refAttr.ClassName + " = null;";
		}


		#endregion property declaration

		/// <summary>
		/// The property must carry PropertyDescription. A required string FirstName on
		/// CustomerModel gives PropertyMetadata(models.customer.properties.firstName,
		/// DataType.String, LogicalFieldType.&lt;value&gt;,
		/// true,"&lt;label&gt;","&lt;hint&gt;",&lt;maxLength&gt;,&lt;scale&gt;), and a null Label
		/// or Hint becomes an empty string.
		/// </summary>
		public static string GeneratePropertyMetadata(Type t, PropertyInfo propInfo)
		{
			var attr = propInfo.GetCustomAttribute<PropertyDescriptionAttribute>();

			return string.Format(@"PropertyMetadata({0}, {1}, LogicalFieldType.{2}, {3},""{4}"",""{5}"",{6},{7})",
				"models." + GetModelKey(t) + ".properties." + MakeFieldName(propInfo.Name),
				GetDataType(propInfo),
				attr.LogicalFieldType,
				attr.Required.ToString().ToLower(), attr.Label, attr.Hint, attr.MaxLength, attr.Scale
			);
		}

		#region data type
		private static string GetPropertyDataType(PropertyInfo propInfo)
		{
			if (IsList(propInfo.PropertyType))
			{
				return GetPrimitiveDataType(propInfo.PropertyType.GetTypeInfo().GenericTypeArguments[0], propInfo.Name) + "[]";
			}
			return GetPrimitiveDataType(propInfo.PropertyType, propInfo.Name);
		}
		/// <summary>
		/// Nullable types are unwrapped first; int, decimal and double all map to number, and an
		/// enum maps to its own name. Other types, such as long or Guid, throw with the property
		/// name.
		/// </summary>
		private static string GetPrimitiveDataType(Type pt, string propName)
		{
			if (pt.IsGenericType && pt.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				pt = Nullable.GetUnderlyingType(pt);
			}

			if (pt == typeof(string)) return "string";

			if (pt.IsEnum) return pt.Name;

			if (pt == typeof(Int32)) return "number";

			if (pt == typeof(DateTime)) return "Date";

			if (pt == typeof(bool)) return "boolean";

			if (pt == typeof(decimal) || pt == typeof(double)) return "number";

			throw new Exception(string.Format("Unexpected property type: {0} for {1}", pt, propName));
		}

		/// <summary>
		/// Enums map to DataType.Int like Int32. Lists are not unwrapped here, so callers pass
		/// non-list properties, as GetPropsForMetaData provides.
		/// </summary>
		private static string GetDataType(PropertyInfo propInfo)
		{
			Type pt = propInfo.PropertyType;
			if (pt.IsGenericType && pt.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				pt = Nullable.GetUnderlyingType(propInfo.PropertyType);
			}

			if (pt == typeof(string)) return "DataType.String";

			if (pt.IsEnum || pt == typeof(Int32)) return "DataType.Int";

			if (pt == typeof(DateTime)) return "DataType.DateTime";

			if (pt == typeof(bool)) return "DataType.Boolean";

			if (pt == typeof(decimal)) return "DataType.Decimal";
			if (pt == typeof(double)) return "DataType.Decimal";

			throw new Exception(string.Format("Unexpected property type: {0} for {1}", propInfo.PropertyType, propInfo.Name));
		}
		#endregion data type
	}
}
