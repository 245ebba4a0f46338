/*
 * Turns a business-layer BaseObject into a wrapper holding its context string, level and a list of
 * child element wrappers. Each child wrapper is built by FormElementWrapperFactory according to
 * the child's runtime type.
 */
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.Shared;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Forms
{
    public class BaseObjectWrapper
    {
        /// <summary>
        /// Starts FormElements as an empty list so the loop below can add to it.
        /// </summary>
        public BaseObjectWrapper()
        {
            FormElements = new List<FormElementWrapper>();
        }

        public BaseObjectWrapper(BaseObject bo)
            : this()
        {
            ContextString = bo.ContextString;
            Level = bo.Level;

            // Wrapper constructors chain back to this one, so nested elements are wrapped
            // recursively, depth first.
            foreach (var fe in bo.FormElements)
            {
                var wrapper = FormElementWrapperFactory.LoadWrapper(fe);
                FormElements.Add(wrapper);
            }
        }

        [PropertyDescription]
        public string ContextString { get; set; }
        [PropertyDescription]
        public int Level { get; set; }
        [PropertyDescription]
        public List<FormElementWrapper> FormElements { get; set; }
    }
}
