/*
 * Edits one eligibility lookup entry. It loads the entry from the lookup repository when UniqueId
 * is set, or creates a new active entry when it is not. The model is built on first initialization
 * and rebuilt whenever the parent passes a different UniqueId, and both loads run inside the
 * processing service.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Pages.Plan;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    public partial class EligibilityEditor : CustomLookupEditorBase
    {
        [Inject]
        private ILookupRepo LookupRepo { get; set; }

        private EligibilityModel? eligibilityModel;

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // A null UniqueId means a new entry, so defaults are used and the repository is
                // not called; otherwise the Result of the full-model lookup becomes the model.
                eligibilityModel = this.UniqueId == null ? new EligibilityModel() { Active = true, DisallowTermination = false, CanScheduleWebAppointments=true } : (await LookupRepo.FullModel<EligibilityModel>(this.UniqueId.Value)).Result;
                await SelectByClassName("eligibility-name");
            });
        }

        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var param in parameters)
            {
                if (param.Name == nameof(UniqueId))
                {
                    // This runs before the base call assigns parameters, so only an actual change
                    // of id reloads the model; the reload is started but not awaited.
                    if (UniqueId != (int?)param.Value)
                    {
                        UniqueId = (int?)param.Value;
                        UniqueIdChanged();
                    }
                }
            }

            return base.SetParametersAsync(parameters);
        }

        protected async Task UniqueIdChanged()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // This reset applies the same new-entry defaults as the initial load.
                eligibilityModel = this.UniqueId == null ? new EligibilityModel() { Active = true, DisallowTermination = false, CanScheduleWebAppointments=true } : (eligibilityModel = (await LookupRepo.FullModel<EligibilityModel>(this.UniqueId.Value)).Result);
            });

            // The reload finishes outside the normal parameter cycle, so a re-render is requested
            // explicitly.
            StateHasChanged();
        }
    }
}
