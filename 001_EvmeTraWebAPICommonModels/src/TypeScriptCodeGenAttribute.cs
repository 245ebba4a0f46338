/*
 * Marks a type for TypeScript generation, optionally overriding its generated name.
 */
using System;

namespace EvmeTra.WebAPI.Common.Models
{
	public class TypeScriptCodeGenAttribute : Attribute
	{
		public TypeScriptCodeGenAttribute(string name = null)
		{
			this.Name = name;
		}

		public string Name { get; set; }
	}
}
