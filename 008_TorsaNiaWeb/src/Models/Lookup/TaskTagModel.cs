/*
 * Web model for TaskTagBLL records that adds the list of applicable division ids and a row version
 * string, and fills the division ids from the business object's division links.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
	[TypeScriptCodeGen()]
	public class TaskTagModel : TaskTagModelBase
	{
		[PropertyDescription(Label = "Applicable Division")]
		public List<int> DivisionIds { get; set; } = new List<int>();

		[PropertyDescription(Label = "RowVersion")]
		public string RowVersion { get; set; }

		public TaskTagModel()
			: base()
		{ }

		public TaskTagModel(TaskTagBLL bllObj)
			: base(bllObj)
		{
			// DivisionIds has no counterpart on the entity; it is filled from the links below.
			Mapper.MapAllExcept(this, bllObj, MapDirection.EntityToModel, new List<string> { nameof(DivisionIds) });

			// Runs after the bulk mapping, adding one id per link in link order with duplicates
			// kept; each link's DivisionId must hold a value, since Value is read.
			bllObj.AllTaskTagDivisions.ForEach(d => DivisionIds.Add(d.DivisionId.Value));
		}
	}
}
