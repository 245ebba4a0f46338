/*
 * Wraps an UploadFormObject using only what the base FormObjectWrapper copies, with no properties
 * of its own.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Forms
{
    public class UploadFormObjectWrapper : FormObjectWrapper
    {
        [CoverageExclude]
        public UploadFormObjectWrapper()
        { }



        public UploadFormObjectWrapper(UploadFormObject formObject)
            : base(formObject)
        {
        }
    }
}
