/*
 * Renders an editable form for a single vital-signs record bound through the Vital parameter,
 * building its layout groups, spin editors and enum combos by hand in BuildRenderTree.
 * Initialization seeds a colour entry for every VitalModel property, loads the edit-access and
 * default-temperature-site preferences, and subscribes to the model's PropertyChanged. The first
 * parameter pass that has a record refreshes the range service once and recolours each field that
 * has a range. Each later property change recolours that field and, only the first time, raises
 * VitalChanged to the parent. The BMI box is recomputed on every render and writes its rounded
 * result back into the model, and Dispose removes the subscription.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Encounter.Vitals;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System.Linq.Expressions;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Util;
using System.ComponentModel;
using System.Drawing;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Vitals;
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Pages.Patient
{
    [Route("/vital")]
    public class VitalEditor : CyvirenComponentBase, IDisposable
    {
        [Parameter] public PatientModel Patient { get; set; }
        /// <summary>
        /// The record being edited; every editor reads and writes it directly, and while it is null
        /// nothing renders and no subscription is made.
        /// </summary>
        [Parameter] public VitalModel Vital { get; set; }
        /// <summary>
        /// Raised at most once per component instance, on the first property change of Vital, with
        /// the model itself as the argument.
        /// </summary>
        [Parameter] public EventCallback<VitalModel> VitalChanged { get; set; }
        /// <summary>
        /// Filled in OnInitializedAsync with the VitalEdit and DefaultTemperatureSite preferences;
        /// null until that fetch completes.
        /// </summary>
        private PrefDictionary prefs { get; set; }
        [Inject] private IVitalRepo vitalRepo { get; set; }
        [Inject] private IVitalRangeSvc rangeSvc { get; set; }
        [Inject] private ICachedPrefRepo prefRepo { get; set; }
        
        /// <summary>
        /// Drives ReadOnly on every editor, so the whole form stays read-only until
        /// OnInitializedAsync has read the preferences.
        /// </summary>
        private bool canEdit = false;
        /// <summary>
        /// Makes OnParametersSetAsync do the range refresh and full recolour only once, even when
        /// parameters are set again.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Latches after the first PropertyChanged so VitalChanged is not raised again; it is never
        /// reset.
        /// </summary>
        private bool firedChanged = false;
        /// <summary>
        /// Pain-level choices in display order, built by PopulateLevelOfPain with the last enum
        /// entry moved to the front.
        /// </summary>
        private List<EnumData> painLevels = new List<EnumData>();
        /// <summary>
        /// Maps a VitalModel property name to an HTML colour string; editors index it directly, so
        /// a missing key would throw during render.
        /// </summary>
        private Dictionary<string, string> ColorDict { get; set; } = new Dictionary<string, string>();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing renders, not even the empty layout, while no record is bound.
            if (Vital is null) return;

            // The groups use literal sequence numbers 0 to 5, which must stay constant between
            // renders for the diffing to match them up.
            builder.OpenComponent<DxFormLayout>(0);
            builder.AddComponentParameter(1, "CssClass", "row-margin-0");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(layout =>
            {
                AddLayoutGroup(layout, 0, "General", null, BuildGeneralGroup);
                AddLayoutGroup(layout, 1, "Other", null, BuildOtherGroup);
                AddLayoutGroup(layout, 2, "Blood Pressure", null, BuildBloodPressureGroup);
                AddLayoutGroup(layout, 3, "Orthostatic Vitals", null, BuildOrthostaticGroup);
                AddLayoutGroup(layout, 4, "Visual Acuity", null, BuildVisualAcuityGroup);
                AddLayoutGroup(layout, 5, "Note", "cyviren-layout-no-padding", BuildNoteGroup);
            }));
            builder.CloseComponent();
        }

        private void BuildGeneralGroup(RenderTreeBuilder builder)
        {
            // Height gets no text colour because SetTextColor has no Height case; its height-input
            // class is the one OnInitializedAsync passes to SelectByClassName.
            AddLayoutItem(builder, 0, "Height", 6, UnitRow(
                SpinEdit<decimal?>(0m, Vital.Height, v => Vital.Height = v, () => Vital.Height, cssClass: "me-2 min-width-0", inputCssClass: "height-input"),
                ComboEnum<DistanceUOM?>(typeof(DistanceUOM), Vital.UnitsHeight, v => Vital.UnitsHeight = v, () => Vital.UnitsHeight, cssClass: "min-width-0", allowNull: false)),
                colSpanMd: 4);

            AddLayoutItem(builder, 1, "Weight", 6, UnitRow(
                SpinEdit<decimal?>(0m, Vital.Weight, v => Vital.Weight = v, () => Vital.Weight, textColor: ColorDict["Weight"], cssClass: "me-2 min-width-0"),
                ComboEnum<WeightUOM?>(typeof(WeightUOM), Vital.UnitsWeight, v => Vital.UnitsWeight = v, () => Vital.UnitsWeight, cssClass: "min-width-0", allowNull: false)),
                colSpanMd: 4);

            // The BMI box is not bound: each render calls SetAndReturnBMI, which stores the
            // rounded value in Vital.Bmi and returns its text, or null when the inputs don't allow
            // a result.
            AddLayoutItem(builder, 2, "BMI", 6, bmi =>
            {
                bmi.OpenComponent<CyvirenTextBox>(0);
                bmi.AddComponentParameter(1, "Text", SetAndReturnBMI(Vital.Weight, Vital.Height, Vital.UnitsWeight, Vital.UnitsHeight));
                bmi.AddComponentParameter(2, "ReadOnly", true);
                bmi.AddComponentParameter(3, "TextColor", ColorDict["Bmi"]);
                bmi.CloseComponent();
            }, colSpanMd: 4);

            AddLayoutItem(builder, 3, "Temp", 6, UnitRow(
                SpinEdit<decimal?>(0m, Vital.Temperature, v => Vital.Temperature = v, () => Vital.Temperature, textColor: ColorDict["Temperature"], cssClass: "me-2 min-width-0"),
                ComboEnum<TemperatureScale?>(typeof(TemperatureScale), Vital.TempScale, v => Vital.TempScale = v, () => Vital.TempScale, cssClass: "min-width-0", allowNull: false)),
                colSpanMd: 4);

            AddLayoutItem(builder, 4, "Temp Site", 6,
                ComboEnum<TemperatureSite?>(typeof(TemperatureSite), Vital.TempSite, v => Vital.TempSite = v, () => Vital.TempSite),
                colSpanMd: 4);

            // Shown for any patient not recorded as male, including a null Patient, because the
            // null-conditional then yields null, which differs from Male.
            if (Patient?.Gender != Gender.Male)
            {
                AddLayoutItem(builder, 5, "LMP", 6, lmp =>
                {
                    lmp.OpenComponent<CyvirenDateEdit>(0);
                    lmp.AddComponentParameter(1, "ReadOnly", !canEdit);
                    // The colour depends on both LMP and Date Taken; see GetLmpColorClass.
                    lmp.AddComponentParameter(2, "TextColor", GetLmpColorClass(Vital.Lmp));
                    lmp.AddComponentParameter(3, "Date", Vital.Lmp);
                    lmp.AddComponentParameter(4, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Vital.Lmp = v));
                    lmp.AddComponentParameter(5, "DateExpression", (Expression<Func<DateTime?>>)(() => Vital.Lmp));
                    lmp.CloseComponent();
                }, colSpanMd: 4);
            }
        }

        private void BuildOtherGroup(RenderTreeBuilder builder)
        {
            AddLayoutItem(builder, 0, "Respiration", 6,
                SpinEdit<int?>(0, Vital.Respiration, v => Vital.Respiration = v, () => Vital.Respiration, textColor: ColorDict["Respiration"]),
                colSpanMd: 3);

            AddLayoutItem(builder, 1, "Oximetry", 6,
                SpinEdit<decimal?>(0m, Vital.Oximetry, v => Vital.Oximetry = v, () => Vital.Oximetry, textColor: ColorDict["Oximetry"]),
                colSpanMd: 3);

            AddLayoutItem(builder, 2, "Pulse", 6,
                SpinEdit<int?>(0, Vital.Pulse, v => Vital.Pulse = v, () => Vital.Pulse, textColor: ColorDict["Pulse"]),
                colSpanMd: 3);

            // beginRow starts a new layout row at Peak Flow, putting the last three items on their
            // own line.
            AddLayoutItem(builder, 3, "Peak Flow", 6,
                SpinEdit<decimal?>(0m, Vital.PeakFlow, v => Vital.PeakFlow = v, () => Vital.PeakFlow, textColor: ColorDict["PeakFlow"]),
                colSpanMd: 3, beginRow: true);

            // No enum type is passed; the combo gets the reordered painLevels list as its data
            // instead.
            AddLayoutItem(builder, 4, "Pain Level", 6,
                ComboEnum<LevelOfPain?>(null, Vital.PainLevel, v => Vital.PainLevel = v, () => Vital.PainLevel, data: painLevels),
                colSpanMd: 3);

            // No colSpanMd is given, so only ColSpanSm applies; this date also feeds the LMP
            // colour.
            AddLayoutItem(builder, 5, "Date Taken", 6, taken =>
            {
                taken.OpenComponent<CyvirenDateTimeEdit>(0);
                taken.AddComponentParameter(1, "ReadOnly", !canEdit);
                taken.AddComponentParameter(2, "DateTime", Vital.TimeVitalAcquired);
                taken.AddComponentParameter(3, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, v => Vital.TimeVitalAcquired = v));
                taken.AddComponentParameter(4, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => Vital.TimeVitalAcquired));
                taken.CloseComponent();
            });
        }

        private void BuildBloodPressureGroup(RenderTreeBuilder builder)
        {
            AddLayoutItem(builder, 0, "Systolic", 6,
                SpinEdit<int?>(0, Vital.Systolic, v => Vital.Systolic = v, () => Vital.Systolic, textColor: ColorDict["Systolic"]),
                colSpanMd: 3);

            AddLayoutItem(builder, 1, "Diastolic", 6,
                SpinEdit<int?>(0, Vital.Diastolic, v => Vital.Diastolic = v, () => Vital.Diastolic, textColor: ColorDict["Diastolic"]),
                colSpanMd: 3);

            AddLayoutItem(builder, 2, "Postural", 6,
                ComboEnum<BPPostural?>(typeof(BPPostural), Vital.Postural, v => Vital.Postural = v, () => Vital.Postural),
                colSpanMd: 4);

            AddLayoutItem(builder, 3, "Location", 6,
                ComboEnum<BPLocation?>(typeof(BPLocation), Vital.Location, v => Vital.Location = v, () => Vital.Location),
                colSpanMd: 4, beginRow: true);

            AddLayoutItem(builder, 4, "Cuff Size", 6,
                ComboEnum<CuffSize?>(typeof(CuffSize), Vital.CuffMeasure, v => Vital.CuffMeasure = v, () => Vital.CuffMeasure),
                colSpanMd: 5);
        }

        /// <summary>
        /// Nine readings in a three-by-three grid: beginRow on the sitting and standing systolic
        /// items starts each posture on its own row.
        /// </summary>
        private void BuildOrthostaticGroup(RenderTreeBuilder builder)
        {
            AddLayoutItem(builder, 0, "Supine Systolic", 4,
                SpinEdit<int?>(0, Vital.OrthSupineSystolic, v => Vital.OrthSupineSystolic = v, () => Vital.OrthSupineSystolic, textColor: ColorDict["OrthSupineSystolic"]),
                colSpanXl: 3);

            AddLayoutItem(builder, 1, "Supine Diastolic", 4,
                SpinEdit<int?>(0, Vital.OrthSupineDiastolic, v => Vital.OrthSupineDiastolic = v, () => Vital.OrthSupineDiastolic, textColor: ColorDict["OrthSupineDiastolic"]),
                colSpanXl: 3);

            AddLayoutItem(builder, 2, "Supine Pulse", 4,
                SpinEdit<int?>(0, Vital.OrthSupinePulse, v => Vital.OrthSupinePulse = v, () => Vital.OrthSupinePulse, textColor: ColorDict["OrthSupinePulse"]),
                colSpanXl: 3);

            AddLayoutItem(builder, 3, "Sitting Systolic", 4,
                SpinEdit<int?>(0, Vital.OrthSittingSystolic, v => Vital.OrthSittingSystolic = v, () => Vital.OrthSittingSystolic, textColor: ColorDict["OrthSittingSystolic"]),
                colSpanXl: 3, beginRow: true);

            AddLayoutItem(builder, 4, "Sitting Diastolic", 4,
                SpinEdit<int?>(0, Vital.OrthSittingDiastolic, v => Vital.OrthSittingDiastolic = v, () => Vital.OrthSittingDiastolic, textColor: ColorDict["OrthSittingDiastolic"]),
                colSpanXl: 3);

            AddLayoutItem(builder, 5, "Sitting Pulse", 4,
                SpinEdit<int?>(0, Vital.OrthSittingPulse, v => Vital.OrthSittingPulse = v, () => Vital.OrthSittingPulse, textColor: ColorDict["OrthSittingPulse"]),
                colSpanXl: 3);

            AddLayoutItem(builder, 6, "Standing Systolic", 4,
                SpinEdit<int?>(0, Vital.OrthStandingSystolic, v => Vital.OrthStandingSystolic = v, () => Vital.OrthStandingSystolic, textColor: ColorDict["OrthStandingSystolic"]),
                colSpanXl: 3, beginRow: true);

            AddLayoutItem(builder, 7, "Standing Diastolic", 4,
                SpinEdit<int?>(0, Vital.OrthStandingDiastolic, v => Vital.OrthStandingDiastolic = v, () => Vital.OrthStandingDiastolic, textColor: ColorDict["OrthStandingDiastolic"]),
                colSpanXl: 3);

            AddLayoutItem(builder, 8, "Standing Pulse", 4,
                SpinEdit<int?>(0, Vital.OrthStandingPulse, v => Vital.OrthStandingPulse = v, () => Vital.OrthStandingPulse, textColor: ColorDict["OrthStandingPulse"]),
                colSpanXl: 3);
        }

        /// <summary>
        /// Combos only, with no colour, since SetTextColor has no acuity cases.
        /// </summary>
        private void BuildVisualAcuityGroup(RenderTreeBuilder builder)
        {
            AddLayoutItem(builder, 0, "Corrected Left", 4,
                ComboEnum<VisualAcuity?>(typeof(VisualAcuity), Vital.VisualLeftCorrected, v => Vital.VisualLeftCorrected = v, () => Vital.VisualLeftCorrected));
            AddLayoutItem(builder, 1, "Corrected Right", 4,
                ComboEnum<VisualAcuity?>(typeof(VisualAcuity), Vital.VisualRightCorrected, v => Vital.VisualRightCorrected = v, () => Vital.VisualRightCorrected));
            AddLayoutItem(builder, 2, "Corrected Both", 4,
                ComboEnum<VisualAcuity?>(typeof(VisualAcuity), Vital.VisualBothCorrected, v => Vital.VisualBothCorrected = v, () => Vital.VisualBothCorrected));
            AddLayoutItem(builder, 3, "Uncorrected Left", 4,
                ComboEnum<VisualAcuity?>(typeof(VisualAcuity), Vital.VisualLeftUncorrected, v => Vital.VisualLeftUncorrected = v, () => Vital.VisualLeftUncorrected));
            AddLayoutItem(builder, 4, "Uncorrected Right", 4,
                ComboEnum<VisualAcuity?>(typeof(VisualAcuity), Vital.VisualRightUncorrected, v => Vital.VisualRightUncorrected = v, () => Vital.VisualRightUncorrected));
            AddLayoutItem(builder, 5, "Uncorrected Both", 4,
                ComboEnum<VisualAcuity?>(typeof(VisualAcuity), Vital.VisualBothUncorrected, v => Vital.VisualBothUncorrected = v, () => Vital.VisualBothUncorrected));
        }

        /// <summary>
        /// A full-width memo with no caption; the padding class is set on the group, the item and
        /// the memo.
        /// </summary>
        private void BuildNoteGroup(RenderTreeBuilder builder)
        {
            AddLayoutItem(builder, 0, null, 12, note =>
            {
                note.OpenComponent<CyvirenMemo>(0);
                note.AddComponentParameter(1, "Rows", 4);
                note.AddComponentParameter(2, "ReadOnly", !canEdit);
                note.AddComponentParameter(3, "CssClass", "cyviren-layout-no-padding");
                note.AddComponentParameter(4, "Text", Vital.Note);
                note.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, v => Vital.Note = v));
                note.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => Vital.Note));
                note.CloseComponent();
            }, cssClass: "cyviren-layout-no-padding");
        }

        /// <summary>
        /// The region keyed by sequence lets the literal sequence numbers inside each group restart
        /// at 0 without colliding with those of other groups.
        /// </summary>
        private static void AddLayoutGroup(RenderTreeBuilder builder, int sequence, string caption, string? cssClass, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddComponentParameter(1, "ColSpanSm", 12);
            builder.AddComponentParameter(2, "Caption", caption);
            // CssClass is sent only when given, so the group otherwise keeps its default.
            if (cssClass is not null)
            {
                builder.AddComponentParameter(3, "CssClass", cssClass);
            }
            builder.AddAttribute(4, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Optional settings are sent only when supplied, so unset spans fall back to the layout
        /// item's own defaults; the region isolates the inner sequence numbers as in
        /// AddLayoutGroup.
        /// </summary>
        private static void AddLayoutItem(RenderTreeBuilder builder, int sequence, string? caption, int colSpanSm, RenderFragment content,
            int? colSpanMd = null, int? colSpanXl = null, bool beginRow = false, string? cssClass = null)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            if (caption is not null)
            {
                builder.AddComponentParameter(1, "Caption", caption);
            }
            builder.AddComponentParameter(2, "ColSpanSm", colSpanSm);
            if (colSpanMd.HasValue)
            {
                builder.AddComponentParameter(3, "ColSpanMd", colSpanMd.Value);
            }
            if (colSpanXl.HasValue)
            {
                builder.AddComponentParameter(4, "ColSpanXl", colSpanXl.Value);
            }
            if (beginRow)
            {
                builder.AddComponentParameter(5, "BeginRow", true);
            }
            if (cssClass is not null)
            {
                builder.AddComponentParameter(6, "CssClass", cssClass);
            }
            // The item takes a context-taking fragment; the context is ignored and the same
            // content is returned.
            builder.AddAttribute(7, "ChildContent", (RenderFragment<object>)(_ => content));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Places a value editor and its unit combo side by side in a single flex row.
        /// </summary>
        private static RenderFragment UnitRow(RenderFragment editor, RenderFragment units) => builder =>
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-row");
            builder.AddContent(2, editor);
            builder.AddContent(3, units);
            builder.CloseElement();
        };

        /// <summary>
        /// Returns a fragment that closes over the value read at build time and the setter, while
        /// ReadOnly is read from canEdit when the fragment runs. Value, ValueChanged and
        /// ValueExpression form the two-way binding triple, and the expression lets form validation
        /// identify the field.
        /// </summary>
        private RenderFragment SpinEdit<T>(T minValue, T value, Action<T> setValue, Expression<Func<T>> valueExpression,
            string? textColor = null, string? cssClass = null, string? inputCssClass = null) => builder =>
        {
            builder.OpenComponent<CyvirenSpinEdit<T>>(0);
            builder.AddComponentParameter(1, "MinValue", minValue);
            builder.AddComponentParameter(2, "ReadOnly", !canEdit);
            if (inputCssClass is not null)
            {
                builder.AddComponentParameter(3, "InputCssClass", inputCssClass);
            }
            if (cssClass is not null)
            {
                builder.AddComponentParameter(4, "CssClass", cssClass);
            }
            if (textColor is not null)
            {
                builder.AddComponentParameter(5, "TextColor", textColor);
            }
            builder.AddComponentParameter(6, "Value", value);
            // The setter is wrapped in an EventCallback whose receiver is this component, so the
            // change is dispatched through it.
            builder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<T>(this, setValue));
            builder.AddComponentParameter(8, "ValueExpression", valueExpression);
            builder.CloseComponent();
        };

        /// <summary>
        /// Items come from enumType or from data, whichever the caller supplies; AllowNull is sent
        /// only when the caller decides, otherwise the combo's default stands.
        /// </summary>
        private RenderFragment ComboEnum<T>(Type? enumType, T value, Action<T> setValue, Expression<Func<T>> valueExpression,
            string? cssClass = null, bool? allowNull = null, IEnumerable<EnumData>? data = null) => builder =>
        {
            builder.OpenComponent<CyvirenComboEnum<T>>(0);
            if (enumType is not null)
            {
                builder.AddComponentParameter(1, "EnumType", enumType);
            }
            if (data is not null)
            {
                builder.AddComponentParameter(2, "Data", data);
            }
            if (cssClass is not null)
            {
                builder.AddComponentParameter(3, "CssClass", cssClass);
            }
            if (allowNull.HasValue)
            {
                builder.AddComponentParameter(4, "AllowNull", allowNull.Value);
            }
            builder.AddComponentParameter(5, "ReadOnly", !canEdit);
            builder.AddComponentParameter(6, "Value", value);
            builder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<T>(this, setValue));
            builder.AddComponentParameter(8, "ValueExpression", valueExpression);
            builder.CloseComponent();
        };

        protected override async Task OnInitializedAsync()
        {
            // Seeding runs before the first await, so a render that happens while the preference
            // fetch is pending already finds every key the editors index.
            foreach (var prop in typeof(VitalModel).GetProperties())
            {
                ColorDict.Add(prop.Name, "black");
            }
            // Both preferences are fetched in one call; the result also supplies the default
            // temperature site below.
            prefs = (await prefRepo.GetMany([PrefName.VitalEdit, PrefName.DefaultTemperatureSite])).Result;
            // A new record is always editable; an existing one only if the VitalEdit access
            // preference allows it, and a null Vital depends on the preference alone.
            canEdit = (Vital?.IsNew ?? false) || prefs.GetAccessPref(PrefName.VitalEdit);
            PopulateLevelOfPain();

            // Only new records get the preferred temperature site, so an existing record's site is
            // not overwritten.
            if (Vital?.IsNew == true)
            {
                Vital.TempSite = prefs.GetEnumPref<TemperatureSite>(PrefName.DefaultTemperatureSite);
            }

            if (Vital is not null)
            {
                // Subscribing after the default site is set keeps that assignment from recolouring
                // fields or raising VitalChanged.
                Vital.PropertyChanged += PropertyChanged;
            }

            // The class name matches the inputCssClass given to the height editor in
            // BuildGeneralGroup.
            SelectByClassName("height-input");
        }

        /// <summary>
        /// Recolours the changed field on every notification, then raises VitalChanged only for the
        /// first; the call is not awaited, so this handler returns before the parent finishes.
        /// </summary>
        private void PropertyChanged(object? e, PropertyChangedEventArgs args)
        {
            SetTextColor(args.PropertyName);

            if (firedChanged) return;
            // Set before invoking, so a change raised while the parent handles the event cannot
            // fire a second time.
            firedChanged = true;
            VitalChanged.InvokeAsync(Vital);
        }

        protected override async Task OnParametersSetAsync()
        {
            // If Vital is null at first, this runs on the first later pass that supplies one.
            if (!loaded && Vital is not null)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // Set at the start of the callback, marking the one-time work as begun.
                    loaded = true;
                    await rangeSvc.RefreshData();

                    // Every property name is tried; names without a range case return early from
                    // SetTextColor, leaving their seeded black.
                    foreach (var prop in typeof(VitalModel).GetProperties())
                    {
                        SetTextColor(prop.Name);
                    }
                });
            }
        }

        /// <summary>
        /// Moves the last entry from EnumHelper.GetData to the front and keeps the rest in order:
        /// entries A, B, C, D become D, A, B, C. An empty result would make Last throw, and because
        /// the list is never cleared, a second call would duplicate entries.
        /// </summary>
        private void PopulateLevelOfPain()
        {
            var painLevelValues = EnumHelper.GetData(typeof(LevelOfPain));
            painLevels.Add(painLevelValues.Last());
            for (int i = 0; i < painLevelValues.Count - 1; i++)
            {
                painLevels.Add(painLevelValues[i]);
            }
        }
        /// <summary>
        /// Picks a range type for the named field, asks the range service for a colour for the
        /// field's current value and stores it as HTML in ColorDict; a null name, a null Vital or a
        /// name without a case leaves ColorDict unchanged.
        /// </summary>
        private void SetTextColor(string? fieldName)
        {
            if (Vital is not null && fieldName is not null)
            {
                Color color;
                VitalRangeType fieldType;
                switch (fieldName)
                {
                    // Only lbs selects the US weight range; any other unit, including null, uses
                    // the metric one. The colour is stored under the notified name, whichever of
                    // the two it is.
                    case nameof(VitalModel.Weight):
                    case nameof(VitalModel.WeightWithUnits):
                        fieldType = Vital.UnitsWeight == WeightUOM.lbs ? VitalRangeType.WeightUS : VitalRangeType.WeightMetric;
                        color = rangeSvc.GetColor(fieldType, Vital.Weight);
                        break;
                    // Only the F scale selects the US temperature range; any other or null scale
                    // uses the metric one.
                    case nameof(VitalModel.Temperature):
                    case nameof(VitalModel.TemperatureWithScale):
                        fieldType = Vital.TempScale == TemperatureScale.F ? VitalRangeType.BodyTempUS : VitalRangeType.BodyTempMetric;
                        color = rangeSvc.GetColor(fieldType, Vital.Temperature);
                        break;
                    case nameof(VitalModel.Systolic):
                        color = rangeSvc.GetColor(VitalRangeType.Systolic, Vital.Systolic);
                        break;
                    // The orthostatic readings reuse the Systolic, Diastolic and Pulse ranges,
                    // each stored under its own property name.
                    case nameof(VitalModel.OrthSittingSystolic):
                        color = rangeSvc.GetColor(VitalRangeType.Systolic, Vital.OrthSittingSystolic);
                        break;
                    case nameof(VitalModel.OrthStandingSystolic):
                        color = rangeSvc.GetColor(VitalRangeType.Systolic, Vital.OrthStandingSystolic);
                        break;
                    case nameof(VitalModel.OrthSupineSystolic):
                        color = rangeSvc.GetColor(VitalRangeType.Systolic, Vital.OrthSupineSystolic);
                        break;
                    case nameof(VitalModel.Diastolic):
                        color = rangeSvc.GetColor(VitalRangeType.Diastolic, Vital.Diastolic);
                        break;
                    case nameof(VitalModel.OrthSittingDiastolic):
                        color = rangeSvc.GetColor(VitalRangeType.Diastolic, Vital.OrthSittingDiastolic);
                        break;
                    case nameof(VitalModel.OrthStandingDiastolic):
                        color = rangeSvc.GetColor(VitalRangeType.Diastolic, Vital.OrthStandingDiastolic);
                        break;
                    case nameof(VitalModel.OrthSupineDiastolic):
                        color = rangeSvc.GetColor(VitalRangeType.Diastolic, Vital.OrthSupineDiastolic);
                        break;
                    case nameof(VitalModel.Pulse):
                        color = rangeSvc.GetColor(VitalRangeType.Pulse, Vital.Pulse);
                        break;
                    case nameof(VitalModel.OrthSittingPulse):
                        color = rangeSvc.GetColor(VitalRangeType.Pulse, Vital.OrthSittingPulse);
                        break;
                    case nameof(VitalModel.OrthStandingPulse):
                        color = rangeSvc.GetColor(VitalRangeType.Pulse, Vital.OrthStandingPulse);
                        break;
                    case nameof(VitalModel.OrthSupinePulse):
                        color = rangeSvc.GetColor(VitalRangeType.Pulse, Vital.OrthSupinePulse);
                        break;
                    // Bmi is read from the model, where SetAndReturnBMI stored it during render.
                    case nameof(VitalModel.Bmi):
                        color = rangeSvc.GetColor(VitalRangeType.Bmi, Vital.Bmi);
                        break;
                    case nameof(VitalModel.Respiration):
                        color = rangeSvc.GetColor(VitalRangeType.Respiration, Vital.Respiration);
                        break;
                    case nameof(VitalModel.Oximetry):
                        color = rangeSvc.GetColor(VitalRangeType.Oximetry, Vital.Oximetry);
                        break;
                    case nameof(VitalModel.PeakFlow):
                        color = rangeSvc.GetColor(VitalRangeType.PeakFlow, Vital.PeakFlow);
                        break;
                    // Fields without a range, such as height or the acuity combos, return without
                    // touching ColorDict.
                    default:
                        return;
                }
                // The Add branch covers a name not yet present, so storing the colour never throws
                // on a missing key.
                if (ColorDict.ContainsKey(fieldName))
                {
                    ColorDict[fieldName] = ColorTranslator.ToHtml(color);
                }
                else
                {
                    ColorDict.Add(fieldName, ColorTranslator.ToHtml(color));
                }
            }
        }
        /// <summary>
        /// Returns an HTML colour string despite its name: black unless both the LMP and the time
        /// taken are set, in which case the range service compares the two.
        /// </summary>
        private string GetLmpColorClass(DateTime? value)
        {
            Color color = Color.Black;
            if (value is not null)
            {
                // Vital is used without a null check; this is only called from render, which has
                // already returned on a null Vital.
                if (Vital.TimeVitalAcquired is not null)
                {
                    color = rangeSvc.GetColorLmpMax(Vital.TimeVitalAcquired.Value, value);
                }
            }
            return ColorTranslator.ToHtml(color);
        }

        /// <summary>
        /// Uses weight / height² × 703 when weight is in lbs, and otherwise treats height as
        /// centimetres converted to metres. For 70 kg and 175 cm: 70 / (1.75 × 1.75) ≈ 22.857,
        /// stored as 22.9; for 150 lbs and 65 inches: 150 / 4225 × 703 ≈ 24.96, stored as 25.0.
        /// </summary>
        public string? SetAndReturnBMI(decimal? weight, decimal? height, WeightUOM? unitsWeight, DistanceUOM? unitsHeight)
        {
            // Mixed unit pairs return null without touching Vital.Bmi, so any earlier value stays
            // in the model.
            if ((unitsWeight == WeightUOM.lbs && unitsHeight == DistanceUOM.cm) || (unitsWeight == WeightUOM.kg && unitsHeight == DistanceUOM.inches))
            {
                return null;
            }

            // Missing or zero values also return null, and the zero check keeps the division from
            // failing.
            if (weight.HasValue && height.HasValue && weight.Value!=0 && height.Value!=0)
            {
                decimal bmi;
                // Only lbs takes the imperial path; a null or other weight unit uses the metric
                // formula, whatever the height unit.
                if (unitsWeight == WeightUOM.lbs)
                {
                    bmi = (weight.Value / (height.Value * height.Value)) * 703; //bmi calc for lbs and inches
                }
                else
                {
                    bmi = weight.Value / ((height.Value / 100) * (height.Value / 100)); //bmi calc for kg/cm
                }
                // Math.Round on a decimal rounds halves to even by default, so 22.85 becomes 22.8
                // and 22.95 becomes 23.0.
                Vital.Bmi = Math.Round(bmi, 1);
                // The text follows the current culture's decimal formatting.
                return Vital.Bmi.ToString();
            }

            return null;
        }
        /// <summary>
        /// Detaches the handler so a model still referenced elsewhere no longer calls back into
        /// this disposed component.
        /// </summary>
        public void Dispose()
        {
            if (Vital is not null)
            {
                Vital.PropertyChanged -= PropertyChanged;
            }
        }
    }
}
