/*
 * Holds a user name, a role and an API version as labeled strings, and is marked for TypeScript
 * code generation so a client-side type can mirror it.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.About
{
    [TypeScriptCodeGen]
    public class AboutModel : ModelBase
    {
        [PropertyDescription(Label = "User Name")]
        public string UserName { get; set; }

        [PropertyDescription(Label = "Role")]
        public string Role { get; set; }

        [PropertyDescription(Label = "API Version")]
        public string APIVersion { get; set; }
    }
}
