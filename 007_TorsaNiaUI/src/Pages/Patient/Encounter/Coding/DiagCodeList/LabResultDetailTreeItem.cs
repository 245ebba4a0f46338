/*
 * Renders one lab result detail line as a tree row with no menu, whose text colour reflects the
 * detail's abnormal flag. Initialization loads the three colour preferences in one request, then
 * the delete preference. Each render calls GetResultDetailColor, which maps the flag to one of
 * those colours as a CSS rgb() string.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Prefs;
using System.Drawing;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class LabResultDetailTreeItem : ServicesOrdersTreeItemBase
    {
        [Parameter]
        public LabResultDetailModel Model { get; set; }

        [Inject]
        private ICachedPrefRepo prefRepo { get; set; }

        private PrefDictionary prefs { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Blazor can render before this await completes, so prefs may still be null when
            // GetResultDetailColor runs; the null-conditional calls there then fall back to black.
            prefs = (await prefRepo.GetMany(PrefName.AbnormalHighColor, PrefName.AbnormalLowColor, PrefName.NormalColor)).Result;

            await SetupDeletePref(PrefName.PatientLabResultDelete);
        }

        /// <summary>
        /// Flags H and A share the high colour, L uses the low colour and N the normal colour. Any
        /// other flag, including null, or a missing preference yields "Black". Example: a stored
        /// high colour with R 200, G 0 and B 0 gives rgb(200,0,0).
        /// </summary>
        public string GetResultDetailColor()
        {
            PrefName pref;
            Color? color;

            switch (Model.AbnormalFlag)
            {
                case "H":
                case "A":
                    pref = PrefName.AbnormalHighColor;
                    color = prefs?.GetColorPref(pref);
                    break;
                case "L":
                    pref = PrefName.AbnormalLowColor;
                    color = prefs?.GetColorPref(pref);
                    break;
                case "N":
                    pref = PrefName.NormalColor;
                    color = prefs?.GetColorPref(pref);
                    break;
                default:
                    return Color.Black.Name;
            }

            if (!color.HasValue) return Color.Black.Name;

            return $"rgb({color.Value.R},{color.Value.G},{color.Value.B})";
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
            __builder.AddComponentParameter(1, "Description", Model.DisplayText);
            __builder.AddComponentParameter(2, "TextColor", GetResultDetailColor());
            __builder.AddComponentParameter(3, "IconCssClass", "hi hi-lab");
            __builder.AddComponentParameter(4, "HideMenu", true);
            __builder.CloseComponent();
        }
    }
}
