/*
 * Wraps an inbound referral model for editing and passes every property change back to the parent.
 * On the first parameter set it builds an EditContext around the model, subscribes to its
 * PropertyChanged event and calls SelectByClassName with "referral-date". Dispose removes that
 * subscription.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Newtonsoft.Json;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Pages.Patient.Appointment;
using TorsaNia.UI.Pages.Patient.Encounter;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Referral;

[Route("/test/inboundreferral")]
public partial class ReferralInboundEditor : PhsComponentBase, IDisposable
{
    private Type t = typeof(ReferralInboundModel);

    #region Parameter
    [Required]
    [Parameter]
    public ReferralInboundModel ReferralModel { get; set; }

    [Parameter]
    public EventCallback<ReferralInboundModel> ReferralModelChanged { get; set; }

    [Parameter]
    public EventCallback<bool> ValidChanged { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }
    #endregion

    #region Local Variables
    private EditContext EditContext { get; set; }
    private string providerSpecialty;

    private bool initialized = false;
    #endregion

    protected override async Task OnParametersSetAsync()
    {
        // Parameters are set again on each parent render, so this runs only once; repeating it
        // would replace the EditContext and attach the handler again.
        if (!initialized)
        {
            EditContext = new(ReferralModel);
            ReferralModel.PropertyChanged += PropertyChanged;
            await SelectByClassName("referral-date");
            initialized = true;
        }
    }

    private async void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Passes the same model instance back through the two-way binding callback.
        await ReferralModelChanged.InvokeAsync(ReferralModel);
    }

    public void Dispose()
    {
        // Detaches the handler so the model stops calling into this component after disposal.
        ReferralModel.PropertyChanged -= PropertyChanged;
    }
}
