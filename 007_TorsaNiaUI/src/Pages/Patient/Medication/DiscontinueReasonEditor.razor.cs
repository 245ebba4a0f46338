/*
 * Renders the edit form for discontinuing a medication: a read-only description, a stop date, and
 * two memos for the discontinue reason and an internal note, each bound directly to a property of
 * Model. The render tree is built by hand. BuildRenderTree emits nothing until SetParametersAsync
 * has received a new Model instance and built an EditContext for it. When a different Model
 * arrives, the component subscribes to its PropertyChanged event and relays each notification
 * through ModelChanged, so a parent using @bind-Model sees edits as they happen. Validate runs
 * validation through that same EditContext, and Dispose unsubscribes from the Model currently
 * held.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Medication;

public class DiscontinueReasonEditor : PhsComponentBase, IDisposable
{
	// these 2 are necessary to make the 2-way binding syntax (e.g. @bind-Model) work with this component
	[Parameter]
	public MedDiscontinueModel? Model { get; set; }
	[Parameter]
	public EventCallback<MedDiscontinueModel?> ModelChanged { get; set; }


	[Inject]
	private IMedicationRepo MedRepo { get; set; } = default!;

	/// <summary>
	/// Rebuilt whenever a new Model instance is bound. It stays null until then, and that null is
	/// what suppresses rendering.
	/// </summary>
	private EditContext? EditContext { get; set; }

	protected override void BuildRenderTree( RenderTreeBuilder builder )
	{
		// With no Model there is nothing to bind to, and the templates below dereference Model!
		// unconditionally, so an empty tree is rendered instead.
		if ( EditContext == null )
		{
			return;
		}

		builder.OpenComponent<EditForm>( 0 );
		builder.AddComponentParameter( 1, "EditContext", EditContext );
		// EditForm's ChildContent is a RenderFragment<EditContext>. The context argument is
		// ignored because the editors bind to Model directly, and the form already cascades the
		// EditContext to them.
		builder.AddAttribute( 2, "ChildContent", (RenderFragment<EditContext>) ( _ => RenderForm ) );
		builder.CloseComponent();
	}

	/// <summary>
	/// The DataAnnotationsValidator sits inside the EditForm so it picks up the cascaded
	/// EditContext and attaches attribute-based validation to it, which is what Validate relies on.
	/// </summary>
	private void RenderForm( RenderTreeBuilder builder )
	{
		builder.OpenComponent<DataAnnotationsValidator>( 3 );
		builder.CloseComponent();

		builder.OpenComponent<DxFormLayout>( 5 );
		builder.AddComponentParameter( 6, "CssClass", "mt-2" );
		builder.AddAttribute( 7, "ChildContent", (RenderFragment) RenderGroups );
		builder.CloseComponent();
	}

	/// <summary>
	/// The sequence numbers are fixed literals, and each group reserves its own range (8, 30 and 46
	/// onward). This lets Blazor's diff match the same elements across renders.
	/// </summary>
	private void RenderGroups( RenderTreeBuilder builder )
	{
		builder.OpenComponent<DxFormLayoutGroup>( 8 );
		builder.AddComponentParameter( 9, "Caption", "Basic Discontinue Info." );
		builder.AddAttribute( 10, "ChildContent", (RenderFragment) RenderBasicInfo );
		builder.CloseComponent();

		builder.OpenComponent<DxFormLayoutGroup>( 30 );
		builder.AddComponentParameter( 31, "Caption", "Discontinue Reason" );
		builder.AddComponentParameter( 32, "CssClass", "phs-layout-no-padding" );
		builder.AddAttribute( 33, "ChildContent", (RenderFragment) RenderReason );
		builder.CloseComponent();

		builder.OpenComponent<DxFormLayoutGroup>( 46 );
		builder.AddComponentParameter( 47, "Caption", "Internal Note" );
		builder.AddComponentParameter( 48, "CssClass", "phs-layout-no-padding" );
		builder.AddAttribute( 49, "ChildContent", (RenderFragment) RenderInternalNote );
		builder.CloseComponent();
	}

	private void RenderBasicInfo( RenderTreeBuilder builder )
	{
		builder.OpenComponent<DxFormLayoutItem>( 11 );
		builder.AddComponentParameter( 12, "Caption", CaptionFor<string>( () => Model!.Description ) );
		builder.AddComponentParameter( 13, "ColSpanMd", 6 );
		builder.AddAttribute( 14, "Template", (RenderFragment<object>) ( _ => item =>
		{
			item.OpenComponent<PhsTextBox>( 15 );
			item.AddComponentParameter( 16, "ReadOnly", true );
			item.AddComponentParameter( 17, "Text", Model!.Description );
			item.AddComponentParameter( 18, "TextChanged", EventCallback.Factory.Create<string>( this, value => Model!.Description = value ) );
			// Each ...Expression parameter identifies the model field to the EditContext. That is
			// how validation state and messages are matched to the editor showing that field.
			item.AddComponentParameter( 19, "TextExpression", (Expression<Func<string>>) ( () => Model!.Description ) );
			item.CloseComponent();
		} ) );
		builder.CloseComponent();

		builder.OpenComponent<DxFormLayoutItem>( 21 );
		builder.AddComponentParameter( 22, "Caption", CaptionFor<DateTime?>( () => Model!.StopDate ) );
		builder.AddComponentParameter( 23, "ColSpanMd", 3 );
		builder.AddAttribute( 24, "Template", (RenderFragment<object>) ( _ => item =>
		{
			item.OpenComponent<PhsDateEdit>( 25 );
			item.AddComponentParameter( 26, "Date", Model!.StopDate );
			item.AddComponentParameter( 27, "DateChanged", EventCallback.Factory.Create<DateTime?>( this, value => Model!.StopDate = value ) );
			item.AddComponentParameter( 28, "DateExpression", (Expression<Func<DateTime?>>) ( () => Model!.StopDate ) );
			item.CloseComponent();
		} ) );
		builder.CloseComponent();
	}

	private void RenderReason( RenderTreeBuilder builder )
	{
		builder.OpenComponent<DxFormLayoutItem>( 34 );
		builder.AddComponentParameter( 35, "ColSpanXs", 12 );
		builder.AddComponentParameter( 36, "CssClass", "phs-layout-no-padding" );
		builder.AddAttribute( 37, "Template", (RenderFragment<object>) ( _ => item =>
		{
			item.OpenComponent<PhsMemo>( 38 );
			item.AddComponentParameter( 39, "Rows", 4 );
			// The "reason-memo" class is the hook that SetParametersAsync uses to move focus into
			// this memo when a new Model is bound.
			item.AddComponentParameter( 40, "TextAreaCssClass", "reason-memo" );
			// OnInput writes the text into the model on each keystroke rather than when the memo
			// loses focus.
			item.AddComponentParameter( 41, "BindValueMode", BindValueMode.OnInput );
			item.AddComponentParameter( 42, "Text", Model!.DiscontinuedReason );
			item.AddComponentParameter( 43, "TextChanged", EventCallback.Factory.Create<string>( this, value => Model!.DiscontinuedReason = value ) );
			item.AddComponentParameter( 44, "TextExpression", (Expression<Func<string>>) ( () => Model!.DiscontinuedReason ) );
			item.CloseComponent();
		} ) );
		builder.CloseComponent();
	}

	private void RenderInternalNote( RenderTreeBuilder builder )
	{
		builder.OpenComponent<DxFormLayoutItem>( 50 );
		builder.AddComponentParameter( 51, "ColSpanXs", 12 );
		builder.AddComponentParameter( 52, "CssClass", "phs-layout-no-padding" );
		builder.AddAttribute( 53, "Template", (RenderFragment<object>) ( _ => item =>
		{
			item.OpenComponent<PhsMemo>( 54 );
			item.AddComponentParameter( 55, "Rows", 4 );
			item.AddComponentParameter( 56, "BindValueMode", BindValueMode.OnInput );
			item.AddComponentParameter( 57, "Text", Model!.InternalNote );
			item.AddComponentParameter( 58, "TextChanged", EventCallback.Factory.Create<string>( this, value => Model!.InternalNote = value ) );
			item.AddComponentParameter( 59, "TextExpression", (Expression<Func<string>>) ( () => Model!.InternalNote ) );
			item.CloseComponent();
		} ) );
		builder.CloseComponent();
	}

	/// <summary>
	/// Detects a change of Model before the base class assigns parameters. The comparison is by
	/// reference. If the parent re-renders with the same instance, modelChanged stays false and the
	/// existing EditContext, with its validation messages, is kept. If it passes a new instance,
	/// the component re-subscribes, gets a fresh EditContext and focus is moved again.
	/// </summary>
	public override async Task SetParametersAsync( ParameterView parameters )
	{
		bool modelChanged = false;

		foreach ( ParameterValue parameter in parameters )
		{
			if ( parameter.Name == "Model" && parameter.Value != Model )
			{
				// Assigned here so the comparison can be made. base.SetParametersAsync then
				// assigns the same value again.
				Model = (MedDiscontinueModel?) parameter.Value;
				modelChanged = true;
			}
		}

		await base.SetParametersAsync( parameters );

		if ( modelChanged )
		{
			Model!.PropertyChanged += PropertyChanged;
			EditContext = new EditContext(Model);
			// Focus goes to the discontinue reason memo, located by its "reason-memo" class, each
			// time a new Model is bound.
			await FocusByClassName( "reason-memo" );
		}
	}

	/// <summary>
	/// Runs every validator registered on the EditContext and returns true when no validation
	/// messages remain. It needs a Model to have been set first, because EditContext is null before
	/// that.
	/// </summary>
	public bool Validate()
	{
		return EditContext!.Validate();
	}

	private async void PropertyChanged( object? sender, System.ComponentModel.PropertyChangedEventArgs e )
	{
		await ModelChanged.InvokeAsync(Model);
	}

	/// <summary>
	/// Detaches only from the Model held at disposal time.
	/// </summary>
	public void Dispose()
	{
		if ( Model != null )
		{
			Model.PropertyChanged -= PropertyChanged;
		}
	}
}
