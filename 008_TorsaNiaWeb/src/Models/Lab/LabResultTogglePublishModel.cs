/*
 * Carries a request to change one lab result's publish state. The result id and RowVersion are
 * marked required, while the do-not-publish reason is optional text.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lab;

[TypeScriptCodeGen]
public class LabResultTogglePublishModel : BaseSimple
{
	[PropertyDescription(Label="Lab Result Id", Required=true)]
	public int LabResultId { get; set; }
	[PropertyDescription(Label="Publish")]
	public bool Publish { get; set; }
	[PropertyDescription(Label="Do Not Publish Reason")]
	public string DoNotPublishReason { get; set; }
	[PropertyDescription(Label="RowVersion", Required=true)]
	public string RowVersion { get; set; }
}
