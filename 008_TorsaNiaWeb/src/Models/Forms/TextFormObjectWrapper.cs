/*
 * Wraps a TextFormObject, adding its TextLength to what the base wrapper copies. The parameterless
 * constructor leaves TextLength at zero.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Forms
{
    public class TextFormObjectWrapper : FormObjectWrapper
    {
        [CoverageExclude]
        public TextFormObjectWrapper()
        { }

        public TextFormObjectWrapper(TextFormObject tfo)
            : base(tfo)
        {
            TextLength = tfo.TextLength;
        }

        [PropertyDescription]
        public int TextLength { get; set; }
    }
}
