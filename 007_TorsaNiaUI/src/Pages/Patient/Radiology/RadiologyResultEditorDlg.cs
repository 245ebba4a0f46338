/*
 * Edits one radiology result in a dialog and saves it when OK is pressed. The dialog shows the
 * result date, result status, the portal-publish flag, a do-not-publish reason and the result
 * notes inside an OK/Cancel frame. OnInitializedAsync sets the model's change baseline and reads
 * the user's edit permission into canEdit, which makes every editor read-only and turns off OK
 * when false. It also loads the status choices and then moves focus to the date input. OkClicked
 * saves through the radiology result repository and, only on success, passes the repository result
 * to the dialog frame.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Blazored.LocalStorage;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Radiology;

public class RadiologyResultEditorDlg : DialogComponentBase
{
  /// <summary>
  /// Set through the reference capture when the frame renders; OkClicked uses it to hand back the
  /// saved result.
  /// </summary>
  private OkCancelChrome dlgRef;
  private EditForm       form;

  /// <summary>
  /// Stays false until the access preference has loaded, so the editors are read-only and OK is off
  /// while loading.
  /// </summary>
  private bool canEdit;

  protected override void BuildRenderTree(RenderTreeBuilder __builder)
  {
    // Nothing renders at all while no model has been passed in.
    if (RadResult != null)
    {
      __builder.OpenComponent<OkCancelChrome>(0);
      __builder.AddComponentParameter(1, "Description", (object)Description);
      __builder.AddComponentParameter(2, "EnableOkButton", (object)canEdit);
      // Cancel asks for confirmation only when the model reports unsaved edits, measured from the
      // AcceptChanges call in OnInitializedAsync.
      __builder.AddComponentParameter(3, "ConfirmCancel", (object)RadResult.Dirty);
      __builder.AddComponentParameter(4, "OkClicked", (object)EventCallback.Factory.Create((object)this, new Action(OkClicked)));
      __builder.AddAttribute(5, "ChildContent", (RenderFragment)(__builder2 =>
      {
        __builder2.OpenComponent<EditForm>(6);
        __builder2.AddComponentParameter(7, "Model", (object)RadResult);
        __builder2.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(EditFormContext => (RenderFragment)(__builder3 =>
        {
          __builder3.OpenComponent<DataAnnotationsValidator>(9);
          __builder3.CloseComponent();
          __builder3.AddMarkupContent(10, "\r\n            ");
          __builder3.OpenComponent<DxFormLayout>(11);
          __builder3.AddComponentParameter(12, "Data", (object)RadResult);
          __builder3.AddComponentParameter(13, "CssClass", (object)(DeviceDetectionSvc.IsIPad ? "row-margin-0" : "mt-1"));
          __builder3.AddAttribute(14, "ChildContent", (RenderFragment)(__builder4 =>
          {
            __builder4.OpenComponent<DxFormLayoutItem>(15);
            __builder4.AddComponentParameter(16, "ColSpanSm", (object)12);
            __builder4.AddComponentParameter(17, "Caption", (object)"Result Date");
            __builder4.AddAttribute(18, "ChildContent", (RenderFragment<object>)(context => (RenderFragment)(__builder5 =>
            {
              __builder5.OpenComponent<PhsDateTimeEdit>(19);
              __builder5.AddComponentParameter(20, "ReadOnly", (object)!canEdit);
              // This class is the one SelectByClassName looks for after initialization to put
              // focus on the date input.
              __builder5.AddComponentParameter(21, "InputCssClass", (object)"result-date");
              __builder5.AddComponentParameter(22, "DateTime", (object)RadResult.ResultDate);
              __builder5.AddComponentParameter(23, "DateTimeChanged", (object)EventCallback.Factory.Create<DateTime?>((object)this, EventCallback.Factory.CreateInferred((object)this, (Action<DateTime?>)(__value => RadResult.ResultDate = __value), RadResult.ResultDate)));
              __builder5.AddComponentParameter(24, "DateTimeExpression", (object)(Expression<Func<DateTime?>>)(() => RadResult.ResultDate));
              __builder5.CloseComponent();
            })));
            __builder4.CloseComponent();
            __builder4.AddMarkupContent(25, "\r\n                ");
            __builder4.OpenComponent<DxFormLayoutItem>(26);
            __builder4.AddComponentParameter(27, "ColSpanSm", (object)12);
            __builder4.AddComponentParameter(28, "Caption", (object)"Result Status");
            __builder4.AddAttribute(29, "ChildContent", (RenderFragment<object>)(context => (RenderFragment)(__builder5 =>
            {
              __builder5.OpenComponent<PhsComboLookup>(30);
              // The statuses list is filled in OnInitializedAsync. With BindToText true, the
              // status name is written into RadResultStatus, not the lookup Id.
              __builder5.AddComponentParameter(31, "Data", (object)statuses);
              __builder5.AddComponentParameter(32, "AllowUserInput", (object)false);
              __builder5.AddComponentParameter(33, "ReadOnly", (object)!canEdit);
              __builder5.AddComponentParameter(34, "BindToText", (object)true);
              __builder5.AddComponentParameter(35, "Text", (object)RadResult.RadResultStatus);
              __builder5.AddComponentParameter(36, "TextChanged", (object)EventCallback.Factory.Create<string>((object)this, EventCallback.Factory.CreateInferred((object)this, (Action<string>)(__value => RadResult.RadResultStatus = __value), RadResult.RadResultStatus)));
              __builder5.AddComponentParameter(37, "TextExpression", (object)(Expression<Func<string>>)(() => RadResult.RadResultStatus));
              __builder5.CloseComponent();
            })));
            __builder4.CloseComponent();
            __builder4.AddMarkupContent(38, "\r\n                ");
            __builder4.OpenComponent<DxFormLayoutItem>(39);
            __builder4.AddComponentParameter(40, "ColSpanSm", (object)12);
            __builder4.AddComponentParameter(41, "Caption", (object)"Published To Portal");
            __builder4.AddAttribute(42, "ChildContent", (RenderFragment<object>)(context => (RenderFragment)(__builder5 =>
            {
              __builder5.OpenComponent<DxCheckBox<bool?>>(43);
              __builder5.AddComponentParameter(44, "AllowIndeterminateStateByClick", (object)false);
              __builder5.AddComponentParameter(45, "Enabled", (object)canEdit);
              __builder5.AddComponentParameter(46, "CssClass", (object)"checkbox");
              __builder5.AddComponentParameter(47, "Checked", (object)RadResult.PublishedToPortal);
              // The handler stores the new value first, so PublishedToPortalChanged sees it when
              // it decides whether to clear the reason.
              __builder5.AddComponentParameter(48, "CheckedChanged", (object)EventCallback.Factory.Create<bool?>((object)this, (Action<bool?>)(__value =>
              {
                RadResult.PublishedToPortal = __value;
                PublishedToPortalChanged();
              })));
              __builder5.AddComponentParameter(49, "CheckedExpression", (object)(Expression<Func<bool?>>)(() => RadResult.PublishedToPortal));
              __builder5.CloseComponent();
            })));
            __builder4.CloseComponent();
            __builder4.AddMarkupContent(50, "\r\n                ");
            __builder4.OpenComponent<DxFormLayoutItem>(51);
            __builder4.AddComponentParameter(52, "ColSpanSm", (object)12);
            __builder4.AddComponentParameter(53, "Caption", (object)"Do Not Publish Reason");
            __builder4.AddAttribute(54, "ChildContent", (RenderFragment<object>)(context => (RenderFragment)(__builder5 =>
            {
              __builder5.OpenComponent<PhsTextBox>(55);
              // The reason is locked while the result is published; a null flag counts as not
              // published, so the reason stays editable.
              __builder5.AddComponentParameter(56, "ReadOnly", (object)(!canEdit || RadResult.PublishedToPortal.GetValueOrDefault()));
              __builder5.AddComponentParameter(57, "Text", (object)RadResult.DoNotPublishReason);
              __builder5.AddComponentParameter(58, "TextChanged", (object)EventCallback.Factory.Create<string>((object)this, EventCallback.Factory.CreateInferred((object)this, (Action<string>)(__value => RadResult.DoNotPublishReason = __value), RadResult.DoNotPublishReason)));
              __builder5.AddComponentParameter(59, "TextExpression", (object)(Expression<Func<string>>)(() => RadResult.DoNotPublishReason));
              __builder5.CloseComponent();
            })));
            __builder4.CloseComponent();
            __builder4.AddMarkupContent(60, "\r\n\r\n                ");
            __builder4.OpenComponent<DxFormLayoutGroup>(61);
            __builder4.AddComponentParameter(62, "ColSpanSm", (object)12);
            __builder4.AddComponentParameter(63, "Caption", (object)"Results");
            __builder4.AddComponentParameter(64, "CssClass", (object)"phs-layout-no-padding");
            __builder4.AddAttribute(65, "ChildContent", (RenderFragment)(__builder5 =>
            {
              __builder5.OpenComponent<DxFormLayoutItem>(66);
              __builder5.AddComponentParameter(67, "ColSpanMd", (object)12);
              __builder5.AddComponentParameter(68, "CssClass", (object)"phs-layout-no-padding");
              __builder5.AddAttribute(69, "ChildContent", (RenderFragment<object>)(context => (RenderFragment)(__builder6 =>
              {
                __builder6.OpenComponent<PhsMemo>(70);
                __builder6.AddComponentParameter(71, "Rows", (object)4);
                __builder6.AddComponentParameter(72, "ReadOnly", (object)!canEdit);
                // The Results memo edits the model's OrderNote field.
                __builder6.AddComponentParameter(73, "Text", (object)RadResult.OrderNote);
                __builder6.AddComponentParameter(74, "TextChanged", (object)EventCallback.Factory.Create<string>((object)this, EventCallback.Factory.CreateInferred((object)this, (Action<string>)(__value => RadResult.OrderNote = __value), RadResult.OrderNote)));
                __builder6.AddComponentParameter(75, "TextExpression", (object)(Expression<Func<string>>)(() => RadResult.OrderNote));
                __builder6.CloseComponent();
              })));
              __builder5.CloseComponent();
            }));
            __builder4.CloseComponent();
          }));
          __builder3.CloseComponent();
        })));
        __builder2.AddComponentReferenceCapture(76, (Action<object>)(__value =>
        {
          form = (EditForm)__value;
        }));
        __builder2.CloseComponent();
      }));
      __builder.AddComponentReferenceCapture(77, (Action<object>)(__value =>
      {
        dlgRef = (OkCancelChrome)__value;
      }));
      __builder.CloseComponent();
    }
  }

  [Parameter]
  public RadiologyResultModel RadResult { get; set; }

  /// <summary>
  /// Runs once before the first interactive use. Loading happens under the processing indicator,
  /// and focus moves only after that work ends.
  /// </summary>
  protected override async Task OnInitializedAsync()
  {
    // Called before any edit so the change state starts from the values passed in; without it,
    // earlier changes could count as dirty and trigger the cancel prompt.
    RadResult.AcceptChanges();
    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      // The call is awaited first, so .Result reads the repository's result wrapper and does not
      // block on a task.
      PrefDictionary prefDictionary = (await PrefRepo.Get(PrefName.PatientRadiologyResultEdit)).Result;
      canEdit = prefDictionary.GetAccessPref(PrefName.PatientRadiologyResultEdit);
      List<ResultStatusModel> list = (await StatusRepo.ListByResStatusType(ResultStatusType.Radiology)).Result;
      // A null list ends only this lambda: statuses stays empty, canEdit keeps its loaded value,
      // and the focus step below still runs.
      if (list == null)
        return;
      list.ForEach(x =>
      {
        // Inactive statuses are skipped unless their name matches the current status exactly
        // (ordinal, so case-sensitive). For example, a result whose status "Final" is now inactive
        // still lists "Final", but other inactive names are dropped. A null Active counts as
        // inactive.
        if (!x.Active.GetValueOrDefault() && string.CompareOrdinal(x.Name, RadResult.RadResultStatus) != 0)
          return;
        // Each kept status becomes a lookup item. Its Id and RowVersion are copied along with the
        // name and flag, though the combo binds by text.
        statuses.Add(new LookupItemModel()
        {
          Id = x.ResultStatusId,
          Description = x.Name,
          Active = x.Active.GetValueOrDefault(),
          RowVersion = x.RowVersion
        });
      });
    });
    // Runs after the loading work whether or not statuses loaded, and leaves the model untouched.
    await SelectByClassName("result-date", null);
  }

  private void PublishedToPortalChanged()
  {
    // Only checking the box clears the reason; unchecking keeps whatever reason is there and makes
    // it editable again.
    if (!RadResult.PublishedToPortal.GetValueOrDefault())
      return;
    // A published result keeps no do-not-publish reason, so any earlier text is wiped as soon as
    // the box is checked.
    RadResult.DoNotPublishReason = "";
  }

  private async void OkClicked()
  {
    // The save runs under the processing indicator. On failure the lambda returns, the dialog
    // stays open with its edits, and no message is shown from here.
    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      RepoServiceResult<RadiologyResultModel> result = await RadResRepo.Save(RadResult);
      if (!result.Success)
        return;
      // The whole repository result is passed to the frame's Select, not only the saved model.
      await dlgRef?.Select(result);
    });
  }

  [Inject]
  private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

  [Inject]
  private IRadiologyResultRepo RadResRepo { get; set; }

  [Inject]
  private ICachedPrefRepo PrefRepo { get; set; }

  [Inject]
  private IResultStatusRepo StatusRepo { get; set; }

  /// <summary>
  /// Filled once in OnInitializedAsync and bound as the status combo's data source.
  /// </summary>
  private LookupResult statuses = new LookupResult();
}
