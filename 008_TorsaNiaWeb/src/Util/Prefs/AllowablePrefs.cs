/*
 * Builds a fixed whitelist of preference entries and a map of entity types, then answers
 * case-insensitive lookups against both. The constructor registers each preference through
 * AddPref, which stores an upper-cased Name for matching next to the original PrettyName and
 * attaches the default transport and storage converters. A few entries then replace those
 * converters or set a flag on the returned entry. AddClassPref registers an entity type under its
 * type name with "BLL" removed, then registers that entity's View, Add, Edit, Delete and Audit
 * preferences, either derived from an Add name or passed in explicitly. The two private
 * collections are filled only during construction, and the public lookups only read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ClientList;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Financial;
using SelveMex.Common.BLL.Guarantor;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Patient.Forms;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Web.Util.Prefs
{
    /// <summary>
    /// Implements the shared IAllowablePrefs contract. All state lives in the allowablePrefs list
    /// and the allowableEntities dictionary declared at the bottom of the class, plus the public
    /// EntityPrettyNames list, and all three are filled by the constructor.
    /// </summary>
    public class AllowablePrefs : EvmeTra.WebAPI.Common.Util.Prefs.IAllowablePrefs
    {
        /// <summary>
        /// Filled by AddEntityInfo in registration order with the original casing, e.g. "Vital" for
        /// VitalBLL, while the matching dictionary key is "VITAL". The setter is public, so a
        /// caller can swap the list; the swap does not touch allowableEntities.
        /// </summary>
        public List<string> EntityPrettyNames { get; set; }
        /// <summary>
        /// Holds display names in the order they were registered, e.g. "ChartNoteView", whereas the
        /// stored Name used for matching is "CHARTNOTEVIEW".
        /// </summary>
        public List<string> PrefPrettyNames
        {
            get
            {
                // Projects into a new list on every read, so callers get a copy and cannot add to
                // or remove from the registry through it.
                return allowablePrefs.Select(a => a.PrettyName).ToList();
            }
        }

        /// <summary>
        /// Call order sets the order of PrefPrettyNames and EntityPrettyNames. AddPref makes no
        /// duplicate check, so if a name were registered twice, lookups would return the first
        /// entry. Construction throws a DravivelException when a derived class-pref name is not a
        /// PrefName member, and an ArgumentException when two entity types reduce to the same key.
        /// </summary>
        public AllowablePrefs()
        {
            // This list must exist before the first AddClassPref, because AddEntityInfo appends to
            // it. The two private collections need no setup here because their field initializers
            // have already run.
            EntityPrettyNames = new List<String>();
            // A PrefName argument converts implicitly to Nullable<PrefName>, so these calls go
            // through the nullable overload. That overload forwards the enum's name string to the
            // string overload, which builds and stores the entry.
            AddPref(PrefName.ManageSharedGroups);
            AddPref(PrefName.LinkProceduresToSportsInjuries);
            AddPref(PrefName.LookupEditorView);
            AddPref(PrefName.LockManagerView);
            AddPref(PrefName.BarcodeStartChar);
            AddPref(PrefName.BarcodeStopChar);
            AddPref(PrefName.PatientWorkplaceView);
            AddPref(PrefName.MedicationDiscontinue);
            AddPref(PrefName.MedicationInterfaceDefault);
            AddPref(PrefName.MedicationFavoriteInstitutionalAdmin);
            AddPref(PrefName.NotifyOfOnlineImports);
            AddPref(PrefName.PharmedixOnlineImport);
            AddPref(PrefName.RXNumberDelimiter);
            AddPref(PrefName.BarCodeCanContainRXNumber);
            AddPref(PrefName.PatientAllergyView);
            AddPref(PrefName.PatientAllergyAdd);
            AddPref(PrefName.PatientAllergyAudit);
            AddPref(PrefName.PatientAllergyDeactivate);
            AddPref(PrefName.PatientAllergyEdit);
            // AddPref returns the stored entry, so the storage converter can be replaced in the
            // same statement. The default transport converter set by AddPref stays in place.
            AddPref(PrefName.SecureMessageListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientSecureMessageView);
            AddPref(PrefName.PatientSecureMessageNew);
            AddPref(PrefName.PatientSecureMessageReassign);
            AddPref(PrefName.PatientSecureMessageRestrict);
            AddPref(PrefName.EnableEncounterSecureMessages);
            AddPref(PrefName.EnableEncounterSportsInjuries);
            AddPref(PrefName.PAEnableTasks);
            AddPref(PrefName.PATaskListLayout).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PAEnableSecureMessages);
            AddPref(PrefName.PAEnableAppointments);
            AddPref(PrefName.IncludeICD9DiagnosticCodes);
            AddPref(PrefName.IncludeICD10DiagnosticCodes);
            AddPref(PrefName.IncludeDSMIVDiagnosticCodes);
            AddPref(PrefName.IncludeDSMI59DiagnosticCodes);
            AddPref(PrefName.IncludeDSMI510DiagnosticCodes);
            AddPref(PrefName.DefaultDiagnosticCodeType);
            AddPref(PrefName.DefaultCodeSearchField);
            AddPref(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering);
            AddPref(PrefName.CodeFolderView);
            AddPref(PrefName.CodeFolderAdd);
            AddPref(PrefName.CodeFolderEdit);
            AddPref(PrefName.CodeFolderDelete);
            AddPref(PrefName.CodeFolderAudit);
            AddPref(PrefName.DiagnosisAdd);
            AddPref(PrefName.DiagnosisDelete);
            AddPref(PrefName.DoNotShowLabEditorUponOrdering);
            AddPref(PrefName.DoNotShowRadiologyEditorUponOrdering);
            AddPref(PrefName.DefaultFormFoldersToOpen);
            AddPref(PrefName.DefaultSnippetFoldersToOpen);
            AddPref(PrefName.EncounterLengthDefault);
            AddPref(PrefName.EncounterTypeDefault);
            AddPref(PrefName.EncounterTabDefault);
            AddPref(PrefName.PatientEncounterListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.DefaultApptChartTemplate);
            AddPref(PrefName.DefaultImmChartTemplate);
            AddPref(PrefName.DefaultLabChartTemplate);
            AddPref(PrefName.DefaultOtherChartTemplate);
            AddPref(PrefName.DefaultPharmacyChartTemplate);
            AddPref(PrefName.DefaultRadChartTemplate);
            AddPref(PrefName.DefaultRenewalChartTemplate);
            AddPref(PrefName.DefaultReferralChartTemplate);
            AddPref(PrefName.DefaultEncounterSummaryChartTemplate);
            AddPref(PrefName.EnableEncounterSummaryWebPortal);
            AddPref(PrefName.ChartNoteAutoSavePA);
            AddPref(PrefName.ChartNoteAutoSaveMinutesPA);
            AddPref(PrefName.EnableWebEncounterSummaryReport);
            AddPref(PrefName.DefaultTelephoneChartTemplate);
            AddPref(PrefName.DefaultSportsMedicineChartTemplate);
            AddPref(PrefName.ChartNoteView);
            AddPref(PrefName.EnableChartNoteWebPortal);
            AddPref(PrefName.AddAddendum);
            AddPref(PrefName.AddInLineAddendum);
            AddPref(PrefName.InLineAddendumColor);
            AddPref(PrefName.AbnormalHighColor);
            AddPref(PrefName.AbnormalLowColor);
            AddPref(PrefName.NormalColor);
            AddPref(PrefName.AlertTextColor);
            AddPref(PrefName.LotAllocationPopup);
            AddPref(PrefName.OutsideMedicationInterfaceDefault);
            AddPref(PrefName.DefaultPrescriptionFinderTab);
            AddPref(PrefName.NoPasswordOnNonControlledSubstances);
            AddPref(PrefName.PatientMedicationExpiration);
            AddPref(PrefName.LocalInventory);
            AddPref(PrefName.InventoryLocationDefault);
            AddPref(PrefName.MedEditorWhenScanning);
            AddPref(PrefName.AddDiagUponRenewal);
            AddPref(PrefName.PrintPrescriptions);
            AddPref(PrefName.DoNotAllowPrintingOfInHousePrescriptions);
            AddPref(PrefName.DefaultToSearchAllInHouseMeds);
            AddPref(PrefName.OnlyCommonSigs);
            AddPref(PrefName.SnippetInstitutionalAdmin);
            AddPref(PrefName.FormListView);
            AddPref(PrefName.UseMostRecentHeightAsDefault);
            AddPref(PrefName.DefaultTemperatureSite);
            AddPref(PrefName.VitalRanges);
            AddPref(PrefName.RequiredFormFieldSignOffWarning);
            AddPref(PrefName.ClientListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.ClientListAccess);
            AddPref(PrefName.CCAPSAcademicDay);
            AddPref(PrefName.CounselingAcademicDay);
            AddPref(PrefName.CCAPSAcademicMonth);
            AddPref(PrefName.CounselingAcademicMonth);
            AddPref(PrefName.CCAPSEnabled);
            // Alert permissions are registered one preference at a time, so no entity entry exists
            // for them and ContainsEntity does not recognise them.
            AddPref(PrefName.PatientAlertClinicalEdit);
            AddPref(PrefName.PatientAlertCounselingEdit);
            AddPref(PrefName.PatientAlertFinancialEdit);
            AddPref(PrefName.PatientAlertGeneralEdit);
            AddPref(PrefName.PatientAlertSchedulingEdit);
            AddPref(PrefName.PatientAlertSportsMedicineEdit);
            AddPref(PrefName.PatientAlertCaseTrackingEdit);
            AddPref(PrefName.PatientAlertAccommodationEdit);
            AddPref(PrefName.PatientAlertClinicalView);
            AddPref(PrefName.PatientAlertCounselingView);
            AddPref(PrefName.PatientAlertFinancialView);
            AddPref(PrefName.PatientAlertGeneralView);
            AddPref(PrefName.PatientAlertSchedulingView);
            AddPref(PrefName.PatientAlertSportsMedicineView);
            AddPref(PrefName.PatientAlertCaseTrackingView);
            AddPref(PrefName.PatientAlertAccommodationView);
            AddPref(PrefName.PatientAlertClinicalDelete);
            AddPref(PrefName.PatientAlertCounselingDelete);
            AddPref(PrefName.PatientAlertFinancialDelete);
            AddPref(PrefName.PatientAlertGeneralDelete);
            AddPref(PrefName.PatientAlertSchedulingDelete);
            AddPref(PrefName.PatientAlertSportsMedicineDelete);
            AddPref(PrefName.PatientAlertCaseTrackingDelete);
            AddPref(PrefName.PatientAlertAccommodationDelete);
            AddPref(PrefName.PatientAlertClinicalAudit);
            AddPref(PrefName.PatientAlertCounselingAudit);
            AddPref(PrefName.PatientAlertFinancialAudit);
            AddPref(PrefName.PatientAlertGeneralAudit);
            AddPref(PrefName.PatientAlertSchedulingAudit);
            AddPref(PrefName.PatientAlertSportsMedicineAudit);
            AddPref(PrefName.PatientAlertCaseTrackingAudit);
            AddPref(PrefName.PatientAlertAccommodationAudit);
            AddPref(PrefName.AllowSchedulingOutsideofSchedulingWP);
            AddPref(PrefName.AddlDemoLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.AppointmentFinderListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.AdminApptSelectAllVisible);
            AddPref(PrefName.AppointmentViewPA);
            AddPref(PrefName.AppointmentAdministrativeAdd);
            AddPref(PrefName.AppointmentAdd);
            AddPref(PrefName.AppointmentEdit);
            AddPref(PrefName.AppointmentDelete);
            AddPref(PrefName.AppointmentLookupLabel);
            AddPref(PrefName.ImmLotAllocationPopup);
            AddPref(PrefName.ProcLotAllocationPopup);
            AddPref(PrefName.PatientApptListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientAppointmentList);
            AddPref(PrefName.PatientAppointmentView);
            AddPref(PrefName.OutboundReferralListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientLabListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientLabResultListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientLabResultDetailsListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientRadiologyListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientFinderListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.OutsideProviderFinderListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PatientProcedureListLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.PlanFinderLayoutPA).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.BumpedApptColor);
            AddPref(PrefName.UnallocatedDayColor);
            AddPref(PrefName.OverbookColor);
            AddPref(PrefName.PreventOverbookColor);
            AddPref(PrefName.PreventOverbookWarning);
            AddPref(PrefName.SchedulingWpView);
            AddPref(PrefName.SchedulingDefaultTime);
            AddPref(PrefName.ScheduleRefreshInterval);
            AddPref(PrefName.ShowCancelledAppointments);
            AddPref(PrefName.DisplayNoShowIcon);
            AddPref(PrefName.DisplaySlotWithReservedApptColor);
            AddPref(PrefName.ReservedAppointmentDisplayType);
            AddPref(PrefName.CheckInNotificationLength);
            AddPref(PrefName.FutureCheckInBufferLength);
            AddPref(PrefName.AllowableCalendarStartTime);
            AddPref(PrefName.AllowableCalendarEndTime);
            AddPref(PrefName.DashboardRefreshInterval);
            AddPref(PrefName.EligibilityVerificationEnable);
            AddPref(PrefName.PatientImageView);
            AddPref(PrefName.ImageIndexingWorkplaceView);
            AddPref(PrefName.ImageIndexingThresholdForWarning);
            AddPref(PrefName.CreateImageIndexingTask);
            AddPref(PrefName.CreateEncounterTask);
            AddPref(PrefName.CreateLabTask);
            AddPref(PrefName.CreateGeneralTask);
            AddPref(PrefName.CreateImmunizationTask);
            AddPref(PrefName.CreateMedicationRefillTask);
            AddPref(PrefName.CreateMedicationRenewalTask);
            AddPref(PrefName.CreateMedicationTask);
            AddPref(PrefName.CreatePatientFormTask);
            AddPref(PrefName.CreatePatientTask);
            AddPref(PrefName.CreateProcedureTask);
            AddPref(PrefName.CreateRadiologyTask);
            AddPref(PrefName.CreateReferralInboundTask);
            AddPref(PrefName.CreateReferralOutboundTask);
            AddPref(PrefName.CreateTreatmentPlanTask);
            AddPref(PrefName.ReferralsView);
            AddPref(PrefName.OutboundReferralListLayout);
            AddPref(PrefName.ProblemListView);
            AddPref(PrefName.ScenarioView);
            AddPref(PrefName.InfoButton);
            AddPref(PrefName.InfoButtonUrl);
            AddPref(PrefName.ProblemsDefault);
            AddPref(PrefName.AllergiesDefault);
            AddPref(PrefName.MedicationsDefault);
            AddPref(PrefName.HospitalizationsDefault);
            AddPref(PrefName.TraumasDefault);
            AddPref(PrefName.SocialHistoryDefault);
            AddPref(PrefName.FamilyHistoryDefault);
            AddPref(PrefName.SurgeriesDefault);
            AddPref(PrefName.OBGYNDefault);
            AddPref(PrefName.WhiteboardEnable);
            // This is the only entry in the constructor that sets NonAdminUpdate. It keeps both
            // default converters.
            AddPref(PrefName.WhiteboardSettings).NonAdminUpdate = true;
            AddPref(PrefName.WhiteboardListLayout).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref(PrefName.EditInterfaceLabResult);
            AddPref(PrefName.EnableEncounterPrivateNotes);
            AddPref(PrefName.PrivateNotesTabName);
            AddPref(PrefName.UsePinAuthentication);
            // The entry is kept in a variable because two of its properties change. It is the only
            // registration here that replaces the transport converter.
            AllowablePref workListPref = AddPref(PrefName.PatientWPNav);
            workListPref.ConvertForTransport = PrefValueConverters.ConvertPatientWPNavItemsForTransport;
            // The storage side uses DefaultPreventUpdateConverterForStorage instead of the default
            // or the JObject converter used by the layout entries.
            workListPref.ConvertForStorage = PrefValueConverters.DefaultPreventUpdateConverterForStorage;
            // Log permissions are added here as individual preferences, not through AddClassPref,
            // so they do not depend on the "Add" suffix rule or the enum check.
            AddPref(PrefName.PatientLogGeneralView);
            AddPref(PrefName.PatientLogGeneralEdit);
            AddPref(PrefName.PatientLogGeneralDelete);
            AddPref(PrefName.PatientLogGeneralAudit);
            AddPref(PrefName.PatientLogClinicalView);
            AddPref(PrefName.PatientLogClinicalEdit);
            AddPref(PrefName.PatientLogClinicalDelete);
            AddPref(PrefName.PatientLogClinicalAudit);
            AddPref(PrefName.PatientLogFinancialView);
            AddPref(PrefName.PatientLogFinancialEdit);
            AddPref(PrefName.PatientLogFinancialDelete);
            AddPref(PrefName.PatientLogFinancialAudit);
            AddPref(PrefName.PatientLogSchedulingView);
            AddPref(PrefName.PatientLogSchedulingEdit);
            AddPref(PrefName.PatientLogSchedulingDelete);
            AddPref(PrefName.PatientLogSchedulingAudit);
            AddPref(PrefName.PatientLogCounselingView);
            AddPref(PrefName.PatientLogCounselingEdit);
            AddPref(PrefName.PatientLogCounselingDelete);
            AddPref(PrefName.PatientLogCounselingAudit);
            AddPref(PrefName.PatientLogImmunizationView);
            AddPref(PrefName.PatientLogImmunizationEdit);
            AddPref(PrefName.PatientLogImmunizationDelete);
            AddPref(PrefName.PatientLogImmunizationAudit);
            AddPref(PrefName.PatientImmDisplayAddlDemo);
            AddPref(PrefName.RegisterMobileAuth);
            AddPref(PrefName.RequireSupervisorForAllRx);
            AddPref(PrefName.RequireSupervisorForEPCS);
            AddPref(PrefName.AuthorizeEPCS);
            AddPref(PrefName.LabelPrint);
            // Each line from here on registers one entity type and five preferences derived from
            // the Add name. For example, PatientBLL with PatientDemoAdd gives the entity key
            // "PATIENT" and the preferences PatientDemoView, PatientDemoAdd, PatientDemoEdit,
            // PatientDemoDelete and PatientDemoAudit. If any of those five is not a PrefName
            // member, the whole constructor throws.
            AddClassPref(typeof(PatientBLL), PrefName.PatientDemoAdd);
            AddClassPref(typeof(PatientAddressBLL), PrefName.PatientAddressAdd);
            AddClassPref(typeof(PatientPlanBLL), PrefName.PatientPlanAdd);
            AddClassPref(typeof(MedicationBLL), PrefName.MedicationAdd);
            AddClassPref(typeof(MedicationFavoriteBLL), PrefName.MedicationFavoriteAdd);
            AddClassPref(typeof(MedicationFillBLL), PrefName.MedicationFillAdd);
            AddClassPref(typeof(LocalInventoryMedCodeBLL), PrefName.LocalInventoryAdd);
            AddClassPref(typeof(KitTemplateBLL), PrefName.KitTemplateAdd);
            AddClassPref(typeof(AcademicSchoolBLL), PrefName.AcademicDivisionLookupAdd);
            AddClassPref(typeof(AcademicDivisionBLL), PrefName.AcademicSchoolLookupAdd);
            AddClassPref(typeof(ResidenceStatusBLL), PrefName.ResidenceStatusLookupAdd);
            AddClassPref(typeof(CountryBLL), PrefName.CountryLookupAdd);
            AddClassPref(typeof(PreferredLanguageBLL), PrefName.PreferredLanguageLookupAdd);
            AddClassPref(typeof(EthnicityBLL), PrefName.EthnicityLookupAdd);
            AddClassPref(typeof(RaceBLL), PrefName.RaceLookupAdd);
            AddClassPref(typeof(InventoryLocationBLL), PrefName.InventoryLocationAdd);
            AddClassPref(typeof(PatientOutsideMedicationBLL), PrefName.PatientOutsideMedicationAdd);
            AddClassPref(typeof(TaskTagBLL), PrefName.TaskTagLookupAdd);
            AddClassPref(typeof(EligibilityBLL), PrefName.ElibigilityLookupAdd);
            AddClassPref(typeof(EncounterBLL), PrefName.EncounterAdd);
            AddClassPref(typeof(LabBLL), PrefName.LabAdd);
            AddClassPref(typeof(LabResultBLL), PrefName.PatientLabResultAdd);
            AddClassPref(typeof(LabResultDetailBLL), PrefName.PatientLabResultDetailAdd);
            AddClassPref(typeof(ProcedureBLL), PrefName.PatientProcedureAdd);
            AddClassPref(typeof(RadiologyBLL), PrefName.PatientRadiologyAdd);
            AddClassPref(typeof(RadiologyResultBLL), PrefName.PatientRadiologyResultAdd);
            AddClassPref(typeof(ImmunizationBLL), PrefName.ImmunizationAdd);
            AddClassPref(typeof(LabContainerBLL), PrefName.LaboratoryContainerLookupAdd);
            AddClassPref(typeof(LabStorageBLL), PrefName.LaboratoryStorageLookupAdd);
            AddClassPref(typeof(LabBodySiteBLL), PrefName.LaboratoryBodySiteLookupAdd);
            AddClassPref(typeof(LabSpecimenTypeBLL), PrefName.LaboratorySpecimenTypeLookupAdd);
            AddClassPref(typeof(CollectedLocationBLL), PrefName.CollectedLocationAdd);
            AddClassPref(typeof(ImmunizationManufacturerBLL), PrefName.ImmunizationManufacturerLookupAdd);
            AddClassPref(typeof(ImmunizationReasonBLL), PrefName.ImmunizationReasonLookupAdd);
            AddClassPref(typeof(ImmunizationRouteBLL), PrefName.ImmunizationRouteLookupAdd);
            AddClassPref(typeof(ImmunizationSiteBLL), PrefName.ImmunizationSiteLookupAdd);
            AddClassPref(typeof(StateBLL), PrefName.StateLookupAdd);
            AddClassPref(typeof(ModifierBLL), PrefName.ModifierLookupAdd);
            AddClassPref(typeof(PatientLogTagBLL), PrefName.PatientLogTagLookupAdd);
            AddClassPref(typeof(ReasonForAppointmentBLL), PrefName.ReasonForAppointmentLookupAdd);
            AddClassPref(typeof(PlanBLL), PrefName.PlanAdd);
            AddClassPref(typeof(PregnancyStatusBLL), PrefName.PregnancyStatusAdd);
            AddClassPref(typeof(SiteBLL), PrefName.SiteOrganizationAdd);
            AddClassPref(typeof(DivisionBLL), PrefName.DivisionOrganizationAdd);
            AddClassPref(typeof(InstBLL), PrefName.InstAdd);
            AddClassPref(typeof(EncounterTagBLL), PrefName.EncounterTagAdd);
            AddClassPref(typeof(EncounterPatientHealthBLL), PrefName.EncounterPatientHealthResourceAdd);
            AddClassPref(typeof(HealthResourceBLL), PrefName.HealthResourceAdd);
            AddClassPref(typeof(VitalBLL), PrefName.VitalAdd);
            AddClassPref(typeof(PPDDefaultBLL), PrefName.PPDDefaultAdd);
            AddClassPref(typeof(PpdBLL), PrefName.PatientImmunizationAdd);
            AddClassPref(typeof(DravivelUserPatientBLL), PrefName.ClientListAdd);
            AddClassPref(typeof(DravivelUserGroupBLL), PrefName.UserGroupAdd);
            AddClassPref(typeof(ClientStatusBLL), PrefName.ClientStatusAdd);
            AddClassPref(typeof(SlotTypeBLL), PrefName.SlotTypeAdd);
            AddClassPref(typeof(GroupAppointmentSeriesBLL), PrefName.GroupAppointmentSeriesAdd);
            AddClassPref(typeof(AdminApptTypeBLL), PrefName.AdminApptTypeAdd);
            AddClassPref(typeof(AppointmentLookupBLL), PrefName.AppointmentLookupLookupAdd);
            AddClassPref(typeof(AppointmentTagBLL), PrefName.AppointmentTagAdd);
            // The five-name overload is used because the names do not share one prefix: View uses
            // AppointmentTypeLookup while the others use AppointmentListTypeLookup. Deriving them
            // from one Add name could not produce both. The entity key is "APPOINTMENTTYPE".
            AddClassPref(typeof(AppointmentTypeBLL), PrefName.AppointmentTypeLookupView, PrefName.AppointmentListTypeLookupAdd, PrefName.AppointmentListTypeLookupEdit, PrefName.AppointmentListTypeLookupDelete, PrefName.AppointmentListTypeLookupAudit);
            AddClassPref(typeof(CancellationReasonBLL), PrefName.CancellationReasonLookupAdd);
            AddClassPref(typeof(HolidayBLL), PrefName.HolidayAdd);
            AddClassPref(typeof(LocationBLL), PrefName.LocationAdd);
            AddClassPref(typeof(SnippetBLL), PrefName.SnippetAdd);
            AddClassPref(typeof(StockImageBLL), PrefName.StockImageAdd);
            AddClassPref(typeof(ImgTagBLL), PrefName.ImageTagLookupAdd);
            AddClassPref(typeof(ImgTypeBLL), PrefName.ImageTypeLookupAdd);
            AddClassPref(typeof(ImgRoleBLL), PrefName.ImageRoleLookupAdd);
            AddClassPref(typeof(ResultStatusBLL), PrefName.ResultStatusAdd);
            AddClassPref(typeof(RelationBLL), PrefName.RelationAdd);
            AddClassPref(typeof(PatientProblemBLL), PrefName.PatientProblemAdd);
            AddClassPref(typeof(PatientEmergencyContactBLL), PrefName.PatientContactAdd);
            AddClassPref(typeof(PatientEligibilityBLL), PrefName.PatientEligibilityAdd);
            AddClassPref(typeof(PatientFamilyHistoryBLL), PrefName.PatientFamilyHistoryAdd);
            AddClassPref(typeof(PatientSocialHistoryBLL), PrefName.PatientSocialHistoryAdd);
            AddClassPref(typeof(PatientHospitalizationBLL), PrefName.PatientHospitalizationAdd);
            AddClassPref(typeof(PatientObgynHistoryBLL), PrefName.PatientOBGYNHistoryAdd);
            AddClassPref(typeof(PatientTraumaBLL), PrefName.PatientTraumaAdd);
            AddClassPref(typeof(PatientSurgeryBLL), PrefName.PatientSurgeryAdd);
            AddClassPref(typeof(PatientFormBLL), PrefName.PatientFormAdd);
            AddClassPref(typeof(PatientSportBLL), PrefName.PatientSportAdd);
            AddClassPref(typeof(PatientInjuryBLL), PrefName.SportInjuryAdd);
            AddClassPref(typeof(PatientInjuryNoteBLL), PrefName.SportInjuryNoteAdd);
            AddClassPref(typeof(ReferralInboundBLL), PrefName.InboundReferralAdd);
            AddClassPref(typeof(ReferralOutboundBLL), PrefName.OutboundReferralAdd);
            AddClassPref(typeof(ReferralScopeBLL), PrefName.ReferralScopeAdd);
            AddClassPref(typeof(ReferralInjuryTypeBLL), PrefName.ReferralInjuryTypeAdd);
            AddClassPref(typeof(ReferralUrgencyBLL), PrefName.ReferralUrgencyAdd);
            AddClassPref(typeof(ReferralContactTypeBLL), PrefName.ReferralContactTypeAdd);
            AddClassPref(typeof(ReferralContactBLL), PrefName.ReferralContactAdd);
            AddClassPref(typeof(PrivateNoteTypeBLL), PrefName.PrivateNoteTypeAdd);
            AddClassPref(typeof(GuarantorBLL), PrefName.PatientGuarantorAdd);
            AddClassPref(typeof(FeeScheduleBLL), PrefName.FeeScheduleAdd);
            AddClassPref(typeof(DentalClaimSetupBLL), PrefName.DentalClaimSetupAdd);
            AddClassPref(typeof(CMSClaimSetupBLL), PrefName.CMSClaimSetupAdd);
            AddClassPref(typeof(EClaimSetupBLL), PrefName.EClaimAdd);
            AddClassPref(typeof(ReactionSeverityBLL), PrefName.ReactionSeverityAdd);
            // Registered after all class preferences, so it comes last in PrefPrettyNames. It adds
            // no entity entry.
            AddPref(PrefName.ViewReportsWorkplace);
        }

        /// <summary>
        /// Upper-cases the requested name and scans the list in registration order, returning the
        /// first entry whose Name matches, or null if none does. For example, "chartnoteview"
        /// becomes "CHARTNOTEVIEW" and finds the ChartNoteView entry. A null argument throws a
        /// NullReferenceException from ToUpper.
        /// </summary>
        public AllowablePref GetAllowablePref(string prefName)
        {
             string pref = prefName.ToUpper();
             return allowablePrefs.FirstOrDefault(a => a.Name == pref);
        }

        /// <summary>
        /// Uses the same upper-case comparison as GetAllowablePref, so it returns true for exactly
        /// the names that GetAllowablePref would find. It reassigns only its local parameter.
        /// </summary>
        public bool ContainsPref(string pref)
        {
            pref = pref.ToUpper();
            return allowablePrefs.Any(a => a.Name == pref);
        }

        /// <summary>
        /// Checks the dictionary key, which is the upper-cased type name without "BLL". So "vital"
        /// and "Vital" match VitalBLL, but "VitalBLL" does not.
        /// </summary>
        public bool ContainsEntity(string entity)
        {
            entity = entity.ToUpper();
            return allowableEntities.ContainsKey(entity);
        }

        /// <summary>
        /// The dictionary indexer throws a KeyNotFoundException for an unknown name, so callers
        /// check ContainsEntity first. Case handling matches ContainsEntity.
        /// </summary>
        public Type GetEntity(string entity)
        {
            entity = entity.ToUpper();
            return allowableEntities[entity];
        }
        
        /// <summary>
        /// Takes every name explicitly, so nothing is derived and no Enum.TryParse check runs. The
        /// values are already PrefName members, and each goes through the nullable AddPref
        /// overload.
        /// </summary>
        private void AddClassPref(Type type, PrefName viewPrefName, PrefName addPrefName, PrefName editPrefName, PrefName deletePrefName, PrefName auditPrefName)
        {
            AddEntityInfo(type);
            AddPref(viewPrefName);
            AddPref(addPrefName);
            AddPref(editPrefName);
            AddPref(deletePrefName);
            AddPref(auditPrefName);
        }

        /// <summary>
        /// The entity is registered before its preferences. Every name passed here is expected to
        /// end in the three letters "Add", because the base name is formed by dropping the last
        /// three characters, whatever they are.
        /// </summary>
        private void AddClassPref(Type type, PrefName addPrefName)
        {
            AddEntityInfo(type);
            string className = addPrefName.ToString();
            // For example, "LabAdd" has length 6, so Substring(0, 3) gives "Lab". The five
            // candidates are then LabView, LabAdd, LabEdit, LabDelete and LabAudit.
            string baseName = className.Substring(0, className.Length - 3);
            AddIfPrefExists(baseName + "View");
            AddIfPrefExists(baseName + "Add");
            AddIfPrefExists(baseName + "Edit");
            AddIfPrefExists(baseName + "Delete");
            AddIfPrefExists(baseName + "Audit");
        }

        /// <summary>
        /// Replace removes every case-sensitive occurrence of "BLL", not only a trailing one.
        /// Dictionary.Add throws an ArgumentException on a repeated key, so two types whose names
        /// reduce to the same upper-cased text cannot both be registered. For example, VitalBLL
        /// gives the pretty name "Vital" and the key "VITAL".
        /// </summary>
        private void AddEntityInfo(Type type)
        {
            string prettyName = type.Name.Replace("BLL", "");
            string entityName = prettyName.ToUpper();
            allowableEntities.Add(entityName, type);
            EntityPrettyNames.Add(prettyName);
        }

        /// <summary>
        /// A name that is not a PrefName member is not skipped: it stops construction with a
        /// DravivelException that names the missing preference. The generic Enum.TryParse without
        /// an ignoreCase argument compares case-sensitively, so the derived spelling must match the
        /// enum member exactly.
        /// </summary>
        private void AddIfPrefExists(string prefName)
        {
            PrefName pref;
            if (Enum.TryParse<PrefName>(prefName, out pref))
            {
                // Stores the string as it was built, not the parsed value. Because the parse
                // matched the member name exactly, the stored PrettyName matches the enum
                // spelling.
                AddPref(prefName);
            }
            else
            {
                string errMessage = "Invalid preference name: " + prefName + ".";
                throw new DravivelException(errMessage);
            }
        }

        /// <summary>
        /// Appends a new entry without validating the name or checking for duplicates. Name is
        /// upper-cased for matching by the lookups, and PrettyName keeps the caller's casing. Both
        /// converters start at the defaults, and the entry is returned so the constructor can
        /// override converters or flags on it.
        /// </summary>
        private AllowablePref AddPref(string prefName)
        {
            string prettyName = prefName;
            string name = prettyName.ToUpper();
            AllowablePref returnval = new AllowablePref();
            returnval.Name = name;
            returnval.PrettyName = prettyName;
            returnval.ConvertForTransport = PrefValueConverters.DefaultConverterForTransport;
            returnval.ConvertForStorage = PrefValueConverters.DefaultConverterForStorage;
            allowablePrefs.Add(returnval);
            return returnval;
        }

        /// <summary>
        /// A null value registers nothing and returns null, so a chained assignment such as
        /// .ConvertForStorage would then throw a NullReferenceException. Every call in the
        /// constructor passes a concrete PrefName.
        /// </summary>
        private AllowablePref AddPref(Nullable<PrefName> pref)
        {
            AllowablePref returnval = null;
            if (pref != null)
            {
                // ToString on a Nullable<PrefName> that has a value gives the underlying enum
                // member's name, e.g. "LabelPrint", which becomes the PrettyName.
                returnval = AddPref(pref.ToString());
            }
            return returnval;
        }

        /// <summary>
        /// Instance field initializers run before the constructor body, so this list already exists
        /// when the constructor starts registering, even though it is declared here at the end.
        /// readonly fixes the reference only; the contents change through AddPref.
        /// </summary>
        readonly List<AllowablePref> allowablePrefs = new List<AllowablePref>();
        /// <summary>
        /// Maps an upper-cased type name with "BLL" removed to its Type, e.g. "PATIENT" to
        /// PatientBLL. ContainsEntity and GetEntity are the only public ways to read it.
        /// </summary>
        readonly Dictionary<string, Type> allowableEntities = new Dictionary<string, Type>();
    }
}
