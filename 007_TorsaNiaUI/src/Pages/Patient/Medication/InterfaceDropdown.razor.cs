/*
 * Combo box for choosing an interface by id. Its list comes from a lookup chosen by medication
 * type: the outside-pharmacy lookup for OutsidePharmacy, and the in-house medication interface
 * lookup for every other type. The list is loaded once, the first time parameters arrive with a
 * non-null MedicationType; later type changes do not reload it. A selection updates InterfaceId
 * locally and is reported through InterfaceIdChanged, which supports @bind-InterfaceId.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Interfaces;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Medication;

public class InterfaceDropdown : PhsComponentBase
{
    /// <summary>
    /// Null until the lookup completes, and the combo is rendered with that null data in the
    /// meantime.
    /// </summary>
    private LookupResult? interfaces;
    private bool initialized;

    [Inject]
	private IInterfaceRepo intfRepo { get; set; } = default!;

    [Inject]
    private ICachedPrefRepo prefRepo { get; set; } = default!;

    [Inject]
    private IMessageSvc MsgSvc { get; set; } = default!;

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; } = default!;

    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public MedicationType? MedicationType { get; set; }

    [Parameter]
    public int? InterfaceId { get; set; }

    [Parameter]
    public EventCallback<int?> InterfaceIdChanged { get; set; }

	[Parameter]
	public bool IsNew { get; set; }


	protected override void BuildRenderTree( RenderTreeBuilder builder )
	{
		builder.OpenComponent<PhsComboLookup>( 0 );
		builder.AddComponentParameter( 1, "Data", interfaces );
		builder.AddComponentParameter( 2, "Value", InterfaceId );
		builder.AddComponentParameter( 3, "ValueExpression", (Expression<Func<int?>>) ( () => InterfaceId ) );
		builder.AddComponentParameter( 4, "ValueChanged", EventCallback.Factory.Create<int?>( this, ValueChanged ) );
		builder.AddComponentParameter( 5, "ReadOnly", ReadOnly );
		builder.CloseComponent();
	}

	protected override async Task OnParametersSetAsync()
	{
		// initialized is set before the await, so a parameter update that arrives during the load
		// does not start a second load.
		if ( MedicationType != null && !initialized )
		{
			initialized = true;
			await ProcessingSvc.ShowAndInvoke( async () =>
			{
				LookupName which = MedicationType == Code.Data.MedicationType.OutsidePharmacy ? LookupName.OutsidePharmacy : LookupName.InHouseMedInterface;
				// The current InterfaceId is passed along with the lookup name when the list is
				// requested.
				var arg = LookupArg.Make( which, InterfaceId );
				interfaces = (await LookupRepo.Get( arg )).Result!;
			} );
		}
	}

	private async Task ValueChanged( int? value )
	{
		// Setting InterfaceId here keeps the combo showing the choice even if the parent does not
		// bind the value back.
		InterfaceId = value;
		await InterfaceIdChanged.InvokeAsync( value );
	}
}
