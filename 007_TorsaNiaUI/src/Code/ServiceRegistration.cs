/*
 * Fills the given IServiceCollection with the UI's dependency injection registrations and returns
 * that same collection. First it adds an HttpClient whose base address comes from configuration.
 * Then it maps data repositories, cached repositories, UI state holders, helpers and dialog
 * services, nearly all with a scoped lifetime. Last come the encounter and form command
 * dispatchers and processors, most of them transient. Nothing is constructed while Register runs:
 * the container builds each instance lazily the first time it is requested, so the order of these
 * lines has no effect on how dependencies are resolved.
 */
using System;
using System.Net.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace TorsaNia.UI.Code
{
	/// <summary>
	/// The class is static and non-generic, which C# requires of a class that declares extension
	/// methods. That is what makes the call form services.Register(config) possible at startup.
	/// </summary>
	public static class ServiceRegistration
	{
		/// <summary>
		/// The config parameter is captured by the HttpClient factory below rather than read here.
		/// The API address is therefore looked up when a scope first asks for an HttpClient, not
		/// when this method runs, and it is looked up again in every new scope.
		/// </summary>
		public static IServiceCollection Register(this IServiceCollection services, IConfiguration config)
		{
			// This is a factory registration. The lambda runs at most once per scope, the first
			// time HttpClient is requested there. Every service in that scope that takes an
			// HttpClient gets the same instance, so any change one of them makes to headers or
			// settings is seen by the others. The container disposes the client when the scope
			// ends. The discarded lambda parameter is the scope's service provider.
			services.AddScoped<HttpClient>(_ =>
			{
				// new Uri(string) accepts only an absolute URI. If the configuration key is
				// missing, the indexer yields null and the constructor throws
				// ArgumentNullException; a relative or malformed value throws UriFormatException.
				// Either failure appears at first resolution, not at startup. The trailing slash
				// matters for relative request paths: with a base path of /api, a request to v1
				// resolves to /v1, while with /api/ it resolves to /api/v1.
				return new HttpClient()
				{
					BaseAddress = new Uri(config[Config.ConfigKeys.API_URI])
				};
			});

			// Scoped, so every consumer of ITokenProvider inside one scope shares a single
			// instance, and whatever it holds is not shared with other scopes.
			services.AddScoped<Data.ITokenProvider, Data.TokenProvider>();
			// RepoUtil is registered by its concrete type only. Consumers must request RepoUtil
			// itself, and no interface exists here through which it could be swapped.
			services.AddScoped<Data.RepoUtil>();
			//data
			services.AddScoped<Data.Patient.IPatientRepo, Data.Patient.PatientRepo>();
			// The interface lives in the nested AdditionalDemographics namespace, but the
			// implementation sits in Data.Patient. Only the two type arguments bind them, so
			// namespaces do not have to match.
			services.AddScoped<Data.Patient.AdditionalDemographics.IPatientAddlDemoRepo, Data.Patient.PatientAddlDemoRepo>();
			// When one interface is registered more than once, resolving a single instance returns
			// the last registration, while IEnumerable of that interface returns all of them. A
			// new line for an interface already listed here would therefore silently replace the
			// earlier mapping for single resolution.
			services.AddScoped<Data.Patient.IPatientPlanViewRepo, Data.Patient.PatientPlanViewRepo>();
			services.AddScoped<Data.Patient.IPatientPlanRepo, Data.Patient.PatientPlanRepo>();
			services.AddScoped<Data.Plan.IPlanFinderViewRepo, Data.Plan.PlanFinderViewRepo>();
			services.AddScoped<Data.Patient.IPatientFinderViewRepo, Data.Patient.PatientFinderViewRepo>();
			services.AddScoped<Data.Patient.IPatientAddressRepo, Data.Patient.PatientAddressRepo>();
			services.AddScoped<Data.Allergy.IPatientAllergyRepo, Data.Allergy.PatientAllergyRepo>();
			services.AddScoped<Data.Patient.IPatientImageRepo, Data.Patient.PatientImageRepo>();
			services.AddScoped<Data.Patient.IPatientImageViewRepo, Data.Patient.PatientImageViewRepo>();
			services.AddScoped<Data.Patient.IPatientProcedureViewRepo, Data.Patient.PatientProcedureViewRepo>();
			services.AddScoped<Data.Patient.IPatientFormViewRepo, Data.Patient.PatientFormViewRepo>();
			services.AddScoped<Data.Encounter.Vitals.IVitalRepo, Data.Encounter.Vitals.VitalRepo>();
			services.AddScoped<Data.Allergy.IAllergyFinderViewRepo, Data.Allergy.AllergyFinderViewRepo>();
			services.AddScoped<Data.Encounter.Labs.ILabFinderViewRepo, Data.Encounter.Labs.LabFinderViewRepo>();
			services.AddScoped<Data.Encounter.Labs.ILabResultRepo, Data.Encounter.Labs.LabResultRepo>();
			services.AddScoped<Data.Encounter.Labs.ILabResultDetailRepo, Data.Encounter.Labs.LabResultDetailRepo>();
			services.AddScoped<Data.About.IAboutRepo, Data.About.AboutRepo>();
			services.AddScoped<Data.Medication.Dur.IDurRepo, Data.Medication.Dur.DurRepo>();
			services.AddScoped<Data.Lookup.ILookupRepo, Data.Lookup.LookupRepo>();
			// The cached lookup repository is a separate interface from the plain ILookupRepo, and
			// each gets its own instance. Because both are scoped, anything a cached repository
			// keeps in its own fields lasts only as long as its scope and is rebuilt in each new
			// scope.
			services.AddScoped<Data.Lookup.ICachedLookupRepo, Data.Lookup.CachedLookupRepo>();
			services.AddScoped<Data.Prefs.IPrefRepo, Data.Prefs.PrefRepo>();
			services.AddScoped<Data.Prefs.IAdminPrefRepo, Data.Prefs.AdminPrefRepo>();
			// The same plain-plus-cached pairing applies to preferences. Code that depends on
			// ICachedPrefRepo and code that depends on IPrefRepo receive different objects even
			// within one scope.
			services.AddScoped<Data.Prefs.ICachedPrefRepo, Data.Prefs.CachedPrefRepo>();
			services.AddScoped<Data.Encounter.Medications.IMedicationFinderViewRepo, Data.Encounter.Medications.MedicationFinderViewRepo>();
			services.AddScoped<Data.Encounter.Medications.IMedicationRepo, Data.Encounter.Medications.MedicationRepo>();
			services.AddScoped<Data.Medication.IMedFillRepo, Data.Medication.MedFillRepo>();
			services.AddScoped<Data.Encounter.Medications.ILocalInventoryMedCodeRepo, Data.Encounter.Medications.LocalInventoryMedCodeRepo>();
			services.AddScoped<Data.Medication.IMedicationViewRepo, Data.Medication.MedicationViewRepo>();
			services.AddScoped<Data.Medication.IMedicationFavoriteRepo, Data.Medication.MedicationFavoriteRepo>();
			services.AddScoped<Data.Medication.IDrugSearchRepo, Data.Medication.DrugSearchRepo>();
			services.AddScoped<Data.Medication.IPatientOutsideMedRepo, Data.Medication.PatientOutsideMedRepo>();
			services.AddScoped<Data.Medication.Monograph.IMonographRepo, Data.Medication.Monograph.MonographRepo>();
			services.AddScoped<Data.Appointment.IAppointmentFinderSearchCollectionRepo, Data.Appointment.AppointmentFinderSearchCollectionRepo>();
			services.AddScoped<Data.Appointment.IAppointmentFinderViewRepo, Data.Appointment.AppointmentFinderViewRepo>();
			services.AddScoped<Data.Appointment.IPatientApptRepo, Data.Appointment.PatientApptRepo>();
			services.AddScoped<Data.Appointment.IAdminApptRepo, Data.Appointment.AdminApptRepo>();
			services.AddScoped<Data.SecureMessage.IMsgConversationViewRepo, Data.SecureMessage.MsgConversationViewRepo>();
			services.AddScoped<Data.SecureMessage.IMsgConversationRepo, Data.SecureMessage.MsgConversationRepo>();
			services.AddScoped<Data.SecureMessage.IMsgConversationCommentRepo, Data.SecureMessage.MsgConversationCommentRepo>();
			// One current-user repository per scope, shared by every service in that scope that
			// asks for ICurrentUserRepo.
			services.AddScoped<Data.User.ICurrentUserRepo, Data.User.CurrentUserRepo>();
			services.AddScoped<Data.SecureMessage.IMsgConversationCompViewRepo, Data.SecureMessage.MsgConversationCompViewRepo>();
			services.AddScoped<Data.SecureMessage.IOutOfOfficeRepo, Data.SecureMessage.OutOfOfficeRepo>();
			services.AddScoped<Data.Tasks.ITaskFinderViewRepo, Data.Tasks.TaskFinderViewRepo>();
			services.AddScoped<Data.Tasks.ITaskRepo, Data.Tasks.TaskRepo>();
			services.AddScoped<Data.Tasks.ITaskTagRepo, Data.Tasks.TaskTagRepo>();
			services.AddScoped<Data.Encounter.IEncounterFinderViewRepo, Data.Encounter.EncounterFinderViewRepo>();
			services.AddScoped<Data.Encounter.IEncounterRepo, Data.Encounter.EncounterRepo>();
			services.AddScoped<Data.Encounter.Forms.IEncounterFormRepo, Data.Encounter.Forms.EncounterFormRepo>();
			services.AddScoped<Data.Appointment.IAppointmentRepo, Data.Appointment.AppointmentRepo>();
			services.AddScoped<Data.Appointment.IAppointmentTypeRepo, Data.Appointment.AppointmentTypeRepo>();
			services.AddScoped<Data.Lookup.IDiagnosticCodeRepo, Data.Lookup.DiagnosticCodeRepo>();
			services.AddScoped<Data.Lookup.ICachedCodeFolderRepo, Data.Lookup.CachedCodeFolderRepo>();
			services.AddScoped<Data.Lookup.IMedicationCodeRepo, Data.Lookup.MedicationCodeRepo>();
			services.AddScoped<Data.Encounter.Diagnosis.IDiagnosisRepo, Data.Encounter.Diagnosis.DiagnosisRepo>();
			services.AddScoped<Data.Lookup.IOutsideProviderRepo, Data.Lookup.OutsideProviderRepo>();
			services.AddScoped<Data.Forms.IFormRepo, Data.Forms.FormRepo>();
			services.AddScoped<Data.Lookup.IClinicalCodeRepo, Data.Lookup.ClinicalCodeRepo>();
			services.AddScoped<Data.Encounter.Procedures.IProcedureRepo, Data.Encounter.Procedures.ProcedureRepo>();
			services.AddScoped<Data.Encounter.Immunizations.IImmunizationRepo, Data.Encounter.Immunizations.ImmunizationRepo>();
			services.AddScoped<Data.Immunization.IImmDiseaseIncidenceRepo, Data.Immunization.ImmDiseaseIncidenceRepo>();
			services.AddScoped<Data.Immunization.IImmExemptionRepo, Data.Immunization.ImmExemptionRepo>();
			services.AddScoped<Data.Immunization.IImmExposureRepo, Data.Immunization.ImmExposureRepo>();
			services.AddScoped<Data.Immunization.IImmTiterRepo, Data.Immunization.ImmTiterRepo>();
			services.AddScoped<Data.Immunization.IChestXRayRepo, Data.Immunization.ChestXRayRepo>();
			services.AddScoped<Data.Immunization.IInhalationTherapyRepo, Data.Immunization.InhalationTherapyRepo>();
			services.AddScoped<Data.Immunization.ITSpotRepo, Data.Immunization.TSpotRepo>();
			services.AddScoped<Data.Immunization.ITreatmentRepo, Data.Immunization.TreatmentRepo>();
			services.AddScoped<Data.Immunization.IQftgRepo, Data.Immunization.QftgRepo>();
			services.AddScoped<Data.Immunization.IMtbRifRepo, Data.Immunization.MtbRifRepo>();
			services.AddScoped<Data.Immunization.IImmunizationFinderViewRepo, Data.Immunization.ImmunizationFinderViewRepo>();
			services.AddScoped<Data.Immunization.IVaccineQuickAddViewRepo, Data.Immunization.VaccineQuickAddViewRepo>();
			services.AddScoped<Data.Encounter.Labs.ILabRepo, Data.Encounter.Labs.LabRepo>();
			services.AddScoped<Data.Encounter.Radiologies.IRadiologyRepo, Data.Encounter.Radiologies.RadiologyRepo>();
			services.AddScoped<Data.Encounter.Radiologies.IRadiologyFinderViewRepo, Data.Encounter.Radiologies.RadiologyFinderViewRepo>();
			services.AddScoped<Data.Encounter.Radiologies.IRadiologyResultRepo, Data.Encounter.Radiologies.RadiologyResultRepo>();
			services.AddScoped<Data.Organization.IDivisionRepo, Data.Organization.DivisionRepo>();
			services.AddScoped<Data.HealthResource.IHealthResourceViewRepo, Data.HealthResource.HealthResourceViewRepo>();
			services.AddScoped<Data.Encounter.PatientHealth.IPatientHealthRepo, Data.Encounter.PatientHealth.PatientHealthRepo>();
			services.AddScoped<Data.Encounter.PatientHealth.IEncounterPatientHealthViewRepo, Data.Encounter.PatientHealth.EncounterPatientHealthViewRepo>();
			services.AddScoped<Data.Lookup.IVitalRangeRepo, Data.Lookup.VitalRangeRepo>();
			services.AddScoped<Data.User.IProviderViewRepo, Data.User.ProviderViewRepo>();
			services.AddScoped<Data.Medication.ISigRepo, Data.Medication.SigRepo>();
			services.AddScoped<Data.Interfaces.IInterfaceRepo, Data.Interfaces.InterfaceRepo>();
			services.AddScoped<Data.Lookup.IOutsidePharmacyRepo, Data.Lookup.OutsidePharmacyRepo>();
			services.AddScoped<Data.Snippet.ISnippetRepo, Data.Snippet.SnippetRepo>();
			services.AddScoped<Data.Snippet.ICachedSnippetRepo, Data.Snippet.CachedSnippetRepo>();

			// A UI service is registered in the middle of the data repositories. Placement here is
			// only grouping, since registration order does not affect resolution.
			services.AddScoped<Encounter.IEncountersSvc, Encounter.EncountersSvc>();

			// imms
			services.AddScoped<Data.Immunization.IPpdRepo, Data.Immunization.PpdRepo>();

			services.AddScoped<Data.ClientList.IClientListRepo, Data.ClientList.ClientListRepo>();
			services.AddScoped<Data.ClientList.IDravivelUserPatientRepo, Data.ClientList.DravivelUserPatientRepo>();
			services.AddScoped<Data.Patient.IPatientAlertRepo, Data.Patient.PatientAlertRepo>();
			services.AddScoped<Data.Patient.IPatientAlertFinderViewRepo, Data.Patient.PatientAlertFinderViewRepo>();
			services.AddScoped<Data.Patient.IPatientSportRepo, Data.Patient.PatientSportRepo>();
			services.AddScoped<Data.Patient.IPatientSportFinderViewRepo, Data.Patient.PatientSportFinderViewRepo>();

			// Scoped, so every repository and UI service in a scope that takes
			// IRepoActivityNotifier receives the same instance. Any state it keeps is visible to
			// all consumers in that scope and to none in other scopes.
			services.AddScoped<Data.IRepoActivityNotifier, Data.RepoActivityNotifier>();

			//scheduling
			services.AddScoped<Data.Appointment.IAppointmentSchedulingRepo, Data.Scheduling.AppointmentSchedulingRepo>();
			// The registration just above binds an interface from Data.Appointment to an
			// implementation in Data.Scheduling. Consumers must ask for the Data.Appointment
			// interface name.
			services.AddScoped<Data.User.IDivisionAccessRepo, Data.User.DivisionAccessRepo>();
			services.AddScoped<Data.User.IUserResourceDivAccessViewRepo, Data.User.UserResourceDivAccessViewRepo>();
			services.AddScoped<Data.Scheduling.IScheduleRepo, Data.Scheduling.ScheduleRepo>();
			// ITimeRepo is scoped like the other repositories, so one instance serves all its
			// consumers within a scope.
			services.AddScoped<Data.ITimeRepo, Data.TimeRepo>();
			services.AddScoped<Data.Lock.ILockViewRepo, Data.Lock.LockViewRepo>();
			services.AddScoped<Data.Appointment.IGroupApptRepo, Data.Appointment.GroupApptRepo>();
			services.AddScoped<Data.Appointment.IReasonForAppointmentRepo, Data.Appointment.ReasonForAppointmentRepo>();
			services.AddScoped<Data.Appointment.IDivisionReasonForApptRepo, Data.Appointment.DivisionReasonForApptRepo>();
			services.AddScoped<Data.Appointment.IWebApptDivInfoRepo, Data.Appointment.WebApptDivInfoRepo>();
			services.AddScoped<Data.Appointment.IWebApptFormRepo, Data.Appointment.WebApptFormRepo>();
			services.AddScoped<Data.Appointment.IPatientSeriesRepo, Data.Appointment.PatientSeriesRepo>();
			services.AddScoped<Data.Appointment.ICheckInNotificationRepo, Data.Appointment.CheckInNotificationRepo>();

			// image indexing
			services.AddScoped<Data.ImageIndexing.IImgRoleUserRepo, Data.ImageIndexing.ImgRoleUserRepo>();
			// The two image indexing repositories are independent registrations. Neither one is
			// resolved through the other.
			services.AddScoped<Data.ImageIndexing.IImgAccessRepo, Data.ImageIndexing.ImgAccessRepo>();

			// api accounts
			services.AddScoped<Data.User.IDravivelUserRepo, Data.User.DravivelUserRepo>();
			// There is a view repository alongside the editable user repository, the same split
			// used for patients, referrals and injuries. Each interface maps to its own class and
			// instance.
			services.AddScoped<Data.User.IDravivelUserViewRepo, Data.User.DravivelUserViewRepo>();

			// referral
			services.AddScoped<Data.Referral.IReferralOutboundViewRepo, Data.Referral.ReferralOutboundViewRepo>();
			// The outbound referral repository is registered separately from its view repository
			// above. A consumer needing both must inject both interfaces.
			services.AddScoped<Data.Referral.IReferralOutboundRepo, Data.Referral.ReferralOutboundRepo>();
			services.AddScoped<Data.Referral.IReferralInboundViewRepo, Data.Referral.ReferralInboundViewRepo>();
			services.AddScoped<Data.Referral.IReferralInboundRepo, Data.Referral.ReferralInboundRepo>();
			services.AddScoped<Data.Referral.IReferralContactRepo, Data.Referral.ReferralContactRepo>();

			// patient injury
			services.AddScoped<Data.Patient.IPatientInjuryFinderViewRepo, Data.Patient.PatientInjuryFinderViewRepo>();
			services.AddScoped<Data.Patient.IPatientInjuryNoteViewRepo, Data.Patient.PatientInjuryNoteViewRepo>();
			services.AddScoped<Data.Patient.IPatientInjuryNoteRepo, Data.Patient.PatientInjuryNoteRepo>();
			// The patient injury repositories are all scoped. Services in one scope that use them
			// share instances, while separate scopes do not.
			services.AddScoped<Data.Patient.IPatientInjuryRepo, Data.Patient.PatientInjuryRepo>();
			services.AddScoped<Data.Patient.IPatientInjuryEventRepo, Data.Patient.PatientInjuryEventRepo>();

			// patient accommodation
			services.AddScoped<Data.Accommodation.IAccommodationAppViewRepo, Data.Accommodation.AccommodationAppViewRepo>();

			// tasks
			services.AddScoped<Data.Tasks.ITaskTagCompletionTagRepo, Data.Tasks.TaskTagCompletionTagRepo>();

			// result status
			services.AddScoped<Data.Lookup.IResultStatusRepo, Data.Lookup.ResultStatusRepo>();

			// problem list
			services.AddScoped<Data.Problem.IProblemListRepo, Data.Problem.ProblemListRepo>();
			// The problem list interfaces each map one-to-one to their implementation in
			// Data.Problem.
			services.AddScoped<Data.Problem.IPatientProblemRepo, Data.Problem.PatientProblemRepo>();
			services.AddScoped<Data.Problem.IPatientFamilyHistoryRepo, Data.Problem.PatientFamilyHistoryRepo>();
			services.AddScoped<Data.Problem.IPatientSocialHistoryRepo, Data.Problem.PatientSocialHistoryRepo>();
			services.AddScoped<Data.Problem.IPatientHospitalizationRepo, Data.Problem.PatientHospitalizationRepo>();
			services.AddScoped<Data.Problem.IPatientTraumaRepo, Data.Problem.PatientTraumaRepo>();
			services.AddScoped<Data.Problem.IPatientSurgeryRepo, Data.Problem.PatientSurgeryRepo>();
			services.AddScoped<Data.Problem.IPatientObgynHistoryRepo, Data.Problem.PatientObgynHistoryRepo>();
			services.AddScoped<Data.Problem.IProblemLinkedItemViewRepo, Data.Problem.ProblemLinkedItemViewRepo>();

			// lab views
			services.AddScoped<Data.Encounter.Labs.ILabResultDetailViewRepo, Data.Encounter.Labs.LabResultDetailViewRepo>();

			// Whiteboard
			services.AddScoped<Data.Whiteboard.IWhiteboardRepo, Data.Whiteboard.WhiteboardRepo>();

			// UserPreferences
			services.AddScoped<Data.Prefs.IUserPrefUpdateRepo, Data.Prefs.UserPrefUpdateRepo>();

			// Inventory
			services.AddScoped<Data.Inventory.ILotAllocationRepo, Data.Inventory.LotAllocationRepo>();

			// Report
			services.AddScoped<Data.Report.IBuiltInReportRepo, Data.Report.BuiltInReportRepo>();

			// This transform view repository is listed without a heading comment. It is scoped
			// like its neighbours.
			services.AddScoped<Data.Encounter.Labs.ITransformLabViewRepo, Data.Encounter.Labs.TransformLabViewRepo>();

			// Audit
			services.AddScoped<Data.Audit.IAuditRepo, Data.Audit.AuditRepo>();

			// Forms
			services.AddScoped<Data.Forms.ICachedFormRepo, Data.Forms.CachedFormRepo>();

			// Scenario
			services.AddScoped<Data.Scenario.IScenarioViewRepo, Data.Scenario.ScenarioViewRepo>();
			// The cached scenario view repository is registered next to the plain view repository.
			// Like the other cached repositories, its instance and anything held in it live per
			// scope.
			services.AddScoped<Data.Scenario.ICachedScenarioViewRepo, Data.Scenario.CachedScenarioViewRepo>();
			// The space after the opening angle bracket is ignored by the compiler. The
			// registration behaves exactly like the others.
			services.AddScoped< Data.Encounter.Scenario.IEncounterScenarioRepo, Data.Encounter.Scenario.EncounterScenarioRepo>();

			// Private note
			services.AddScoped< Data.PrivateNote.IPrivateNoteViewRepo, Data.PrivateNote.PrivateNoteViewRepo>();
			services.AddScoped< Data.PrivateNote.IPrivateNoteRepo, Data.PrivateNote.PrivateNoteRepo>();

			// Sports medicine
			services.AddScoped<Data.SportMedicine.IExposureRepo, Data.SportMedicine.ExposureRepo>();
			services.AddScoped<Data.SportMedicine.IExposureFinderViewRepo, Data.SportMedicine.ExposureFinderViewRepo>();

			// Guarantor
			services.AddScoped<Data.Guarantor.IGuarantorRepo, Data.Guarantor.GuarantorRepo>();

			// Patient Eligibility
			services.AddScoped<Data.Patient.IPatientEligibilityRepo, Data.Patient.PatientEligibilityRepo>();
			services.AddScoped<Data.Patient.IPatientEligibilityViewRepo, Data.Patient.PatientEligibilityViewRepo>();
			// The emergency contact repository sits under the eligibility heading. Headings here
			// are only grouping and have no effect on the container.
			services.AddScoped<Data.Patient.IPatientEmergencyContactRepo, Data.Patient.PatientEmergencyContactRepo>();

			// Group Member
			services.AddScoped<Data.User.IDravivelUserGroupMemberRepo, Data.User.DravivelUserGroupMemberRepo>();

			// TitleName
			services.AddScoped<Data.Patient.IInfoTitleRepo, Data.Patient.InfoTitleRepo>();

			// EndUserReport
			services.AddScoped<Data.Report.IEndUserReportRepo, Data.Report.EndUserReportRepo>();

			// Patient Log
			services.AddScoped<Data.Patient.IPatientLogRepo, Data.Patient.PatientLogRepo>();
			// The patient log is split into an editable repository and a finder view repository,
			// each resolved by its own interface.
			services.AddScoped<Data.Patient.IPatientLogFinderViewRepo, Data.Patient.PatientLogFinderViewRepo>();

			// Report
			services.AddScoped<Data.Report.IReportViewRepo, Data.Report.ReportViewRepo>();
			// The cached report view repository is paired with the plain one above, so the two are
			// distinct instances within a scope.
			services.AddScoped<Data.Report.ICachedReportViewRepo, Data.Report.CachedReportViewRepo>();

			// Sure scripts
			services.AddScoped<Data.Medication.DradaRa.IDradaRaRenewalRepo, Data.Medication.DradaRa.DradaRaRenewalRepo>();
			// The interface comes from Data.Encounter.Medications, but the implementation comes
			// from Data.Medication. Consumers must request the Encounter.Medications interface.
			services.AddScoped<Data.Encounter.Medications.IMobileAuthSetupRepo, Data.Medication.MobileAuthSetupRepo>();

			// label
			services.AddScoped<Data.Label.ILabelFinderViewRepo, Data.Label.LabelFinderViewRepo>();
			services.AddScoped<Data.Label.ICachedLabelFinderViewRepo, Data.Label.CachedLabelFinderViewRepo>();
			services.AddScoped<Data.Label.ILabelRepo, Data.Label.LabelRepo>();
			// A UI-layer label service is registered right after the label repositories. Its
			// interface is in the Label namespace, not Data.Label.
			services.AddScoped<Label.ILabelSvc, Label.LabelSvc>();

			// message svc
			services.AddScoped<Messages.IMessageSvc, Messages.MessageSvc>();

			// dialog service
			services.AddScoped<Dialogs.IDialogSvc, Dialogs.DialogSvc>();

			// finder dialog service
			services.AddScoped<Dialogs.FinderDialogSvc>();

			//page title service
			services.AddScoped<Shared.IPageTitleSvc, Shared.PageTitleSvc>();

			// std command
			services.AddScoped<StdCommands.IStdCommandsSvc, StdCommands.StdCommandsSvc>();

			// docking interop
			services.AddScoped<Docking.DockingSvc>();

			// patient workplace state
			services.AddScoped<PatientWorkPlace.PatientWorkPlaceStateSvc>();
			// The patient workplace state and nav item services are registered by concrete type
			// and scoped. Every component in a scope that injects one of them sees the same
			// object, so state written by one is read by the others.
			services.AddScoped<PatientWorkPlace.PatientNavItemSvc>();

			// processing
			services.AddScoped<Processing.IProcessingSvc, Processing.ProcessingSvc>();

			// The UI monograph service, distinct from the Data.Medication.Monograph repository
			// registered earlier.
			services.AddScoped<Monograph.IMonographSvc, Monograph.MonographSvc>();

			// appointment
			services.AddScoped<Appointments.AppointmentListStateSvc>();

			// message list state
			services.AddScoped<SecureMessage.MessageListStateSvc>();

			// task list state
			services.AddScoped<Tasks.TaskListStateSvc>();

			// patient finder state
			services.AddScoped<PatientWorkPlace.PatientFinderStateSvc>();

			// add to client list svc
			services.AddScoped<Code.ClientList.AddToClientListSvc>();

			// client list state
			services.AddScoped<Code.ClientList.ClientListStateSvc>();

			// logout service
			services.AddScoped<Logout.ILogoutSvc, Logout.LogoutSvc>();

			// patient finder service
			services.AddScoped<PatientWorkPlace.IPatientFinderSvc, PatientWorkPlace.PatientFinderSvc>();

			// Html
			services.AddScoped<Html.HtmlHelper>();

			// Encounter dispatchers and processors
			services.AddScoped<Encounter.Charting.ChartNoteCommandFactory>();
			// Command factories are scoped, so each scope reuses one factory instance across all
			// requests for it.
			services.AddScoped<Forms.Commands.FormObjectCommandFactory>();
			services.AddScoped<Encounter.Charting.ChartNoteHelper>();
			// The JavaScript interop utility is scoped and bound through IJSUtil. Services that
			// depend on it must use the interface.
			services.AddScoped<JsInterop.IJSUtil, JsInterop.JSUtil>();
			services.AddScoped<Encounter.DiagCodeHelperSvc>();

			// immunization
			services.AddScoped<Encounter.ImmunizationHelperSvc>();
			// The immunization list service is registered by concrete type, unlike the
			// interface-bound Encounter helpers.
			services.AddScoped<Immunization.ImmunizationListSvc>();

			// lab
			services.AddScoped<Encounter.LabHelperSvc>();

			// Procedures
			services.AddScoped<Encounter.ProcedureHelperSvc>();

			// Radiologies
			services.AddScoped<Encounter.RadiologyHelperSvc>();

			// Medication
			services.AddScoped<Medication.MedicationDataHelperSvc>();
			// A concrete class from the Data.Medication namespace, registered without an
			// interface.
			services.AddScoped<Data.Medication.QuantityUnitCrossReferenceSvc>();

			// Pref helper
			services.AddScoped<Prefs.PrefUIHelperSvc>();

			//Vital Range service
			services.AddScoped<Vitals.IVitalRangeSvc, Vitals.VitalRangeSvc>();

			// Lookups
			services.AddScoped<Data.Lookup.ILookupMgr, Lookup.LookupMgr>();

			// Encounter Command precondition checker
			services.AddScoped<Encounter.Commands.ICommandDispatchPreconditionCheckerSvc, Encounter.Commands.CommandDispatchPreconditionCheckerSvc>();

			// Tasks
			services.AddScoped<Tasks.TaskSvc>();

			// form object editor svc
			services.AddScoped<Forms.Editors.IFormObjectEditorSvc, Forms.Editors.FormObjectEditorSvc>();

			// scheduling
			services.AddScoped<Scheduling.ISchedulingCache<Data.Scheduling.AppointmentSchedulingModel>, Scheduling.AppointmentScheduleCache>();
			// The appointment tag repository sits between the two scheduling cache registrations.
			// Order is irrelevant to resolution.
			services.AddScoped<Data.Appointment.IAppointmentTagRepo, Data.Appointment.AppointmentTagRepo>();
			// This closes the generic ISchedulingCache over a second model type. Only
			// ISchedulingCache<AppointmentSchedulingModel> and ISchedulingCache<ScheduleModel> are
			// registered. Requesting it with any other type argument makes GetService return null
			// and GetRequiredService throw InvalidOperationException.
			services.AddScoped<Scheduling.ISchedulingCache<Data.Scheduling.ScheduleModel>, Scheduling.ScheduleCache>();
			// The patient, admin and group appointment services are registered by concrete type
			// and scoped, so consumers must name the classes directly.
			services.AddScoped<Appointments.PatApptSvc>();
			services.AddScoped<Appointments.AdminApptSvc>();
			services.AddScoped<Appointments.GroupApptSvc>();
			services.AddScoped<Scheduling.ISchedulingWPSvc, Scheduling.SchedulingWPSvc>();
			// The general appointment service is registered by concrete type and shares its scope
			// with the specialised appointment services above.
			services.AddScoped<Appointments.AppointmentSvc>();
			services.AddScoped<Config.LayoutConfigSvc>();
			// The check-in notification service is bound through its interface, while its
			// repository counterpart was registered earlier in the scheduling group.
			services.AddScoped<Appointments.ICheckInNotificationSvc, Appointments.CheckInNotificationSvc>();

			// sound svc
			services.AddScoped<Util.ISoundSvc, Util.SoundSvc>();

			// Problem list helper svc
			services.AddScoped<Data.Problem.ProblemListHelperSvc>();
			// The allergy helper lives in Data.Allergy but is grouped with the problem list
			// helpers. It is registered by concrete type.
			services.AddScoped<Data.Allergy.PatientAllergyHelperSvc>();
			services.AddScoped<Data.Problem.ProblemListGeneralSvc>();
			services.AddScoped<Data.Medication.MedicationHelperSvc>();
			services.AddScoped<Data.Medication.MedFillHelperSvc>();
			// The problem list services are split across helper, general and problem classes, each
			// a separate scoped instance.
			services.AddScoped<Data.Problem.ProblemListProblemSvc>();

			// Diagnosis helper svc
			services.AddScoped<Encounter.DiagCodeInfoUrlSvc>();

			// whiteboard message dispatcher
			services.AddScoped<Whiteboard.IWhiteboardMessageDispatcher, Whiteboard.WhiteboardMessageDispatcher>();

			// appointment tag color svc
			services.AddScoped<Appointments.AppointmentTagColorSvc>();

			// Lab result action svc
			services.AddScoped<Lab.LabResultActionSvc>();
			// Built in report svc
			services.AddScoped<Report.IBuiltInReportSvc, Report.BuiltInReportSvc>();

			// Audit
			services.AddScoped<Audit.IAuditSvc, Audit.AuditSvc>();

			// The outbound referral action service is registered by concrete type only.
			services.AddScoped<Data.Referral.ReferralOutboundActionSvc>();

			// RepoErrorHandler
			services.AddScoped<Data.IRepoErrorHandler, Error.RepoErrorHandler>();

			// Shared notifications
			services.AddScoped<Data.INotificationProcessor, Data.NotificationProcessor>();

			// Patient injury helper service
			services.AddScoped<SportsMedicine.SportsInjuryHelperSvc>();

			// PIN helper service
			services.AddScoped<User.IPinHelperSvc, User.PinHelperSvc>();

			// ConfirnIdentitySvc
			services.AddScoped<User.IConfirmIdentitySvc, User.ConfirmIdentitySvc>();

			// EndUserReports
			services.AddScoped<Report.IEndUserReportSvc, Report.EndUserReportSvc>();

			// MedSummary
			services.AddScoped<Medication.IMedSummarySvc, Medication.MedSummarySvc>();

			// DradaRaRenewalSvc
			services.AddScoped<Medication.DradaRa.IDradaRaRenewalSvc, Medication.DradaRa.DradaRaRenewalSvc>();

			// Passing TaskDispatcher as both service and implementation type is equivalent to the
			// single-type form AddScoped<TaskDispatcher>().
			services.AddScoped<Tasks.TaskDispatcher, Tasks.TaskDispatcher>();

			// EPCS
			services.AddScoped<Medication.IEPCSSetupRepo, Medication.EPCSSetupRepo>();

			//////////////////////////////////
			// transient
			//////////////////////////////////
			// Encounter State
			services.AddTransient<Encounter.IEncounterSvc, Encounter.EncounterSvc>();
			// Transient: every request creates a new instance. Two consumers that each inject
			// IEncounterSvc get separate encounter states, and sharing one requires passing the
			// object itself. Scoped dependencies of a transient service are still the scope's
			// shared instances.
			services.AddTransient<Encounter.Commands.IEncounterCommandDispatcher, Encounter.Commands.EncounterCommandDispatcher>();

			// Form Object Command Manager
			services.AddTransient<Forms.IFormObjectDispatcher, Forms.FormObjectDispatcher>();

			// Encounter Object Command Processor
			services.AddTransient<Encounter.Commands.Processors.IFormObjectCmdProcessor, Encounter.Commands.Processors.FormObjectCmdProcessor>();
			// Each processor is registered by concrete class. Whatever needs one must request that
			// exact type, and each resolution builds a fresh processor, so fields set while
			// handling one command never carry over to another.
			services.AddTransient<Encounter.Commands.Processors.ManageAllergiesProcessor>();
			services.AddTransient<Encounter.Commands.Processors.AddAllergyProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditAllergyProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeactivateAllergyProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageOutsideMedsProcessor>();
			services.AddTransient<Encounter.Commands.Processors.AddOutsideMedProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditOutsideMedProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeactivateOutsideMedProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageDiagsProcessor>();
			services.AddTransient<Encounter.Commands.Processors.AddSingleDiagProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditDiagProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteDiagProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageHealthResourcesProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteHealthResourceProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageMedsProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditMedProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteMedProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DiscontinueMedProcessor>();
			services.AddTransient<Encounter.Commands.Processors.RenewToEncounterProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ReorderDiagsDiagProcessor>();
			services.AddTransient<Encounter.Commands.Processors.RefreshProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditNoteProcessor>();
			services.AddTransient<Encounter.Commands.Processors.AddFormProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DropFormProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteFormProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageProceduresProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditProcedureProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteProcedureProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageImmunizationsProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditImmunizationProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteImmunizationProcessor>();
			// The PPD add, edit, result and delete processors follow the same per-action pattern
			// as the other encounter processors, one class per command.
			services.AddTransient<Encounter.Commands.Processors.AddPpdProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditPpdProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ResultPpdProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeletePpdProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageLabsProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditLabProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteLabProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageRadiologiesProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditRadiologyProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteRadiologyProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ChangeProviderProcessor>();
			services.AddTransient<Encounter.Commands.Processors.LockEncounterProcessor>();
			services.AddTransient<Encounter.Commands.Processors.CreateTaskProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditTaskProcessor>();
			services.AddTransient<Encounter.Commands.Processors.SignOffEncounterProcessor>();
			services.AddTransient<Encounter.Commands.Processors.AddVitalProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EditVitalProcessor>();
			services.AddTransient<Encounter.Commands.Processors.DeleteVitalProcessor>();
			services.AddTransient<Encounter.Commands.Processors.LockNotePartProcessor>();
			// The snippet service is transient and placed among the processors. Every injection
			// point receives its own SnippetSvc instance.
			services.AddTransient<Snippet.SnippetSvc>();
			services.AddTransient<Encounter.Commands.Processors.AddendEncounterProcessor>();
			services.AddTransient<Encounter.Commands.Processors.AddendNoteProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ReviewProblemProcessor>();
			services.AddTransient<Encounter.Commands.Processors.EncounterCodeActionProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ManageOutboundReferralsProcessor>();
			services.AddTransient<Encounter.Commands.Processors.ApplyScenarioProcessor>();
			services.AddTransient<Encounter.Commands.Processors.AssociateInjuryProcessor>();
			services.AddTransient<Encounter.Commands.Processors.RemoveInjuryProcessor>();
			// Although it comes after the transient banner, this registration uses AddScoped, so
			// one LabResultPasteSvc instance serves the whole scope.
			services.AddScoped<Lab.ILabResultPasteSvc, Lab.LabResultPasteSvc>();

			// Returning the same collection lets the caller chain further registrations after
			// Register.
			return services;
		}
	}
}
