/*
 * Handles the add, view/edit, delete and audit actions for entries in a patient's immunization
 * list. Each action is routed by the entry's category and, for TB entries, by its TB sub-type. Add
 * and AddTBInfo open an editor dialog with only the patient id and return the new record's id, or
 * null. DoView reopens the same editors, passing the record id under a parameter key that differs
 * by type. DoDelete asks the user to confirm and then calls the matching repository, and DoAudit
 * passes an entity name and the record id to the audit service.
 */
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Immunizations;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Immunization;

/// <summary>
/// Stateless dispatcher over injected services: every method builds its input from its arguments,
/// and no result is kept between calls, so one instance can serve repeated actions on the same
/// list.
/// </summary>
public class ImmunizationListSvc
{
    /// <summary>
    /// Dialog, message and audit services carry all user interaction; none of the methods touches
    /// the UI directly.
    /// </summary>
    private IDialogSvc dlgSvc;
    private IMessageSvc msgSvc;
    private IAuditSvc auditSvc;
    /// <summary>
    /// One repository per record kind; in this class they are used only by DoDelete, each case
    /// calling the repository that matches its category or TB sub-type.
    /// </summary>
    private IImmunizationRepo immRepo;
    private IImmTiterRepo immTiterRepo;
    private IImmExemptionRepo immExemRepo;
    private IImmExposureRepo immExpoRepo;
    private IImmDiseaseIncidenceRepo immDiseaseIncidenceRepo;
    private IChestXRayRepo chestXRayRepo;
    private IInhalationTherapyRepo inhTherapyRepo;
    private IMtbRifRepo mtbRifRepo;
    private IQftgRepo qftgRepo;
    private ITreatmentRepo treatmentRepo;
    private ITSpotRepo tSpotRepo;
    private IPpdRepo ppdRepo;
    /// <summary>
    /// Stores each dependency as given, with no null checks, so a missing service only fails when a
    /// method reaches the case that uses it.
    /// </summary>
    public ImmunizationListSvc(IDialogSvc dlgSvc, IMessageSvc msgSvc, IAuditSvc auditSvc, IImmunizationRepo immRepo, IImmTiterRepo immTiterRepo, IImmExemptionRepo immExemRepo, IImmExposureRepo immExpoRepo, IImmDiseaseIncidenceRepo immDiseaseIncidenceRepo, IChestXRayRepo chestXRayRepo, IInhalationTherapyRepo inhTherapyRepo, IMtbRifRepo mtbRifRepo, IQftgRepo qftgRepo, ITreatmentRepo treatmentRepo, ITSpotRepo tSpotRepo, IPpdRepo ppdRepo)
    {
        this.dlgSvc = dlgSvc;
        this.msgSvc = msgSvc;
        this.auditSvc = auditSvc;
        this.immRepo = immRepo;
        this.immTiterRepo = immTiterRepo;
        this.immExemRepo = immExemRepo;
        this.immExpoRepo = immExpoRepo;
        this.immDiseaseIncidenceRepo = immDiseaseIncidenceRepo;
        this.chestXRayRepo = chestXRayRepo;
        this.inhTherapyRepo = inhTherapyRepo;
        this.mtbRifRepo = mtbRifRepo;
        this.qftgRepo = qftgRepo;
        this.treatmentRepo = treatmentRepo;
        this.tSpotRepo = tSpotRepo;
        this.ppdRepo = ppdRepo;
    }
    /// <summary>
    /// Opens the editor for a new record of the chosen category and returns the id of what the
    /// dialog gave back. The dialog does the saving; this method only reads the result, shows a
    /// success notice, and returns null when nothing usable came back or the category has no editor
    /// here.
    /// </summary>
    public async Task<int?> Add(ImmListType immType, int patId)
    {
        // New-record editors get only the patient id; no record-id key is set, which is how these
        // calls differ from the matching ones in DoView.
        var dlgParams = new Dictionary<string, object>() { { "PatientId", patId } };
        switch (immType)
        {
            case ImmListType.DiseaseIncidence:
                var imd = await this.dlgSvc.ShowDlg<ImmDiseaseIncidenceEditorDlg, ImmDiseaseIncidenceModel>("Disease Incidence Editor", dlgParams, ModalDlgSizes.Small);
                // A null result is treated as nothing added, so no notice is shown and the caller
                // gets null.
                if (imd == null) return null;
                msgSvc.ShowSuccess("Disease Incidence added Successfully", "Success");
                return imd.ImmDiseaseIncidenceId;
            case ImmListType.Exemption:
                var exe = await this.dlgSvc.ShowDlg<ImmExemptionEditorDlg, List<ImmExemptionModel>>("Exemption Editor", dlgParams, ModalDlgSizes.Small);
                // Exemption and Titer editors return a list, so both a null and an empty list
                // count as nothing added.
                if (!(exe?.Any() ?? false)) return null;
                msgSvc.ShowSuccess($"{exe.Count} Exemption(s) added Successfully", "Success");
                // With several records saved at once, the returned id is the one whose
                // TargetDisease description sorts first in text order. For example, descriptions
                // "B" and "A" yield the id of the "A" record, whatever order the dialog returned
                // them in.
                return exe.OrderBy(x => x.TargetDisease.GetEnumDescription()).First().ImmExemptionId;
            case ImmListType.Exposure:
                var exo = await this.dlgSvc.ShowDlg<ImmExposureEditorDlg, ImmExposureModel>("Exposure Editor", dlgParams, ModalDlgSizes.Small);
                if (exo == null) return null;
                msgSvc.ShowSuccess("Exposure added Successfully", "Success");
                return exo.ImmExposureId;
            case ImmListType.Titer:
                var ti = await this.dlgSvc.ShowDlg<ImmTiterEditorDlg, List<ImmTiterModel>>("Titer Editor", dlgParams, ModalDlgSizes.Large);
                if (!(ti?.Any() ?? false)) return null;
                msgSvc.ShowSuccess($"{ti.Count} Titer(s) added Successfully", "Success");
                // Same ordering rule as for exemptions; the notice uses the list's Count, so three
                // saved titers produce "3 Titer(s) added Successfully".
                return ti.OrderBy(x => x.TargetDisease.GetEnumDescription()).First().ImmTiterId;
            case ImmListType.Vaccine:
                var vacc = await this.dlgSvc.ShowDlg<VaccinationEditorDlg, ImmunizationModel>("Vaccination Editor", dlgParams, ModalDlgSizes.Large);
                if (vacc == null) return null;
                msgSvc.ShowSuccess("Vaccine added Successfully", "Success");
                return vacc.ImmunizationId;
            // Categories with no case above, TBInfo among them, show an info notice and return
            // null; TB records are added through AddTBInfo instead.
            default:
                msgSvc.ShowInfo("This Immunization type cannot be added.", "Info");
                return null;
        }
    }
    /// <summary>
    /// TB counterpart of Add: picks the editor by TB sub-type and passes only the patient id. Every
    /// case returns the model's ImmTbInfoId rather than a sub-type-specific id, so callers receive
    /// one id kind for all TB records.
    /// </summary>
    public async Task<int?> AddTBInfo(ImmTbInfoType type, int patId)
    {
        var dlgParams = new Dictionary<string, object>() { { "PatientId", patId } };
        switch (type)
        {
            case ImmTbInfoType.ChestXray:
                var cx = await this.dlgSvc.ShowDlg<ChestXRayEditDlg, ChestXRayModel>("Chest X-ray Editor", dlgParams, ModalDlgSizes.Small);
                // As in Add, a null dialog result means nothing was added, and the caller gets
                // null with no notice.
                if (cx == null) return null;
                msgSvc.ShowSuccess("Chest Xray added Successfully", "Success");
                return cx.ImmTbInfoId;
            case ImmTbInfoType.INH:
                var inh = await this.dlgSvc.ShowDlg<InhalationTherapyEditDlg, InhalationTherapyModel>("INH Treatment Editor", dlgParams, ModalDlgSizes.Small);
                if (inh == null) return null;
                msgSvc.ShowSuccess("INH Treatment added Successfully", "Success");
                return inh.ImmTbInfoId;
            case ImmTbInfoType.MTBRIF:
                var mtb = await this.dlgSvc.ShowDlg<MtbRifEditDlg, MtbRifModel>("MTB/RIF Editor", dlgParams, ModalDlgSizes.Small);
                if (mtb == null) return null;
                msgSvc.ShowSuccess("MTB/RIF added Successfully", "Success");
                return mtb.ImmTbInfoId;
            case ImmTbInfoType.PPD:
                var ppd = await this.dlgSvc.ShowDlg<PPDEditorDlg, PpdModel>("PPD Editor", dlgParams, ModalDlgSizes.Small);
                if (ppd == null) return null;
                msgSvc.ShowSuccess("PPD added Successfully", "Success");
                return ppd.ImmTbInfoId;
            case ImmTbInfoType.QFTG:
                var qftg = await this.dlgSvc.ShowDlg<QftgEditDlg, QftgModel>("QFT-G Editor", dlgParams, ModalDlgSizes.Small);
                if (qftg == null) return null;
                msgSvc.ShowSuccess("QFT-G added Successfully", "Success");
                return qftg.ImmTbInfoId;
            case ImmTbInfoType.Treatment:
                var treat = await this.dlgSvc.ShowDlg<TreatmentEditDlg, TreatmentModel>("TB Treatment Editor", dlgParams, ModalDlgSizes.Small);
                if (treat == null) return null;
                msgSvc.ShowSuccess("TB Treatment added Successfully", "Success");
                return treat.ImmTbInfoId;
            case ImmTbInfoType.TSpot:
                var tspot = await this.dlgSvc.ShowDlg<TSpotEditDlg, TSpotModel>("T-Spot Editor", dlgParams, ModalDlgSizes.Small);
                if (tspot == null) return null;
                msgSvc.ShowSuccess("T-Spot added Successfully", "Success");
                return tspot.ImmTbInfoId;
            // An unmatched sub-type shows the same message as Add's fallback and returns null.
            default:
                msgSvc.ShowInfo("This Immunization type cannot be added.", "Info");
                return null;
        }
    }
    /// <summary>
    /// Reopens the editor for an existing list entry, selected first by the category parsed from
    /// ParentId and then, for TBInfo, by ImmTbInfoType. The method only reports success; any saving
    /// is left to the dialog. Nothing is returned, so callers that need fresh data must reload it
    /// themselves.
    /// </summary>
    public async Task DoView(ImmListItemModel item, int patId)
    {
        // ParentId must hold the name of an ImmListType member; Enum.Parse throws for any other
        // string, before any dialog opens.
        var type = Enum.Parse<ImmListType>(item.ParentId);
        switch (type)
        {
            case ImmListType.DiseaseIncidence:
                // The record id goes in under a key that differs for each category (here
                // ImmDiseaseIncidenceId, elsewhere ImmExemptionId, ImmTiterId and so on), so a new
                // case must use the key its editor expects.
                var dldlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "ImmDiseaseIncidenceId", item.ObjectId } };
                var imd = await this.dlgSvc.ShowDlg<ImmDiseaseIncidenceEditorDlg, ImmDiseaseIncidenceModel>("Disease Incidence Editor", dldlgParams, ModalDlgSizes.Small);
                if (imd != null)
                    msgSvc.ShowSuccess("Disease Incidence Updated.", "Success");
                break;
            case ImmListType.Exemption:
                var exdlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "ImmExemptionId", item.ObjectId } };
                var exe = await this.dlgSvc.ShowDlg<ImmExemptionEditorDlg, List<ImmExemptionModel>>("Exemption Editor", exdlgParams, ModalDlgSizes.Small);
                // The list-returning editors count as updated only when they return at least one
                // item.
                if (exe?.Any() ?? false)
                    msgSvc.ShowSuccess("Exemption Updated.", "Success");
                break;
            case ImmListType.Exposure:
                var exodlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "ImmExposureId", item.ObjectId } };
                var exo = await this.dlgSvc.ShowDlg<ImmExposureEditorDlg, ImmExposureModel>("Exposure Editor", exodlgParams, ModalDlgSizes.Small);
                if (exo != null)
                    msgSvc.ShowSuccess("Exposure Updated.", "Success");
                break;
            case ImmListType.Vaccine:
                var immdlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "ImmunizationId", item.ObjectId } };
                // The result is typed only as EntityModelBase because only whether it is null is
                // checked; no field of it is read.
                var imm = await this.dlgSvc.ShowDlg<VaccinationEditorDlg, EntityModelBase>("Vaccination Editor", immdlgParams, ModalDlgSizes.Large);
                if (imm != null)
                    msgSvc.ShowSuccess("Vaccination Updated.", "Success");
                break;
            case ImmListType.Titer:
                var tidlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "ImmTiterId", item.ObjectId } };
                var ti = await this.dlgSvc.ShowDlg<ImmTiterEditorDlg, List<ImmTiterModel>>("Titer Editor", tidlgParams, ModalDlgSizes.Large);
                if (ti?.Any() ?? false)
                    msgSvc.ShowSuccess("Titer Updated.", "Success");
                break;
            // TB entries share the single TBInfo category, so a second switch on ImmTbInfoType
            // picks the editor.
            case ImmListType.TBInfo:
                switch (item.ImmTbInfoType)
                {
                    case ImmTbInfoType.ChestXray:
                        // TB editors get the record id under their own key (ChestXRayId, PpdId,
                        // MtbRifId and so on), not the shared ImmTbInfoId that AddTBInfo returns.
                        var xdlgparams = new Dictionary<string, object>() { { "PatientId", patId }, { "ChestXRayId", item.ObjectId } };
                        var cx = await this.dlgSvc.ShowDlg<ChestXRayEditDlg, ChestXRayModel>("Chest X-ray Editor", xdlgparams, ModalDlgSizes.Small);
                        if (cx != null)
                            msgSvc.ShowSuccess("Chest X-ray Updated.", "Success");
                        break;
                    case ImmTbInfoType.INH:
                        var inhParams = new Dictionary<string, object>() { { "PatientId", patId }, { "InhalationTherapyId", item.ObjectId } };
                        var inh = await this.dlgSvc.ShowDlg<InhalationTherapyEditDlg, InhalationTherapyModel>("INH Treatment Editor", inhParams, ModalDlgSizes.Small);
                        if (inh != null)
                            msgSvc.ShowSuccess("INH Treatment Updated.", "Success");
                        break;
                    case ImmTbInfoType.MTBRIF:
                        var mtbDlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "MtbRifId", item.ObjectId } };
                        var mtb = await this.dlgSvc.ShowDlg<MtbRifEditDlg, MtbRifModel>("MTB/RIF Editor", mtbDlgParams, ModalDlgSizes.Small);
                        if (mtb != null)
                            msgSvc.ShowSuccess("MTB/RIF Updated.", "Success");
                        break;
                    case ImmTbInfoType.PPD:
                        var ppdDlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "PpdId", item.ObjectId } };
                        var ppd = await this.dlgSvc.ShowDlg<PPDEditorDlg, PpdModel>("PPD Editor", ppdDlgParams, ModalDlgSizes.Small);
                        if (ppd != null)
                            msgSvc.ShowSuccess("PPD Updated.", "Success");
                        break;
                    case ImmTbInfoType.QFTG:
                        var qftgDlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "QftgId", item.ObjectId } };
                        var qftg = await this.dlgSvc.ShowDlg<QftgEditDlg, QftgModel>("QFT-G Editor", qftgDlgParams, ModalDlgSizes.Small);
                        if (qftg != null)
                            msgSvc.ShowSuccess("QFT-G Updated.", "Success");
                        break;
                    case ImmTbInfoType.Treatment:
                        var treatDlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "TreatmentId", item.ObjectId } };
                        var treat = await this.dlgSvc.ShowDlg<TreatmentEditDlg, TreatmentModel>("TB Treatment Editor", treatDlgParams, ModalDlgSizes.Small);
                        if (treat != null)
                            msgSvc.ShowSuccess("TB Treatment Updated.", "Success");
                        break;
                    case ImmTbInfoType.TSpot:
                        var tspotDlgParams = new Dictionary<string, object>() { { "PatientId", patId }, { "TSpotId", item.ObjectId } };
                        var tspot = await this.dlgSvc.ShowDlg<TSpotEditDlg, TSpotModel>("T-Spot Editor", tspotDlgParams, ModalDlgSizes.Small);
                        if (tspot != null)
                            msgSvc.ShowSuccess("T-Spot Updated.", "Success");
                        break;
                    // An unmatched TB sub-type gets the same "cannot be edited" notice as an
                    // unmatched category.
                    default:
                        msgSvc.ShowInfo("This item cannot be edited.", "Info");
                        break;
                }
                break;
            default:
                msgSvc.ShowInfo("This item cannot be edited.", "Info");
                break;
        }
    }
    /// <summary>
    /// Deletes one list entry after confirmation and returns true only when the repository reports
    /// success. An entry without an id, an on-site entry, a refused confirmation, a failed or null
    /// repository result, or an unmatched type all return false.
    /// </summary>
    public async Task<bool> DoDelete(ImmListItemModel item)
    {
        // Entries without an ObjectId are refused silently, before ParentId is parsed, so such an
        // entry never reaches Enum.Parse here.
        if (!item.ObjectId.HasValue) return false;
        // On-site entries are tied to an encounter, so they are refused with a notice whatever
        // their category.
        if (item.OnSite)
        {
            msgSvc.ShowInfo("This Vaccination is associated with an encounter and must be deleted from the encounter.", "Info");
            return false;
        }
        // As in DoView, a ParentId that names no ImmListType member makes Enum.Parse throw.
        var type = Enum.Parse<ImmListType>(item.ParentId);
        switch (type)
        {
            case ImmListType.DiseaseIncidence:
                // Only DialogResult.Cancel stops the delete; any other result the confirmation
                // returns goes ahead.
                if (await this.dlgSvc.ShowConfirmation("Are you sure you want to delete this Disease Incidence?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                // The null-conditional check means a null repository result counts as failure,
                // just like Success being false.
                if ((await this.immDiseaseIncidenceRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                {
                    msgSvc.ShowSuccess("Disease Incidence Deleted.", "Success");
                    return true;
                }
                // On failure the case breaks out with no message and reaches the final return
                // false.
                break;
            case ImmListType.Exemption:
                if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this Exemption?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                if ((await this.immExemRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                {
                    msgSvc.ShowSuccess("Exemption Deleted.", "Success");
                    return true;
                }
                break;
            case ImmListType.Exposure:
                if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this Exposure?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                if ((await this.immExpoRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                {
                    msgSvc.ShowSuccess("Exposure Deleted.", "Success");
                    return true;
                }
                break;
            case ImmListType.Vaccine:
                if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this Vaccination?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                // Vaccines use DeleteOffSiteImm instead of Delete, in line with the OnSite guard
                // above that keeps encounter-bound vaccinations out of this path.
                if ((await this.immRepo.DeleteOffSiteImm(item.ObjectId.Value))?.Success ?? false)
                {
                    msgSvc.ShowSuccess("Vaccination Deleted.", "Success");
                    return true;
                }
                break;
            case ImmListType.Titer:
                if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this Titer?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                if ((await this.immTiterRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                {
                    msgSvc.ShowSuccess("Titer Deleted.", "Success");
                    return true;
                }
                break;
            // As in DoView, TB entries are split by ImmTbInfoType, and each sub-type deletes
            // through its own repository.
            case ImmListType.TBInfo:
                switch (item.ImmTbInfoType)
                {
                    case ImmTbInfoType.ChestXray:
                        if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this Chest X-ray?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                        if ((await this.chestXRayRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                        {
                            msgSvc.ShowSuccess("Chest X-ray Deleted.", "Success");
                            return true;
                        }
                        break;
                    case ImmTbInfoType.INH:
                        if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this INH Treatment?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                        if ((await this.inhTherapyRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                        {
                            msgSvc.ShowSuccess("INH Treatment Deleted.", "Success");
                            return true;
                        }
                        break;
                    case ImmTbInfoType.MTBRIF:
                        if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this MTB/RIF?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                        if ((await this.mtbRifRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                        {
                            msgSvc.ShowSuccess("MTB/RIF Deleted.", "Success");
                            return true;
                        }
                        break;
                    case ImmTbInfoType.PPD:
                        if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this PPD?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                        // PPD records go through DeletePpd, not a plain Delete like the other TB
                        // sub-types.
                        if ((await this.ppdRepo.DeletePpd(item.ObjectId.Value))?.Success ?? false)
                        {
                            msgSvc.ShowSuccess("PPD Deleted.", "Success");
                            return true;
                        }
                        break;
                    case ImmTbInfoType.QFTG:
                        if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this QFT-G?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                        if ((await this.qftgRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                        {
                            msgSvc.ShowSuccess("QFT-G Deleted.", "Success");
                            return true;
                        }
                        break;
                    case ImmTbInfoType.Treatment:
                        if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this TB Treatment?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                        if ((await this.treatmentRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                        {
                            msgSvc.ShowSuccess("TB Treatment Deleted.", "Success");
                            return true;
                        }
                        break;
                    case ImmTbInfoType.TSpot:
                        if (await dlgSvc.ShowConfirmation("Are you sure you want to delete this T-Spot?", isHtml: false, labels: ConfirmLabels.YesNo) is DialogResult.Cancel) return false;
                        if ((await this.tSpotRepo.Delete(item.ObjectId.Value))?.Success ?? false)
                        {
                            msgSvc.ShowSuccess("T-Spot Deleted.", "Success");
                            return true;
                        }
                        break;
                    default:
                        msgSvc.ShowInfo("This item cannot be deleted.", "Info");
                        break;
                }
                break;
            default:
                msgSvc.ShowInfo("This item cannot be deleted.", "Info");
                break;
        }
        // Reached by every path that breaks out of the switch: a failed delete or an unmatched
        // type.
        return false;
    }
    /// <summary>
    /// Opens the change history for the entry. It passes an entity name, the record id and a
    /// display title to the audit service, choosing the name from the category or TB sub-type. Runs
    /// synchronously and returns an already-completed task.
    /// </summary>
    public Task DoAudit(ImmListItemModel item)
    {
        // Entries without an id are skipped with no notice; the method still returns normally.
        if (item.ObjectId != null)
        {
            var type = Enum.Parse<ImmListType>(item.ParentId);
            switch (type)
            {
                case ImmListType.DiseaseIncidence:
                    // The first argument is the entity name the audit service looks up, which is
                    // not always the display title: the vaccine case passes "Immunization", and TB
                    // sub-types pass names such as "Mtbrif" and "Ppd".
                    auditSvc.ShowEntityAudits("ImmDiseaseIncidence", item.ObjectId.Value, "Disease Incidence");
                    break;
                case ImmListType.Exemption:
                    auditSvc.ShowEntityAudits("ImmExemption", item.ObjectId.Value, "Exemption");
                    break;
                case ImmListType.Exposure:
                    auditSvc.ShowEntityAudits("ImmExposure", item.ObjectId.Value, "Exposure");
                    break;
                case ImmListType.Titer:
                    auditSvc.ShowEntityAudits("ImmTiter", item.ObjectId.Value, "Titer");
                    break;
                case ImmListType.Vaccine:
                    auditSvc.ShowEntityAudits("Immunization", item.ObjectId.Value, "Immunization");
                    break;
                case ImmListType.TBInfo:
                    // TB entries again branch on ImmTbInfoType, and any sub-type not listed gets
                    // the "cannot be audited" notice.
                    switch (item.ImmTbInfoType)
                    {
                        case ImmTbInfoType.ChestXray:
                            auditSvc.ShowEntityAudits("ChestXray", item.ObjectId.Value, "Chest X-ray");
                            break;
                        case ImmTbInfoType.INH:
                            auditSvc.ShowEntityAudits("InhalationTherapy", item.ObjectId.Value, "INH Treatment");
                            break;
                        case ImmTbInfoType.MTBRIF:
                            auditSvc.ShowEntityAudits("Mtbrif", item.ObjectId.Value, "MTB/RIF");
                            break;
                        case ImmTbInfoType.PPD:
                            auditSvc.ShowEntityAudits("Ppd", item.ObjectId.Value, "PPD");
                            break;
                        case ImmTbInfoType.QFTG:
                            auditSvc.ShowEntityAudits("Qftg", item.ObjectId.Value, "QFT-G");
                            break;
                        case ImmTbInfoType.Treatment:
                            auditSvc.ShowEntityAudits("Treatment", item.ObjectId.Value, "TB Treatment");
                            break;
                        case ImmTbInfoType.TSpot:
                            auditSvc.ShowEntityAudits("TSpot", item.ObjectId.Value, "T-Spot");
                            break;
                        default:
                            msgSvc.ShowInfo("This item cannot be audited.", "Info");
                            break;
                    }
                    break;
                default:
                    msgSvc.ShowInfo("This item cannot be audited.", "Info");
                    break;
            }
        }
        // The returned task is always already completed; whatever ShowEntityAudits does is not
        // awaited here.
        return Task.CompletedTask;
    }
}
