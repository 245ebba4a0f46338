/*
 * Empty component with no markup; rendering it produces nothing.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorsaNia.UI.Pages.Patient
{
	public class _Imports : ComponentBase
	{
		protected override void BuildRenderTree(RenderTreeBuilder __builder)
		{
		}
	}
}
