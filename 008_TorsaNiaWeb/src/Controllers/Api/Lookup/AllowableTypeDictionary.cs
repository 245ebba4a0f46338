/*
 * Maps lookup type names, stored upper-cased, to the mapper object that serves that lookup, so a
 * caller can resolve a mapper from a name string. The constructor receives its services by
 * injection and builds every mapper at once. Most are DefaultLookupMapper instances that pair a
 * BLL entity type with a web model and a lambda that wraps an entity in that model. The rest use
 * dedicated mapper classes that take extra services such as the current user, preferences, a
 * lookup helper or a medication interface finder. After construction the map is only read: callers
 * test a name with ContainsKey and then fetch its mapper with GetMapper, and both expect the name
 * already upper-cased.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using TorsaNia.Web.Models.Lookup;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Interfaces;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// Registry of lookup mappers keyed by upper-cased type name; the table is filled in the
    /// constructor, and the class offers no way to add or remove entries afterwards.
    /// </summary>
    public class AllowableTypeDictionary
    {
        /// <summary>
        /// Uses the default ordinal, case-sensitive string comparer, so a lookup matches only when
        /// the caller's key is upper-cased the same way as the keys built below with ToUpper; for
        /// example "COUNTRY" finds the Country mapper while "Country" does not.
        /// </summary>
        private readonly Dictionary<String, LookupMapperBase> dict = new Dictionary<string, LookupMapperBase>();

        /// <summary>
        /// Each injected service goes only to the mappers that need it: lookupHelper to the
        /// Modifier mapper alone, prefMgr to TaskAssignees alone, healthResourceViewSvc to
        /// HealthResource alone, and medicationInterfaceFinder to the two medication interface
        /// mappers. Every mapper is built here eagerly, even when a request uses only one key.
        /// </summary>
        public AllowableTypeDictionary(IEntityFinder entityFinder
            , IEntityFactory entityFactory
            , LookupHelper lookupHelper
            , [CurrentUser]SelveMex.Common.BLL.User.DravivelUserBLL currentUser
            , IPrefMgr prefMgr
            , HealthResourceViewSvc healthResourceViewSvc
            , MedicationInterfaceFinder medicationInterfaceFinder
            )
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so two entries whose
            // names upper-case to the same string would make this constructor fail; any new entry
            // needs a name distinct from all others after ToUpper. The lambda turns one
            // AcademicSchoolBLL entity into an AcademicSchoolModel, and the same shape repeats for
            // every DefaultLookupMapper entry below.
            dict.Add("AcademicSchool".ToUpper(), new DefaultLookupMapper<AcademicSchoolBLL, AcademicSchoolModel>
                (entityFinder, entityFactory, e => new AcademicSchoolModel(e)));

            dict.Add("PatientAccountCode".ToUpper(), new DefaultLookupMapper<PatientAccountCodeBLL, PatientAccountCodeModel>
                (entityFinder, entityFactory, e => new PatientAccountCodeModel(e)));

            dict.Add("AcademicDivision".ToUpper(), new DefaultLookupMapper<AcademicDivisionBLL, AcademicDivisionModel>
                (entityFinder, entityFactory, e => new AcademicDivisionModel(e)));

            dict.Add("ResidenceStatus".ToUpper(), new DefaultLookupMapper<ResidenceStatusBLL, ResidenceStatusModel>
               (entityFinder, entityFactory, e => new ResidenceStatusModel(e)));

            dict.Add("Country".ToUpper(), new DefaultLookupMapper<CountryBLL, CountryModel>
               (entityFinder, entityFactory, e => new CountryModel(e)));

            dict.Add("PreferredLanguage".ToUpper(), new DefaultLookupMapper<PreferredLanguageBLL, PreferredLanguageModel>
                (entityFinder, entityFactory, e => new PreferredLanguageModel(e)));

            dict.Add("Ethnicity".ToUpper(), new DefaultLookupMapper<EthnicityBLL, EthnicityModel>
                (entityFinder, entityFactory, e => new EthnicityModel(e)));

            dict.Add("State".ToUpper(), new DefaultLookupMapper<StateBLL, StateModel>
                (entityFinder, entityFactory, e => new StateModel(e)));

            // Provider and AccessibleProvider are separate keys: the second also receives
            // currentUser, so that mapper can take the caller into account, while the first gets
            // only entityFinder.
            dict.Add("Provider".ToUpper(), new ProviderMapper(entityFinder));
            dict.Add("AccessibleProvider".ToUpper(), new AccessibleProviderMapper(entityFinder, currentUser));

            dict.Add("ProviderSpecialty".ToUpper(), new DefaultLookupMapper<ProviderSpecialtyBLL, ProviderSpecialtyModel>
                 (entityFinder, entityFactory, e => new ProviderSpecialtyModel(e)));

            dict.Add("PlaceOfService".ToUpper(), new DefaultLookupMapper<PlaceOfServiceBLL, PlaceOfServiceModel>
                (entityFinder, entityFactory, e => new PlaceOfServiceModel(e)));

            // InventoryLocationBLL lives in the Inventory namespace, which is not imported, so it
            // is written in full while InventoryLocationModel resolves without qualification.
            dict.Add("InventoryLocation".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Inventory.InventoryLocationBLL, InventoryLocationModel>
                (entityFinder, entityFactory, e => new InventoryLocationModel(e)));

            // LocalInventoryMedCodeMapper is built from entityFinder alone, with no model lambda
            // or entityFactory passed from here.
            dict.Add("LocalInventoryMedCode".ToUpper(), new LocalInventoryMedCodeMapper(entityFinder));

            // TaskTagModelMapper is a dedicated class that gets entityFinder and entityFactory
            // but, unlike the default entries, no model lambda.
            dict.Add("TaskTag".ToUpper(), new TaskTagModelMapper(entityFinder, entityFactory));
            dict.Add("User".ToUpper(), new DravivelUserMapper(entityFinder));
            // CurrentUserMapper gets only the injected user. Because GetMapper takes no user
            // argument, this and the other user-aware mappers work with whichever user was
            // injected when this dictionary was constructed.
            dict.Add("CurrentUser".ToUpper(), new CurrentUserMapper(currentUser));
            // TaskAssignees is the only entry that receives prefMgr, alongside entityFinder and
            // currentUser.
            dict.Add("TaskAssignees".ToUpper(), new TaskAssigneesMapper(entityFinder, currentUser, prefMgr));

            dict.Add("ChartTemplate".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Encounter.Charting.ChartTemplateBLL, ChartTemplateModel>
                (entityFinder, entityFactory, e => new ChartTemplateModel(e)));

            // ModifierMapper takes its arguments in a different order from DefaultLookupMapper:
            // lookupHelper first, then entityFinder, the model lambda, and entityFactory last. It
            // is the sole user of lookupHelper.
            dict.Add("Modifier".ToUpper(), new ModifierMapper(lookupHelper, entityFinder, (e => new ModifierModel(e)), entityFactory));

            dict.Add("CustomVaccineType".ToUpper(), new DefaultLookupMapper<CustomVaccineTypeBLL, CustomVaccineTypeModel>
                (entityFinder, entityFactory, e => new CustomVaccineTypeModel(e)));

            dict.Add("ImmExemptionReason".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ImmExemptionReasonBLL, ImmExemptionReasonModel>
                (entityFinder, entityFactory, e => new ImmExemptionReasonModel(e)));

            dict.Add("ImmunizationManufacturer".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ImmunizationManufacturerBLL, ImmunizationManufacturerModel>
                (entityFinder, entityFactory, e => new ImmunizationManufacturerModel(e)));

            dict.Add("ImmunizationReason".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ImmunizationReasonBLL, ImmunizationReasonModel>
                (entityFinder, entityFactory, e => new ImmunizationReasonModel(e)));

            dict.Add("ImmunizationRoute".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ImmunizationRouteBLL, ImmunizationRouteModel>
                (entityFinder, entityFactory, e => new ImmunizationRouteModel(e)));

            dict.Add("ImmunizationSite".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ImmunizationSiteBLL, ImmunizationSiteModel>
                (entityFinder, entityFactory, e => new ImmunizationSiteModel(e)));

            dict.Add("LabBodySite".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.LabBodySiteBLL, LabBodySiteModel>
                (entityFinder, entityFactory, e => new LabBodySiteModel(e)));

            dict.Add("LabContainer".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.LabContainerBLL, LabContainerModel>
                (entityFinder, entityFactory, e => new LabContainerModel(e)));

            dict.Add("LabSpecimenType".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.LabSpecimenTypeBLL, LabSpecimenTypeModel>
                (entityFinder, entityFactory, e => new LabSpecimenTypeModel(e)));

            dict.Add("LabStorage".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.LabStorageBLL, LabStorageModel>
                (entityFinder, entityFactory, e => new LabStorageModel(e)));

            dict.Add("CollectedLocation".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.CollectedLocationBLL, CollectedLocationModel>
                (entityFinder, entityFactory, e => new CollectedLocationModel(e)));

            dict.Add("PatientLogTag".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Patient.PatientLogTagBLL, PatientLogTagModel>
                (entityFinder, entityFactory, e => new PatientLogTagModel(e)));

            dict.Add("ReasonForAppointment".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ReasonForAppointmentBLL, ReasonForAppointmentModel>
                (entityFinder, entityFactory, e => new ReasonForAppointmentModel(e)));

            dict.Add("Plan".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Financial.PlanBLL, PlanModel>
                (entityFinder, entityFactory, e => new PlanModel(e)));

            dict.Add("PregnancyStatus".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.PregnancyStatusBLL, PregnancyStatusModel>
                (entityFinder, entityFactory, e => new PregnancyStatusModel(e)));

            dict.Add("PpdDefault".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.PPDDefaultBLL, PPDDefaultModel>
                (entityFinder, entityFactory, e => new PPDDefaultModel(e)));

            dict.Add("Division".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Organization.DivisionBLL, DivisionModel>
                (entityFinder, entityFactory, e => new DivisionModel(e)));

            // SiteMapper takes the same finder, factory and model lambda as the default entries
            // but is a dedicated class.
            dict.Add("Site".ToUpper(), new SiteMapper(entityFinder, entityFactory, e => new SiteModel(e)));

            // InstMapper receives only entityFinder.
            dict.Add("Inst".ToUpper(), new InstMapper(entityFinder));

            // HealthResourceMapper takes the finder, factory and lambda like the default entries,
            // with healthResourceViewSvc added as its first argument; this is the only place that
            // service is used.
            dict.Add("HealthResource".ToUpper(), new HealthResourceMapper(healthResourceViewSvc, entityFinder, entityFactory, e => new HealthResourceModel(e)));

            dict.Add("EncounterTag".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Encounter.EncounterTagBLL, EncounterTagModel>
                (entityFinder, entityFactory, e => new EncounterTagModel(e)));

            // Both medication interface mappers share the one injected medicationInterfaceFinder
            // and get nothing else.
            dict.Add("OutsideMedInterface".ToUpper(), new OutsideMedInterfaceMapper(medicationInterfaceFinder));
            dict.Add("InHouseMedInterface".ToUpper(), new InHouseMedInterfaceMapper(medicationInterfaceFinder));
            // QuantityUnitCrossReferenceMapper is built with no dependencies at all.
            dict.Add("QuantityUnitCrossReference".ToUpper(), new QuantityUnitCrossReferenceMapper());
            dict.Add("OutsidePharmacy".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.OutsidePharmacyBLL, OutsidePharmacyModel>
                (entityFinder, entityFactory, e => new OutsidePharmacyModel(e)));

            dict.Add("ClientStatus".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ClientStatusBLL, ClientStatusModel>
                (entityFinder, entityFactory, e => new ClientStatusModel(e)));

            // CounselingAlertTagMapper receives only entityFinder, with no factory or model
            // lambda.
            dict.Add("CounselingAlertTag".ToUpper(), new CounselingAlertTagMapper(entityFinder));

            dict.Add("SlotType".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Scheduling.SlotTypeBLL, SlotTypeModel>
                (entityFinder, entityFactory, e => new SlotTypeModel(e)));

            dict.Add("Location".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.LocationBLL, LocationModel>
              (entityFinder, entityFactory, e => new LocationModel(e)));

            dict.Add("CancellationReason".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.CancellationReasonBLL, CancellationReasonModel>
                (entityFinder, entityFactory, e => new CancellationReasonModel(e)));

            dict.Add("AppointmentLookup".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Appointment.AppointmentLookupBLL, AppointmentLookupModel>
                (entityFinder, entityFactory, e => new AppointmentLookupModel(e)));

            // AppointmentTagMapper, like GroupAppointmentSeriesMapper further down, is a dedicated
            // class given entityFinder and entityFactory but no model lambda.
            dict.Add("AppointmentTag".ToUpper(), new AppointmentTagMapper(entityFinder, entityFactory));

            // The model type comes from TorsaNia.Web.Models.Appointment rather than the imported
            // Models.Lookup namespace, which is why it is written out in full.
            dict.Add("AppointmentType".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Appointment.AppointmentTypeBLL, TorsaNia.Web.Models.Appointment.AppointmentTypeModel>
                (entityFinder, entityFactory, e => new TorsaNia.Web.Models.Appointment.AppointmentTypeModel(e)));

            dict.Add("AdminApptType".ToUpper(), new DefaultLookupMapper<AdminApptTypeBLL, AdminApptTypeModel>
                (entityFinder, entityFactory, e => new AdminApptTypeModel(e)));

            dict.Add("GroupAppointmentSeries".ToUpper(), new GroupAppointmentSeriesMapper(entityFinder, entityFactory));
            dict.Add("Holiday".ToUpper(), new DefaultLookupMapper<HolidayBLL, HolidayModel>
                (entityFinder, entityFactory, e => new HolidayModel(e)));

            dict.Add("DravivelRole".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Role.DravivelRoleBLL, DravivelRoleModel>
             (entityFinder, entityFactory, e => new DravivelRoleModel(e)));

            dict.Add("ImgType".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.ImageIndexing.ImgTypeBLL, ImgTypeModel>
                (entityFinder, entityFactory, e => new ImgTypeModel(e)));

            dict.Add("ImgTag".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.ImageIndexing.ImgTagBLL, ImgTagModel>
                (entityFinder, entityFactory, e => new ImgTagModel(e)));

            // ImgRoleModel is written with its full namespace because it comes from
            // TorsaNia.Web.Models.ImageIndexing, which is not among the imported namespaces.
            dict.Add("ImgRole".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.ImageIndexing.ImgRoleBLL, TorsaNia.Web.Models.ImageIndexing.ImgRoleModel>
                (entityFinder, entityFactory, e => new TorsaNia.Web.Models.ImageIndexing.ImgRoleModel(e)));

            dict.Add("ResultStatus".ToUpper(), new DefaultLookupMapper<ResultStatusBLL, ResultStatusModel>
                (entityFinder, entityFactory, e => new ResultStatusModel(e)));

            // From here to the end of the constructor the lambdas are wrapped in extra
            // parentheses; this changes nothing, because they are the same single-argument
            // conversions as the entries above.
            dict.Add("Relation".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.RelationBLL, RelationModel>
                (entityFinder, entityFactory, (e => new RelationModel(e))));

            dict.Add("ProblemSeverity".ToUpper(), new DefaultLookupMapper<ProblemSeverityBLL, ProblemSeverityModel>
                (entityFinder, entityFactory, (e => new ProblemSeverityModel(e))));

            dict.Add("ProblemActivity".ToUpper(), new DefaultLookupMapper<ProblemActivityBLL, ProblemActivityModel>
                (entityFinder, entityFactory, (e => new ProblemActivityModel(e))));

            dict.Add("ReferralInjuryType".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ReferralInjuryTypeBLL, ReferralInjuryTypeModel>
                (entityFinder, entityFactory, (e => new ReferralInjuryTypeModel(e))));


            dict.Add("ReferralContactType".ToUpper(), new DefaultLookupMapper<ReferralContactTypeBLL, ReferralContactTypeModel>
                (entityFinder, entityFactory, (e => new ReferralContactTypeModel(e))));

            dict.Add("ReferralScope".ToUpper(), new DefaultLookupMapper<ReferralScopeBLL, ReferralScopeModel>
                (entityFinder, entityFactory, (e => new ReferralScopeModel(e))));

            dict.Add("ReferralUrgency".ToUpper(), new DefaultLookupMapper<ReferralUrgencyBLL, ReferralUrgencyModel>
                (entityFinder, entityFactory, (e => new ReferralUrgencyModel(e))));

            dict.Add("Sport".ToUpper(), new DefaultLookupMapper<SportBLL, SportModel>
                (entityFinder, entityFactory, (e => new SportModel(e))));

            dict.Add("SportStatus".ToUpper(), new DefaultLookupMapper<SportStatusBLL, SportStatusModel>
                (entityFinder, entityFactory, (e => new SportStatusModel(e))));

            dict.Add("SportSeason".ToUpper(), new DefaultLookupMapper<SportSeasonBLL, SportSeasonModel>
                (entityFinder, entityFactory, (e => new SportSeasonModel(e))));

            dict.Add("SportSurface".ToUpper(), new DefaultLookupMapper<SportSurfaceBLL, SportSurfaceModel>
                (entityFinder, entityFactory, (e => new SportSurfaceModel(e))));

            dict.Add("SportActivity".ToUpper(), new DefaultLookupMapper<SportActivityBLL, SportActivityModel>
                (entityFinder, entityFactory, (e => new SportActivityModel(e))));

            dict.Add("SportLocation".ToUpper(), new DefaultLookupMapper<SportLocationBLL, SportLocationModel>
                (entityFinder, entityFactory, (e => new SportLocationModel(e))));

            dict.Add("SportPosition".ToUpper(), new DefaultLookupMapper<SportPositionBLL, SportPositionModel>
                (entityFinder, entityFactory, (e => new SportPositionModel(e))));

            dict.Add("SportLevel".ToUpper(), new DefaultLookupMapper<SportLevelBLL, SportLevelModel>
                (entityFinder, entityFactory, (e => new SportLevelModel(e))));

            dict.Add("PrivateNoteType".ToUpper(), new DefaultLookupMapper<PrivateNoteTypeBLL, PrivateNoteTypeModel>
                (entityFinder, entityFactory, (e => new PrivateNoteTypeModel(e))));

            dict.Add("BodyArea".ToUpper(), new DefaultLookupMapper<BodyAreaBLL, BodyAreaModel>
                (entityFinder, entityFactory, (e => new BodyAreaModel(e))));

            dict.Add("BodyPart".ToUpper(), new DefaultLookupMapper<BodyPartBLL, BodyPartModel>
                (entityFinder, entityFactory, (e => new BodyPartModel(e))));

            dict.Add("Injury".ToUpper(), new DefaultLookupMapper<InjuryBLL, InjuryModel>
                (entityFinder, entityFactory, (e => new InjuryModel(e))));

            dict.Add("InjurySeverity".ToUpper(), new DefaultLookupMapper<InjurySeverityBLL, InjurySeverityModel>
                (entityFinder, entityFactory, (e => new InjurySeverityModel(e))));

            dict.Add("InjurySide".ToUpper(), new DefaultLookupMapper<InjurySideBLL, InjurySideModel>
                (entityFinder, entityFactory, (e => new InjurySideModel(e))));

            dict.Add("InjurySite".ToUpper(), new DefaultLookupMapper<InjurySiteBLL, InjurySiteModel>
                (entityFinder, entityFactory, (e => new InjurySiteModel(e))));

            dict.Add("InjuryAction".ToUpper(), new DefaultLookupMapper<InjuryActionBLL, InjuryActionModel>
                (entityFinder, entityFactory, (e => new InjuryActionModel(e))));

            dict.Add("InjuryOnset".ToUpper(), new DefaultLookupMapper<InjuryOnsetBLL, InjuryOnsetModel>
                (entityFinder, entityFactory, (e => new InjuryOnsetModel(e))));

            dict.Add("Mechanism".ToUpper(), new DefaultLookupMapper<MechanismBLL, MechanismModel>
                (entityFinder, entityFactory, (e => new MechanismModel(e))));

            dict.Add("Protection".ToUpper(), new DefaultLookupMapper<ProtectionBLL, ProtectionModel>
                (entityFinder, entityFactory, (e => new ProtectionModel(e))));

            dict.Add("Environment".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.EnvironmentBLL, EnvironmentModel>
                (entityFinder, entityFactory, (e => new EnvironmentModel(e))));

            dict.Add("Eligibility".ToUpper(), new DefaultLookupMapper<EligibilityBLL, EligibilityModel>
                (entityFinder, entityFactory, (e => new EligibilityModel(e))));

            // DravivelUserGroup also receives currentUser, so, like the other user-aware entries,
            // its results can depend on the caller.
            dict.Add("DravivelUserGroup".ToUpper(), new DravivelUserGroupMapper(entityFinder, entityFactory, currentUser));

            dict.Add("FeeSchedule".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Financial.FeeScheduleBLL, FeeScheduleModel>
                (entityFinder, entityFactory, (e => new FeeScheduleModel(e))));

            dict.Add("DentalClaimSetup".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.DentalClaimSetupBLL, DentalClaimSetupModel>
               (entityFinder, entityFactory, (e => new DentalClaimSetupModel(e))));

            dict.Add("EClaimSetup".ToUpper(), new DefaultLookupMapper<EClaimSetupBLL, EClaimSetupModel>
               (entityFinder, entityFactory, (e => new EClaimSetupModel(e))));

            dict.Add("CMSClaimSetup".ToUpper(), new DefaultLookupMapper<CMSClaimSetupBLL, CMSClaimSetupModel>
               (entityFinder, entityFactory, (e => new CMSClaimSetupModel(e))));

            // This is the last registration. A key added after it behaves like any other, since
            // Dictionary lookups do not depend on insertion order.
            dict.Add("ReactionSeverity".ToUpper(), new DefaultLookupMapper<SelveMex.Common.BLL.Lookup.ReactionSeverityBLL, ReactionSeverityModel>
                (entityFinder, entityFactory, (e => new ReactionSeverityModel(e))));
        }

        /// <summary>
        /// Answers whether a mapper is registered under the exact key given. No upper-casing is
        /// done here, so "state" returns false even though State is registered. A null key makes
        /// Dictionary throw ArgumentNullException instead of returning false.
        /// </summary>
        public bool ContainsKey(string key)
        {
            return dict.ContainsKey(key);
        }

        /// <summary>
        /// Returns the mapper through the dictionary indexer, which throws KeyNotFoundException for
        /// an unknown key and ArgumentNullException for null, so callers should check ContainsKey
        /// first. Each call returns the same instance built in the constructor, so every caller of
        /// this dictionary object shares one mapper per key.
        /// </summary>
        public LookupMapperBase GetMapper(String key)
        {
            return dict[key];
        }



    }
}
