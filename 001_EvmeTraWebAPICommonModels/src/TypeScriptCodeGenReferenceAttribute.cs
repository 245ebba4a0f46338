/*
 * Marks a property as referring to another generated TypeScript class, giving its class name, the
 * import path, and whether the import is a default or a named one.
 */
using System;

namespace EvmeTra.WebAPI.Common.Models
{
	public class TypeScriptCodeGenReferenceAttribute : Attribute
	{
		public TypeScriptCodeGenReferenceAttribute(string className, string relativeLocation, bool useDefaultImport = true)
		{
			this.ClassName = className;
			this.RelativeLocation = relativeLocation;
			this.UseDefaultImport = useDefaultImport;
		}

		public string ClassName { get; set; }
		public string RelativeLocation { get; set; }
		public bool UseDefaultImport { get; set; }
	}
}
