/*
 * Gates a patient link behind access checks: a click first raises the caller's OnClick, then
 * checks the patient-workplace preference, the view preference for the chosen area and, when
 * restricted, the user's access to that patient. The first failed check shows an info message and
 * stops. When every check passes, the component either navigates to a URL built from Target and
 * the ids or hands the click to NavClicked. OnParametersSet rejects Target None when no NavClicked
 * handler is attached.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;

namespace TorsaNia.UI.Shared
{
    public class RestrictedPatientNav : CyvirenComponentBase
    {
        /// <summary>
        /// Declared as ICachedPrefRepo, but every lookup below casts it to IPrefRepo before calling
        /// Get. The cast throws InvalidCastException if the injected instance does not implement
        /// IPrefRepo.
        /// </summary>
        [Inject] private ICachedPrefRepo PrefRepo { get; set; } = null!;
        [Inject] private NavigationManager NavMgr { get; set; } = null!;
        [Inject] private IMessageSvc MsgSvc { get; set; } = null!;
        [Inject] private IPatientRepo PatientRepo { get; set; } = null!;

        /// <summary>Gets and sets a value indicating if this patient link should be restricted by this component.</summary>
        [Parameter] public bool IsRestricted { get; set; } = true;

        /// <summary>Gets and sets the patient id of the patient to check restrictions against.</summary>
        [Parameter] public int? PatientId { get; set; }

        /// <summary>Gets or sets the content shown inside the link.</summary>
        [Parameter] public RenderFragment ChildContent { get; set; }

        /// <summary>Gets and sets the target of this patient navigation.</summary>
        [Parameter] public RestrictedNavTarget Target { get; set; }

        /// <summary>Gets or sets the secondary target id.</summary>
        [Parameter] public int? SecondaryId { get; set; }

        /// <summary>Gets or sets the tertiary target id.</summary>
        [Parameter] public int? TertiaryId { get; set; }

        /// <summary>Gets or sets an event that is called before the access checks are performed.</summary>
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

        /// <summary>Gets or sets a value indicating if the navigation should be skipped and <see cref="NavClicked"/> called instead.</summary>
        [Parameter] public bool DoNotPerformNav { get; set; }

        /// <summary>Gets or sets a value indicating if the navigation should be opened in a new tab.</summary>
        [Parameter] public bool OpenClickInTab { get; set; }

        /// <summary>
        /// Event that will be called after access to the patient has been checked and all passes,
        /// when <see cref="DoNotPerformNav"/> is set.
        /// </summary>
        [Parameter] public EventCallback<MouseEventArgs> NavClicked { get; set; }

        /// <summary>
        /// Renders a CyvirenNavLink whose click goes to DoNav, so every click passes through the
        /// access checks before any navigation happens.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenNavLink>(0);
            // The callback is created with this component as its receiver, so Blazor re-renders
            // this component after DoNav finishes. The link itself never navigates; it only raises
            // DoClick.
            builder.AddComponentParameter(1, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, DoNav));
            // Sequence number 3 belongs to the inner builder. The caller's ChildContent is wrapped
            // so it is rendered inside the link.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }

        private async Task DoNav(MouseEventArgs args)
        {
            // OnClick runs before any check. It still fires when PatientId is null or when access
            // is later denied.
            if (OnClick.HasDelegate) await OnClick.InvokeAsync(args);

            // Without a patient id the click ends silently: no message, no navigation and no
            // NavClicked.
            if (PatientId is null) return;

            // Preference checks run before the patient restriction check. A user who lacks a view
            // preference sees only that message, and PatientRepo.CanAccess is never called.
            if (!await PassesTargetAccess()) return;

            if (!await PassesRestricted()) return;

            if (!DoNotPerformNav)
            {
                // A Ctrl-click opens a new tab even when OpenClickInTab is false.
                if (OpenClickInTab || args.CtrlKey)
                    await OpenInTab(GetNavUrl());
                else
                    NavMgr.NavigateTo(GetNavUrl());
            }
            else
            {
                // GetNavUrl is not called on this path. That is how Target None, which has no URL
                // case, is handled: the NavClicked handler takes over. NavClicked receives the
                // original mouse args.
                await NavClicked.InvokeAsync(args);
            }
        }

        protected override void OnParametersSet()
        {
            // This runs every time parameters are set, so the exception surfaces as soon as a None
            // link is rendered without a handler. DoNotPerformNav is not consulted here.
            if (Target == RestrictedNavTarget.None &&
                NavClicked.HasDelegate == false)
                throw new ArgumentException("NavClicked must be implemented if Target = None");
        }

        /// <summary>
        /// Only called after DoNav has returned for a null PatientId, so PatientId!.Value cannot be
        /// null here. Detail targets pass SecondaryId, which may itself be null, to the URL
        /// builder.
        /// </summary>
        private string GetNavUrl()
        {
            switch (Target)
            {
                case RestrictedNavTarget.Demographics:
                    return UrlMgr.PatientWP.Demo.View(PatientId!.Value);
                case RestrictedNavTarget.Images:
                    return UrlMgr.PatientWP.Images.View(PatientId!.Value, SecondaryId);
                case RestrictedNavTarget.Lab:
                    return UrlMgr.PatientWP.Labs.List(PatientId!.Value);
                case RestrictedNavTarget.LabResult:
                    return UrlMgr.PatientWP.Labs.ViewResult(PatientId!.Value, SecondaryId);
                case RestrictedNavTarget.Encounter:
                    return UrlMgr.PatientWP.Encounters.View(PatientId!.Value, SecondaryId);
                case RestrictedNavTarget.Messages:
                    return UrlMgr.PatientWP.SecureMessages.List(PatientId!.Value);
                case RestrictedNavTarget.OutboundReferrals:
                    return UrlMgr.PatientWP.Referrals.List(PatientId!.Value);
                case RestrictedNavTarget.Radiology:
                    return UrlMgr.PatientWP.Radiologies.View(PatientId!.Value, SecondaryId);
                case RestrictedNavTarget.Procedures:
                    return UrlMgr.PatientWP.Procedures.View(PatientId!.Value, SecondaryId);
            }

            // Reached by any Target value without a case above, including None and
            // InboundReferrals.
            throw new NotImplementedException("Target not implemented.");
        }

        /// <summary>
        /// Every target except None passes two gates in turn: the shared workplace preference, then
        /// one area preference. Lab and LabResult share LabView, and InboundReferrals and
        /// OutboundReferrals share ReferralsView. For example, with Target = Images, workplace
        /// access granted and PatientImageView denied, the images message is shown, false is
        /// returned and DoNav stops.
        /// </summary>
        private async Task<bool> PassesTargetAccess()
        {
            switch (Target)
            {
                // None skips every preference check, including the workplace one.
                case RestrictedNavTarget.None:
                    return true;
                case RestrictedNavTarget.Demographics:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    // The Get result's Result is used without a null check. GetAccessPref reads
                    // the named preference from the fetched set.
                    var demoResult = await ((IPrefRepo)PrefRepo).Get(PrefName.PatientDemoView);
                    var canView = demoResult.Result.GetAccessPref(PrefName.PatientDemoView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view patient demographics.", "Info");
                    return false;
                case RestrictedNavTarget.Images:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    var imgResult = await ((IPrefRepo)PrefRepo).Get(PrefName.PatientImageView);
                    // canView was declared in the Demographics case. It is reassigned here because
                    // switch sections share one scope.
                    canView = imgResult.Result.GetAccessPref(PrefName.PatientImageView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view patient images.", "Info");
                    return false;
                case RestrictedNavTarget.Lab:
                case RestrictedNavTarget.LabResult:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    var labResult = await ((IPrefRepo)PrefRepo).Get(PrefName.LabView);
                    canView = labResult.Result.GetAccessPref(PrefName.LabView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view labs or lab results.", "Info");
                    return false;
                case RestrictedNavTarget.Encounter:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    var encResult = await ((IPrefRepo)PrefRepo).Get(PrefName.EncounterView);
                    canView = encResult.Result.GetAccessPref(PrefName.EncounterView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view encounters.", "Info");
                    return false;
                case RestrictedNavTarget.Messages:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    var msgResult = await ((IPrefRepo)PrefRepo).Get(PrefName.PatientSecureMessageView);
                    canView = msgResult.Result.GetAccessPref(PrefName.PatientSecureMessageView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view secure messages.", "Info");
                    return false;
                case RestrictedNavTarget.InboundReferrals:
                case RestrictedNavTarget.OutboundReferrals:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    var refResult = await ((IPrefRepo)PrefRepo).Get(PrefName.ReferralsView);
                    canView = refResult.Result.GetAccessPref(PrefName.ReferralsView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view Patient Referrals.", "Info");
                    return false;
                case RestrictedNavTarget.Radiology:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    var radResult = await ((IPrefRepo)PrefRepo).Get(PrefName.PatientRadiologyView);
                    canView = radResult.Result.GetAccessPref(PrefName.PatientRadiologyView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view Radiologies.", "Info");
                    return false;
                case RestrictedNavTarget.Procedures:
                    if (!await PassesCheckWorkplaceAccess()) return false;

                    var procResult = await ((IPrefRepo)PrefRepo).Get(PrefName.PatientProcedureView);
                    canView = procResult.Result.GetAccessPref(PrefName.PatientProcedureView);

                    if (canView)
                        return true;
                    MsgSvc.ShowInfo("You do not have access to view Procedures.", "Info");
                    return false;
            }

            // Reached by enum values with no case, which makes DoNav throw instead of silently
            // denying access.
            throw new NotImplementedException("Target not implemented.");
        }

        /// <summary>
        /// Gate shared by every area check. On failure it shows its own message, so the caller
        /// returns false without showing a second one.
        /// </summary>
        private async Task<bool> PassesCheckWorkplaceAccess()
        {
            // Fetched on each click, with the same cast as the area lookups.
            var wpResult = await ((IPrefRepo)PrefRepo).Get(PrefName.PatientWorkplaceView);

            if (wpResult.Result.GetAccessPref(PrefName.PatientWorkplaceView))
                return true;
            MsgSvc.ShowInfo("You do not have access to the patient Workplace.", "Info");
            return false;
        }

        /// <summary>
        /// IsRestricted defaults to true, so the per-patient check runs unless the caller
        /// explicitly sets it to false.
        /// </summary>
        private async Task<bool> PassesRestricted()
        {
            if (IsRestricted == false) return true;

            // PatientId is known to be non-null here because DoNav returned earlier when it was
            // null.
            var accessResult = await PatientRepo.CanAccess(PatientId!.Value);

            // The null-conditional chain treats a null response, a null Result or a null Value the
            // same as false. For example, a response whose Value is null shows the restricted
            // message and blocks the click.
            if (accessResult?.Result?.Value == true) return true;
            MsgSvc.ShowInfo("You do not have access to this restricted patient.", "Info");

            return false;
        }
    }
}
