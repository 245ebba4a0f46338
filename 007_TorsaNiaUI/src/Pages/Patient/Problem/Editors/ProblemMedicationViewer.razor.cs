/*
 * Shows one medication record as a read-only DevExpress form layout. When the MedicationId
 * parameter changes, SetParametersAsync starts LoadData without waiting for it. LoadData fetches
 * the medication and the user, provider and unit lookups inside ProcessingSvc.ShowAndInvoke, then
 * asks for a re-render. BuildRenderTree wraps BuildItems in a DxFormLayout, and BuildItems adds
 * one layout item per field through AddItem, each holding an editor made by Bound. Some items are
 * left out depending on flags of the loaded medication, and the layout stays empty until the
 * medication has loaded.
 */
#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Patient.Problem.Editors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using System.Threading.Tasks;
    using DevExpress.Blazor;
    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Controls.Editors;
    using TorsaNia.UI.Code.Data.Encounter.Medications;
    using TorsaNia.UI.Code.Util;
    using Code.Data.Lookup;
    using TorsaNia.UI.Code.Data.Medication;
    using TorsaNia.UI.Pages.Patient.Medication;
    using TorsaNia.UI.Pages.Patient.Medication.Outside;

    /// <summary>
    /// Builds its render tree in code, so every field is written as an AddItem call with fixed
    /// sequence numbers instead of component markup.
    /// </summary>
    public class ProblemMedicationViewer : PhsComponentBase
    {
        /// <summary>
        /// Used only as the PatientId attribute of the outside pharmacy finder.
        /// </summary>
        [Parameter] public int PatientId { get; set; }
        /// <summary>
        /// Zero means there is nothing to load, and LoadData returns at once.
        /// </summary>
        [Parameter] public int MedicationId { get; set; }

        /// <summary>
        /// Stays null until the first successful load, and BuildItems renders nothing while it is
        /// null.
        /// </summary>
        private MedicationModel Medication { get; set; }
        /// <summary>
        /// Holds the lookup for the Ordered By combo, while providersLookup serves both provider
        /// combos and unitsLookup the quantity units combo.
        /// </summary>
        private LookupResult usersLookup;
        private LookupResult providersLookup;
        private LookupResult unitsLookup;

        /// <summary>
        /// Only its IsIPad flag is read, to add an extra CSS class to the layout.
        /// </summary>
        [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
        [Inject] private QuantityUnitCrossReferenceSvc UnitSvc { get; set; }
        [Inject] private ICachedLookupRepo LookupRepo { get; set; }
        [Inject] private IMedicationRepo MedRepo { get; set; }

        /// <summary>
        /// Reads the raw parameters before base.SetParametersAsync assigns them, so a reload starts
        /// only when the incoming id differs from the current one: going from 0 to 42 loads, but 42
        /// to 42 does not.
        /// </summary>
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var param in parameters)
            {
                if (param.Name == "MedicationId" && (int)param.Value != MedicationId)
                {
                    // Must be set before LoadData is called, because LoadData reads
                    // this.MedicationId and its first part runs before the base call would assign
                    // the new value.
                    this.MedicationId = (int)param.Value;
                    // The task is discarded so parameter setting finishes without waiting for the
                    // fetch; the render with the loaded data comes from the StateHasChanged at the
                    // end of LoadData.
                    _ = this.LoadData();
                }
            }
            await base.SetParametersAsync(parameters);
        }

        protected async Task LoadData()
        {
            if (this.MedicationId == 0)
            {
                return;
            }

            // The four fetches run one after another in this lambda, and each repository result is
            // unwrapped through its Result property.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                Medication = (await MedRepo.Get(this.MedicationId)).Result;

                usersLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.User))).Result;
                // The provider lookup is built with the prescribing provider id, or with null when
                // no medication came back.
                providersLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.Provider, Medication?.PrescribingProviderId))).Result;
                unitsLookup = await UnitSvc.GetNames();
            });
            // Needed because the load was started outside the normal lifecycle methods, so nothing
            // else would trigger a render once the data arrives.
            StateHasChanged();
        }

        /// <summary>
        /// True only when DeaCode is "2" and the item is not local inventory; it reads Medication
        /// without a null check, so it is only evaluated after BuildItems' null guard.
        /// </summary>
        private bool ShowEffectiveDate => Medication.DeaCode == "2" && !Medication.IsLocalInventory;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayout>(0);
            builder.AddAttribute(1, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-2 px-2 row-margin-0" : "mt-2 px-2");
            // BuildItems becomes the layout's child content, so the field list is built each time
            // the layout renders that content.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildItems);
            builder.CloseComponent();
        }

        /// <summary>
        /// Each item gets a fixed sequence number from 0 to 27 that AddItem uses as its region
        /// number, so conditional items keep their numbers and the remaining items keep theirs when
        /// some are skipped.
        /// </summary>
        private void BuildItems(RenderTreeBuilder builder)
        {
            if (Medication == null)
            {
                return;
            }

            // Bound gets the current value, a setter that writes back into Medication, and an
            // expression for the field; almost every editor here is also given ReadOnly.
            AddItem(builder, 0, CaptionFor(() => Medication.Description), 12, false,
                Bound<PhsTextBox, string>("Text", Medication.Description, v => Medication.Description = v, () => Medication.Description,
                    ("ReadOnly", true)));

            AddItem(builder, 1, CaptionFor(() => Medication.Sig), 12, false,
                Bound<PhsMemo, string>("Text", Medication.Sig, v => Medication.Sig = v, () => Medication.Sig,
                    ("ReadOnly", true)));

            AddItem(builder, 2, CaptionFor(() => Medication.Quantity), 6, false,
                Bound<PhsSpinEdit<decimal?>, decimal?>("Value", Medication.Quantity, v => Medication.Quantity = v, () => Medication.Quantity,
                    ("ReadOnly", true),
                    ("MinValue", (decimal?)(Medication.IsLocalInventory ? 1 : 0)),
                    ("CssClass", "quantity-field")));

            AddItem(builder, 3, CaptionFor(() => Medication.QuantityUnits), 6, false,
                Bound<PhsComboLookup, string>("Text", Medication.QuantityUnits, v => Medication.QuantityUnits = v, () => Medication.QuantityUnits,
                    ("BindToText", true),
                    ("Data", unitsLookup),
                    ("AllowUserInput", true),
                    ("ReadOnly", true)));

            AddItem(builder, 4, CaptionFor(() => Medication.DaysSupply), 6, false,
                Bound<PhsSpinEdit<int?>, int?>("Value", Medication.DaysSupply, v => Medication.DaysSupply = v, () => Medication.DaysSupply,
                    ("MinValue", (int?)0),
                    ("ReadOnly", true)));

            AddItem(builder, 5, CaptionFor(() => Medication.Prn), 6, false,
                Bound<PhsCheckBox<bool?>, bool?>("Checked", Medication.Prn, v => Medication.Prn = v, () => Medication.Prn,
                    ("AllowIndeterminateState", false),
                    ("ReadOnly", true)));

            AddItem(builder, 6, CaptionFor(() => Medication.Refills), 6, false,
                Bound<PhsSpinEdit<int?>, int?>("Value", Medication.Refills, v => Medication.Refills = v, () => Medication.Refills,
                    ("MinValue", (int?)0),
                    ("ReadOnly", true)));

            // The DAW box is shown only for items that are not local inventory, and unlike the
            // other editors it is given ReadOnly false.
            if (!Medication.IsLocalInventory)
            {
                AddItem(builder, 7, "DAW", 6, false,
                    Bound<PhsCheckBox<bool?>, bool?>("Checked", Medication.DispenseAsWritten, v => Medication.DispenseAsWritten = v, () => Medication.DispenseAsWritten,
                        ("AllowIndeterminateState", false),
                        ("ReadOnly", false)));
            }

            AddItem(builder, 8, CaptionFor(() => Medication.StartDate), 6, true,
                Bound<PhsDateEdit, DateTime?>("Date", Medication.StartDate, v => Medication.StartDate = v, () => Medication.StartDate,
                    ("ReadOnly", true)));

            AddItem(builder, 9, CaptionFor(() => Medication.StopDate), 6, false,
                Bound<PhsDateEdit, DateTime?>("Date", Medication.StopDate, v => Medication.StopDate = v, () => Medication.StopDate,
                    ("ReadOnly", true)));

            AddItem(builder, 10, CaptionFor(() => Medication.ExpirationDate), 6, false,
                Bound<PhsDateEdit, DateTime?>("Date", Medication.ExpirationDate, v => Medication.ExpirationDate = v, () => Medication.ExpirationDate,
                    ("ReadOnly", true)));

            if (ShowEffectiveDate)
            {
                AddItem(builder, 11, CaptionFor(() => Medication.EffectiveDate), 6, false,
                    Bound<PhsDateEdit, DateTime?>("Date", Medication.EffectiveDate, v => Medication.EffectiveDate = v, () => Medication.EffectiveDate,
                        ("ReadOnly", true)));
            }

            AddItem(builder, 12, CaptionFor(() => Medication.PrescribingProviderId), 12, true,
                Bound<PhsComboLookup, int?>("Value", Medication.PrescribingProviderId, v => Medication.PrescribingProviderId = v, () => Medication.PrescribingProviderId,
                    ("Data", providersLookup),
                    ("ReadOnly", true)));

            if (Medication.SupportsInterfaces)
            {
                AddItem(builder, 13, CaptionFor(() => Medication.MedicationType), 12, true,
                    Bound<InterfaceDropdown, int?>("InterfaceId", Medication.InterfaceId, v => Medication.InterfaceId = v, null,
                        ("MedicationType", Medication.MedicationType),
                        ("ReadOnly", true)));
            }

            AddItem(builder, 14, CaptionFor(() => Medication.SupervisingProviderId), 6, true,
                Bound<PhsComboLookup, int?>("Value", Medication.SupervisingProviderId, v => Medication.SupervisingProviderId = v, () => Medication.SupervisingProviderId,
                    ("Data", providersLookup),
                    ("ReadOnly", true)),
                "ChildContent");

            AddItem(builder, 15, CaptionFor(() => Medication.PriorAuth), 6, false,
                Bound<PhsTextBox, string>("Text", Medication.PriorAuth, v => Medication.PriorAuth = v, () => Medication.PriorAuth,
                    ("ReadOnly", true)));

            AddItem(builder, 16, CaptionFor(() => Medication.OutsideProviderId), 12, false,
                Bound<OutsideProviderFinderControl, int?>("OutsideProviderId", Medication.OutsideProviderId, v => Medication.OutsideProviderId = v, null,
                    ("ReadOnly", true)));

            // The pharmacy finder appears only for outside pharmacy items and also receives the
            // patient and interface ids.
            if (Medication.IsOutsidePharmacy)
            {
                AddItem(builder, 17, CaptionFor(() => Medication.OutsidePharmacyId), 12, false,
                    Bound<OutsidePharmacyFinderControl, int?>("OutsidePharmacyId", Medication.OutsidePharmacyId, v => Medication.OutsidePharmacyId = v, null,
                        ("PatientId", (int?)PatientId),
                        ("InterfaceId", Medication.InterfaceId),
                        ("ReadOnly", true)));
            }

            AddItem(builder, 18, CaptionFor(() => Medication.SpecialInstructions), 12, false,
                Bound<PhsMemo, string>("Text", Medication.SpecialInstructions, v => Medication.SpecialInstructions = v, () => Medication.SpecialInstructions,
                    ("ReadOnly", true)));

            AddItem(builder, 19, CaptionFor(() => Medication.InternalNote), 12, false,
                Bound<PhsMemo, string>("Text", Medication.InternalNote, v => Medication.InternalNote = v, () => Medication.InternalNote,
                    ("ReadOnly", true)));

            // Billable and ShowOnStatement appear only when the item is not an outside pharmacy,
            // and use disabled DxCheckBox controls instead of ReadOnly editors.
            if (!Medication.IsOutsidePharmacy)
            {
                AddItem(builder, 20, CaptionFor(() => Medication.Billable), 12, false,
                    Bound<DxCheckBox<bool?>, bool?>("Checked", Medication.Billable, v => Medication.Billable = v, () => Medication.Billable,
                        ("AllowIndeterminateState", false),
                        ("Enabled", false),
                        ("CssClass", "checkbox")));

                AddItem(builder, 21, CaptionFor(() => Medication.ShowOnStatement), 12, false,
                    Bound<DxCheckBox<bool?>, bool?>("Checked", Medication.ShowOnStatement, v => Medication.ShowOnStatement = v, () => Medication.ShowOnStatement,
                        ("AllowIndeterminateState", false),
                        ("Enabled", false),
                        ("CssClass", "checkbox")));
            }

            AddItem(builder, 22, CaptionFor(() => Medication.OrderDate), 6, false,
                Bound<PhsDateEdit, DateTime?>("Date", Medication.OrderDate, v => Medication.OrderDate = v, () => Medication.OrderDate,
                    ("ReadOnly", true)));

            AddItem(builder, 23, "Ordered By", 6, false,
                Bound<PhsComboLookup, int?>("Value", Medication.OrderingUserId, v => Medication.OrderingUserId = v, () => Medication.OrderingUserId,
                    ("Data", usersLookup),
                    ("ReadOnly", true)));

            if (Medication.IsInHousePharmacy)
            {
                AddItem(builder, 24, CaptionFor(() => Medication.PrescriptionNumber), 12, false,
                    Bound<PhsTextBox, string>("Text", Medication.PrescriptionNumber, v => Medication.PrescriptionNumber = v, () => Medication.PrescriptionNumber,
                        ("ReadOnly", true)));
            }

            // The DUR reason row is added only when the reason is neither null nor empty.
            if (!string.IsNullOrEmpty(Medication.DURConfirmationReason))
            {
                AddItem(builder, 25, CaptionFor(() => Medication.DURConfirmationReason), 12, false,
                    Bound<PhsTextBox, string>("Text", Medication.DURConfirmationReason, v => Medication.DURConfirmationReason = v, () => Medication.DURConfirmationReason,
                        ("ReadOnly", true)));
            }

            AddItem(builder, 26, CaptionFor(() => Medication.StatusText), 6, true,
                Bound<PhsTextBox, string>("Text", Medication.StatusText, null, () => Medication.StatusText,
                    ("ReadOnly", true)));

            AddItem(builder, 27, CaptionFor(() => Medication.DiscontinuedReason), 12, false,
                Bound<PhsTextBox, string>("Text", Medication.DiscontinuedReason, null, () => Medication.DiscontinuedReason,
                    ("ReadOnly", true)));
        }

        /// <summary>
        /// Opens a region for each item so the inner sequence numbers 0 to 4 can repeat across
        /// items; BeginRow is only added when true, and colSpan is applied as ColSpanMd.
        /// </summary>
        private static void AddItem(RenderTreeBuilder builder, int sequence, string caption, int colSpan, bool beginRow, RenderFragment<object> content, string contentName = "Template")
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "Caption", caption);
            builder.AddAttribute(2, "ColSpanMd", colSpan);
            if (beginRow)
            {
                builder.AddAttribute(3, "BeginRow", true);
            }
            builder.AddAttribute(4, contentName, content);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Returns a RenderFragment&lt;object&gt; that ignores its context and renders TComponent
        /// with the value captured when BuildItems ran, following Blazor's binding naming: for name
        /// "Value" it adds Value, ValueChanged and ValueExpression.
        /// </summary>
        private RenderFragment<object> Bound<TComponent, TValue>(string name, TValue value, Action<TValue> setValue, Expression<Func<TValue>> expression, params (string Name, object Value)[] attributes)
            where TComponent : IComponent
        {
            return _ => builder =>
            {
                builder.OpenComponent<TComponent>(0);
                // The extra attributes go in first, at sequence 1, followed by the bound value
                // attribute under the given name.
                builder.AddMultipleAttributes(1, attributes.Select(a => new KeyValuePair<string, object>(a.Name, a.Value)));
                builder.AddAttribute(2, name, value);
                if (setValue != null)
                {
                    // Created with this component as the receiver, so the change event is
                    // dispatched through this component when the editor raises it.
                    builder.AddAttribute(3, name + "Changed", EventCallback.Factory.Create(this, setValue));
                }
                if (expression != null)
                {
                    // Only added when an expression is given; otherwise the editor receives no
                    // expression attribute for the field.
                    builder.AddAttribute(4, name + "Expression", expression);
                }
                builder.CloseComponent();
            };
        }
    }
}
