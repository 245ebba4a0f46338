using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ModelBase : BaseSimple, IModelId
    {
        /// <summary>
        /// Derived from the runtime type, so each subclass gets its own key without overriding this
        /// member.
        /// </summary>
        public virtual string ModelId => TypeScriptCodeGenHelper.GetModelKey(GetType());

        /// <summary>
        /// Kept out of the JSON so internal change tracking does not appear in API payloads.
        /// </summary>
        [JsonIgnore]
        public override bool Dirty => base.Dirty;

    }




    /// <summary>
    /// Used to announce which property(ies) should not have a required attribute.
    /// </summary>
    /// <remarks>This can be valuable when creating a serach model around a model that has required fields but allow the serach by those requried fields to be optional. 
    /// A search model and the validateate method should be able to negotiate the searching of store procudres to populate the results. Using these two methods are not required.</remarks>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IgnoreRequiredAttribute : Attribute
    {
        /// <summary>
        /// One attribute names one property; AllowMultiple lets a class exempt several properties
        /// by repeating it.
        /// </summary>
        public IgnoreRequiredAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }
    }

}
