/*
 * Base for code folder models. Its protected constructors mean only derived classes, such as
 * DiagCodeFolderModel, can create one.
 */
using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    public class CodeFolderModel : CodeFolderModelBase
	{
        protected CodeFolderModel() {	}
        protected CodeFolderModel(CodeFolderBLL bllObj) : base(bllObj) {	}
    }
}
