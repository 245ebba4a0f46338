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
    /// Fixed catalogue of the settings and record types callers may use, built once in the
    /// constructor. Setting names are stored upper-cased and matched exactly against upper-cased
    /// input, so lookups ignore case.
    /// </summary>
    public class AllowablePrefs : EvmeTra.WebAPI.Common.Util.Prefs.IAllowablePrefs
    {
        /// <summary>
        /// Filled by AddEntityInfo in registration order, with the "BLL" text already removed. It
        /// is a public settable list, so anything replacing or changing it also changes what is
        /// reported, but not what ContainsEntity or GetEntity accept.
        /// </summary>
        public List<string> EntityPrettyNames { get; set; }
        /// <summary>
        /// Builds a new list on every read, in registration order, so callers can change the result
        /// without touching the catalogue.
        /// </summary>
        public List<string> PrefPrettyNames
        {
            get
            {
                List<string> returnval = allowablePrefs.Select(a => a.PrettyName).ToList();
                return returnval;
            }
        }

        /// <summary>
        /// Field initializers run before this body, so both collections already exist when AddPref
        /// is first called. Each AddPref returns the new entry, so a converter or flag set on the
        /// same line overrides the defaults that AddPref assigns.
        /// </summary>
        public AllowablePrefs()
        {
            EntityPrettyNames = new List<String>();
            // A cast value that is not a defined PrefName member still registers, under its
            // numeric text as produced by Enum.ToString.
            AddPref((PrefName)1464);
            AddPref((PrefName)738);
            AddPref((PrefName)459);
            AddPref((PrefName)15);
            AddPref((PrefName)386);
            AddPref((PrefName)387);
            AddPref((PrefName)224);
            AddPref((PrefName)397);
            AddPref((PrefName)1752);
            AddPref((PrefName)446);
            AddPref((PrefName)422);
            AddPref((PrefName)421);
            AddPref((PrefName)389);
            AddPref((PrefName)388);
            AddPref((PrefName)364);
            AddPref((PrefName)365);
            AddPref((PrefName)368);
            AddPref((PrefName)367);
            AddPref((PrefName)366);
            // The JObject storage converter replaces the default storage converter for this
            // setting only. The transport converter stays the default.
            AddPref((PrefName)1975).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)753);
            AddPref((PrefName)754);
            AddPref((PrefName)755);
            AddPref((PrefName)756);
            AddPref((PrefName)1446);
            AddPref((PrefName)1447);
            AddPref((PrefName)1970);
            AddPref((PrefName)1971).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1972);
            AddPref((PrefName)1973);
            AddPref((PrefName)1926);
            AddPref((PrefName)1927);
            AddPref((PrefName)1928);
            AddPref((PrefName)1929);
            AddPref((PrefName)1930);
            AddPref((PrefName)1931);
            AddPref((PrefName)1727);
            AddPref((PrefName)1924);
            AddPref((PrefName)877);
            AddPref((PrefName)878);
            AddPref((PrefName)879);
            AddPref((PrefName)880);
            AddPref((PrefName)881);
            AddPref((PrefName)381);
            AddPref((PrefName)382);
            AddPref((PrefName)1676);
            AddPref((PrefName)1545);
            AddPref((PrefName)1723);
            AddPref((PrefName)1724);
            AddPref((PrefName)1437);
            AddPref((PrefName)1438);
            AddPref((PrefName)1442);
            AddPref((PrefName)1982).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1837);
            AddPref((PrefName)1845);
            AddPref((PrefName)1838);
            AddPref((PrefName)1842);
            AddPref((PrefName)1839);
            AddPref((PrefName)1846);
            AddPref((PrefName)412);
            AddPref((PrefName)1843);
            AddPref((PrefName)1844);
            AddPref((PrefName)179);
            AddPref((PrefName)1993);
            AddPref((PrefName)1994);
            AddPref((PrefName)97);
            AddPref((PrefName)1840);
            AddPref((PrefName)1841);
            AddPref((PrefName)1739);
            AddPref((PrefName)177);
            AddPref((PrefName)1439);
            AddPref((PrefName)1440);
            AddPref((PrefName)1441);
            AddPref((PrefName)43);
            AddPref((PrefName)41);
            AddPref((PrefName)42);
            AddPref((PrefName)4);
            AddPref((PrefName)403);
            AddPref((PrefName)1753);
            AddPref((PrefName)414);
            AddPref((PrefName)418);
            AddPref((PrefName)391);
            AddPref((PrefName)384);
            AddPref((PrefName)385);
            AddPref((PrefName)390);
            AddPref((PrefName)413);
            AddPref((PrefName)1736);
            AddPref((PrefName)1946);
            AddPref((PrefName)1947);
            AddPref((PrefName)404);
            AddPref((PrefName)1453);
            AddPref((PrefName)1722);
            AddPref((PrefName)1944);
            AddPref((PrefName)1410);
            AddPref((PrefName)1409);
            AddPref((PrefName)1725);
            AddPref((PrefName)1981).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1997);
            AddPref((PrefName)1797);
            AddPref((PrefName)1996);
            AddPref((PrefName)1796);
            AddPref((PrefName)1995);
            AddPref((PrefName)1790);
            AddPref((PrefName)312);
            AddPref((PrefName)324);
            AddPref((PrefName)316);
            AddPref((PrefName)308);
            AddPref((PrefName)320);
            AddPref((PrefName)328);
            AddPref((PrefName)334);
            AddPref((PrefName)337);
            AddPref((PrefName)314);
            AddPref((PrefName)326);
            AddPref((PrefName)318);
            AddPref((PrefName)310);
            AddPref((PrefName)322);
            AddPref((PrefName)330);
            AddPref((PrefName)332);
            AddPref((PrefName)336);
            AddPref((PrefName)313);
            AddPref((PrefName)325);
            AddPref((PrefName)317);
            AddPref((PrefName)309);
            AddPref((PrefName)321);
            AddPref((PrefName)329);
            AddPref((PrefName)333);
            AddPref((PrefName)338);
            AddPref((PrefName)315);
            AddPref((PrefName)327);
            AddPref((PrefName)319);
            AddPref((PrefName)311);
            AddPref((PrefName)323);
            AddPref((PrefName)331);
            AddPref((PrefName)335);
            AddPref((PrefName)339);
            AddPref((PrefName)1279);
            AddPref((PrefName)1978).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1980).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1230);
            AddPref((PrefName)1979);
            AddPref((PrefName)1229);
            AddPref((PrefName)1228);
            AddPref((PrefName)1231);
            AddPref((PrefName)1232);
            AddPref((PrefName)1291);
            AddPref((PrefName)751);
            AddPref((PrefName)739);
            AddPref((PrefName)1989).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)228);
            AddPref((PrefName)457);
            AddPref((PrefName)1983).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1984).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1985).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1986).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1987).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1990).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1988).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1991).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1992).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1242);
            AddPref((PrefName)1237);
            AddPref((PrefName)1234);
            AddPref((PrefName)1235);
            AddPref((PrefName)1236);
            AddPref((PrefName)1226);
            AddPref((PrefName)1252);
            AddPref((PrefName)1251);
            AddPref((PrefName)1912);
            AddPref((PrefName)1911);
            AddPref((PrefName)1280);
            AddPref((PrefName)1276);
            AddPref((PrefName)1274);
            AddPref((PrefName)1275);
            AddPref((PrefName)1269);
            AddPref((PrefName)1270);
            AddPref((PrefName)12);
            AddPref((PrefName)1718);
            AddPref((PrefName)1419);
            AddPref((PrefName)1148);
            AddPref((PrefName)1161);
            AddPref((PrefName)1468);
            AddPref((PrefName)1469);
            AddPref((PrefName)1473);
            AddPref((PrefName)1465);
            AddPref((PrefName)1471);
            AddPref((PrefName)1477);
            AddPref((PrefName)1478);
            AddPref((PrefName)1476);
            AddPref((PrefName)1467);
            AddPref((PrefName)1466);
            AddPref((PrefName)1470);
            AddPref((PrefName)1472);
            AddPref((PrefName)1474);
            AddPref((PrefName)1475);
            AddPref((PrefName)1479);
            AddPref((PrefName)1376);
            AddPref((PrefName)1384);
            AddPref((PrefName)1563);
            AddPref((PrefName)441);
            AddPref((PrefName)2004);
            AddPref((PrefName)2005);
            AddPref((PrefName)1606);
            AddPref((PrefName)1607);
            AddPref((PrefName)1608);
            AddPref((PrefName)1609);
            AddPref((PrefName)1610);
            AddPref((PrefName)1611);
            AddPref((PrefName)1612);
            AddPref((PrefName)1613);
            AddPref((PrefName)1614);
            AddPref((PrefName)2034);
            // This is the only entry here that sets NonAdminUpdate. Every other entry keeps the
            // value that AllowablePref gives it.
            AddPref((PrefName)2035).NonAdminUpdate = true;
            AddPref((PrefName)2036).ConvertForStorage = PrefValueConverters.DefaultJObjectConverterForStorage;
            AddPref((PrefName)1518);
            AddPref((PrefName)1444);
            AddPref((PrefName)1445);
            AddPref((PrefName)1217);
            // Both converters are replaced for this setting. Reads use the work-list transport
            // converter, and writes go through the prevent-update storage converter.
            AllowablePref workListPref = AddPref((PrefName)226);
            workListPref.ConvertForTransport = PrefValueConverters.ConvertPatientWPNavItemsForTransport;
            workListPref.ConvertForStorage = PrefValueConverters.DefaultPreventUpdateConverterForStorage;
            AddPref((PrefName)342);
            AddPref((PrefName)340);
            AddPref((PrefName)341);
            AddPref((PrefName)343);
            AddPref((PrefName)346);
            AddPref((PrefName)344);
            AddPref((PrefName)345);
            AddPref((PrefName)347);
            AddPref((PrefName)350);
            AddPref((PrefName)348);
            AddPref((PrefName)349);
            AddPref((PrefName)351);
            AddPref((PrefName)354);
            AddPref((PrefName)352);
            AddPref((PrefName)353);
            AddPref((PrefName)355);
            AddPref((PrefName)358);
            AddPref((PrefName)356);
            AddPref((PrefName)357);
            AddPref((PrefName)359);
            AddPref((PrefName)362);
            AddPref((PrefName)360);
            AddPref((PrefName)361);
            AddPref((PrefName)363);
            AddPref((PrefName)749);
            AddPref((PrefName)1220);
            AddPref((PrefName)417);
            AddPref((PrefName)415);
            AddPref((PrefName)1222);
            AddPref((PrefName)269);
            // Each call registers the record type and then its View, Add, Edit, Delete and Audit
            // settings, derived from the name of the given "Add" setting. If any of the five is
            // missing from PrefName, construction throws.
            AddClassPref(typeof(PatientBLL), (PrefName)255);
            AddClassPref(typeof(PatientAddressBLL), (PrefName)271);
            AddClassPref(typeof(PatientPlanBLL), (PrefName)280);
            AddClassPref(typeof(MedicationBLL), (PrefName)393);
            AddClassPref(typeof(MedicationFavoriteBLL), (PrefName)448);
            AddClassPref(typeof(MedicationFillBLL), (PrefName)399);
            AddClassPref(typeof(LocalInventoryMedCodeBLL), (PrefName)830);
            AddClassPref(typeof(KitTemplateBLL), (PrefName)835);
            AddClassPref(typeof(AcademicSchoolBLL), (PrefName)461);
            AddClassPref(typeof(AcademicDivisionBLL), (PrefName)466);
            AddClassPref(typeof(ResidenceStatusBLL), (PrefName)556);
            AddClassPref(typeof(CountryBLL), (PrefName)486);
            AddClassPref(typeof(PreferredLanguageBLL), (PrefName)496);
            AddClassPref(typeof(EthnicityBLL), (PrefName)531);
            AddClassPref(typeof(RaceBLL), (PrefName)491);
            AddClassPref(typeof(InventoryLocationBLL), (PrefName)1730);
            AddClassPref(typeof(PatientOutsideMedicationBLL), (PrefName)377);
            AddClassPref(typeof(TaskTagBLL), (PrefName)643);
            AddClassPref(typeof(EligibilityBLL), (PrefName)536);
            AddClassPref(typeof(EncounterBLL), (PrefName)1432);
            AddClassPref(typeof(LabBLL), (PrefName)1511);
            AddClassPref(typeof(LabResultBLL), (PrefName)1516);
            AddClassPref(typeof(LabResultDetailBLL), (PrefName)1523);
            AddClassPref(typeof(ProcedureBLL), (PrefName)734);
            AddClassPref(typeof(RadiologyBLL), (PrefName)1548);
            AddClassPref(typeof(RadiologyResultBLL), (PrefName)1553);
            AddClassPref(typeof(ImmunizationBLL), (PrefName)1485);
            AddClassPref(typeof(LabContainerBLL), (PrefName)689);
            AddClassPref(typeof(LabStorageBLL), (PrefName)699);
            AddClassPref(typeof(LabBodySiteBLL), (PrefName)684);
            AddClassPref(typeof(LabSpecimenTypeBLL), (PrefName)694);
            AddClassPref(typeof(CollectedLocationBLL), (PrefName)1957);
            AddClassPref(typeof(ImmunizationManufacturerBLL), (PrefName)674);
            AddClassPref(typeof(ImmunizationReasonBLL), (PrefName)704);
            AddClassPref(typeof(ImmunizationRouteBLL), (PrefName)709);
            AddClassPref(typeof(ImmunizationSiteBLL), (PrefName)714);
            AddClassPref(typeof(StateBLL), (PrefName)583);
            AddClassPref(typeof(ModifierBLL), (PrefName)653);
            AddClassPref(typeof(PatientLogTagBLL), (PrefName)598);
            AddClassPref(typeof(ReasonForAppointmentBLL), (PrefName)546);
            AddClassPref(typeof(PlanBLL), (PrefName)1319);
            AddClassPref(typeof(PregnancyStatusBLL), (PrefName)774);
            AddClassPref(typeof(SiteBLL), (PrefName)1332);
            AddClassPref(typeof(DivisionBLL), (PrefName)1337);
            AddClassPref(typeof(InstBLL), (PrefName)1342);
            AddClassPref(typeof(EncounterTagBLL), (PrefName)883);
            AddClassPref(typeof(EncounterPatientHealthBLL), (PrefName)729);
            AddClassPref(typeof(HealthResourceBLL), (PrefName)758);
            AddClassPref(typeof(VitalBLL), (PrefName)1412);
            AddClassPref(typeof(PPDDefaultBLL), (PrefName)1490);
            AddClassPref(typeof(PpdBLL), (PrefName)741);
            AddClassPref(typeof(DravivelUserPatientBLL), (PrefName)1999);
            AddClassPref(typeof(DravivelUserGroupBLL), (PrefName)1460);
            AddClassPref(typeof(ClientStatusBLL), (PrefName)37);
            AddClassPref(typeof(SlotTypeBLL), (PrefName)1262);
            AddClassPref(typeof(GroupAppointmentSeriesBLL), (PrefName)578);
            AddClassPref(typeof(AdminApptTypeBLL), (PrefName)1898);
            AddClassPref(typeof(AppointmentLookupBLL), (PrefName)481);
            AddClassPref(typeof(AppointmentTagBLL), (PrefName)779);
            // This record type's settings are passed explicitly, so they do not have to follow the
            // "...Add" naming that the one-argument overload relies on.
            AddClassPref(typeof(AppointmentTypeBLL), (PrefName)607, (PrefName)608, (PrefName)609, (PrefName)610, (PrefName)611);
            AddClassPref(typeof(CancellationReasonBLL), (PrefName)476);
            AddClassPref(typeof(HolidayBLL), (PrefName)993);
            AddClassPref(typeof(LocationBLL), (PrefName)845);
            AddClassPref(typeof(SnippetBLL), (PrefName)1455);
            AddClassPref(typeof(StockImageBLL), (PrefName)1152);
            AddClassPref(typeof(ImgTagBLL), (PrefName)638);
            AddClassPref(typeof(ImgTypeBLL), (PrefName)628);
            AddClassPref(typeof(ImgRoleBLL), (PrefName)633);
            AddClassPref(typeof(ResultStatusBLL), (PrefName)1779);
            AddClassPref(typeof(RelationBLL), (PrefName)825);
            AddClassPref(typeof(PatientProblemBLL), (PrefName)1566);
            AddClassPref(typeof(PatientEmergencyContactBLL), (PrefName)304);
            AddClassPref(typeof(PatientEligibilityBLL), (PrefName)1596);
            AddClassPref(typeof(PatientFamilyHistoryBLL), (PrefName)1591);
            AddClassPref(typeof(PatientSocialHistoryBLL), (PrefName)1586);
            AddClassPref(typeof(PatientHospitalizationBLL), (PrefName)1571);
            AddClassPref(typeof(PatientObgynHistoryBLL), (PrefName)1601);
            AddClassPref(typeof(PatientTraumaBLL), (PrefName)1581);
            AddClassPref(typeof(PatientSurgeryBLL), (PrefName)1576);
            AddClassPref(typeof(PatientFormBLL), (PrefName)292);
            AddClassPref(typeof(PatientSportBLL), (PrefName)233);
            AddClassPref(typeof(PatientInjuryBLL), (PrefName)238);
            AddClassPref(typeof(PatientInjuryNoteBLL), (PrefName)243);
            AddClassPref(typeof(ReferralInboundBLL), (PrefName)1379);
            AddClassPref(typeof(ReferralOutboundBLL), (PrefName)1386);
            AddClassPref(typeof(ReferralScopeBLL), (PrefName)1367);
            AddClassPref(typeof(ReferralInjuryTypeBLL), (PrefName)1362);
            AddClassPref(typeof(ReferralUrgencyBLL), (PrefName)1372);
            AddClassPref(typeof(ReferralContactTypeBLL), (PrefName)1357);
            AddClassPref(typeof(ReferralContactBLL), (PrefName)1352);
            AddClassPref(typeof(PrivateNoteTypeBLL), (PrefName)1495);
            AddClassPref(typeof(GuarantorBLL), (PrefName)299);
            AddClassPref(typeof(FeeScheduleBLL), (PrefName)799);
            AddClassPref(typeof(DentalClaimSetupBLL), (PrefName)1685);
            AddClassPref(typeof(CMSClaimSetupBLL), (PrefName)1678);
            AddClassPref(typeof(EClaimSetupBLL), (PrefName)870);
            AddClassPref(typeof(ReactionSeverityBLL), (PrefName)860);
            // Registered after the record types. Position matters only for list order and for
            // which entry FirstOrDefault finds when a name appears twice.
            AddPref((PrefName)1200);
        }

        /// <summary>
        /// Returns null when the name is not registered. A null argument throws
        /// NullReferenceException. If a name was registered more than once, the first entry is
        /// returned, along with its converters.
        /// </summary>
        public AllowablePref GetAllowablePref(string prefName)
        {
             // Uses the same culture-sensitive ToUpper that AddPref uses, so stored and queried
             // names match under the same current culture.
             string pref = prefName.ToUpper();
             // This is a linear scan over the list, because no index is kept for setting names.
             AllowablePref returnval = allowablePrefs.FirstOrDefault(a => a.Name == pref);
             return returnval;
        }

        /// <summary>
        /// Throws on a null argument. Matching is the same case-insensitive comparison that
        /// GetAllowablePref uses.
        /// </summary>
        public bool ContainsPref(string pref)
        {
            pref = pref.ToUpper();
            bool returnval = allowablePrefs.Any(a => a.Name == pref);
            return returnval;
        }

        /// <summary>
        /// Keys are the upper-cased type names without "BLL", so "patient" matches the entry for
        /// PatientBLL. A null argument throws.
        /// </summary>
        public bool ContainsEntity(string entity)
        {
            entity = entity.ToUpper();
            bool returnval = allowableEntities.ContainsKey(entity);
            return returnval;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name, so check with ContainsEntity first when
        /// the input comes from a caller.
        /// </summary>
        public Type GetEntity(string entity)
        {
            entity = entity.ToUpper();
            Type returnval = allowableEntities[entity];
            return returnval;
        }
        
        /// <summary>
        /// Registers the five given settings in view, add, edit, delete, audit order. Because
        /// PrefName converts to the nullable overload of AddPref, all five are always registered,
        /// since none of them can be null.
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
        /// The name must end in "Add". For example, "FooAdd" gives the base "Foo", and the method
        /// then tries to register FooView, FooAdd, FooEdit, FooDelete and FooAudit.
        /// </summary>
        private void AddClassPref(Type type, PrefName addPrefName)
        {
            AddEntityInfo(type);
            string className = addPrefName.ToString();
            // The last three characters are dropped without checking them. A name shorter than
            // three characters makes Substring throw ArgumentOutOfRangeException, and a name with
            // any other ending builds a base that is wrong.
            string baseName = className.Substring(0, className.Length - 3);
            AddIfPrefExists(baseName + "View");
            AddIfPrefExists(baseName + "Add");
            AddIfPrefExists(baseName + "Edit");
            AddIfPrefExists(baseName + "Delete");
            AddIfPrefExists(baseName + "Audit");
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key. Registering the same type
        /// twice, or two types whose names differ only in case, therefore fails construction.
        /// </summary>
        private void AddEntityInfo(Type type)
        {
            // Replace removes every "BLL" in the name, not only a trailing one. For example,
            // "FooBLLBarBLL" becomes "FooBar".
            string prettyName = type.Name.Replace("BLL", "");
            string entityName = prettyName.ToUpper();
            allowableEntities.Add(entityName, type);
            EntityPrettyNames.Add(prettyName);
        }

        /// <summary>
        /// Despite the name, a missing setting is not skipped. It throws, and that aborts the whole
        /// constructor.
        /// </summary>
        private void AddIfPrefExists(string prefName)
        {
            PrefName pref;
            // Enum.TryParse is case-sensitive here, so the derived name must match the PrefName
            // member spelling exactly. For example, "FooView" would not match a member spelled
            // "Fooview".
            if (Enum.TryParse<PrefName>(prefName, out pref))
            {
                AddPref(prefName);
            }
            else
            {
                string errMessage = "Invalid preference name: " + prefName + ".";
                throw new DravivelException(errMessage);
            }
        }

        /// <summary>
        /// prefName is kept as given for display, and its upper-cased form is the key used for
        /// matching. Duplicates are not checked, so the same name can appear twice in the list.
        /// </summary>
        private AllowablePref AddPref(string prefName)
        {
            string prettyName = prefName;
            string name = prettyName.ToUpper();
            AllowablePref returnval = new AllowablePref();
            returnval.Name = name;
            returnval.PrettyName = prettyName;
            // Every entry starts with the default converters. Callers override them through the
            // returned instance after this call.
            returnval.ConvertForTransport = PrefValueConverters.DefaultConverterForTransport;
            returnval.ConvertForStorage = PrefValueConverters.DefaultConverterForStorage;
            allowablePrefs.Add(returnval);
            return returnval;
        }

        /// <summary>
        /// Returns null and registers nothing only when given null. Otherwise the entry is
        /// registered under the enum's name text.
        /// </summary>
        private AllowablePref AddPref(Nullable<PrefName> pref)
        {
            AllowablePref returnval = null;
            if (pref != null)
            {
                returnval = AddPref(pref.ToString());
            }
            return returnval;
        }

        readonly List<AllowablePref> allowablePrefs = new List<AllowablePref>();
        readonly Dictionary<string, Type> allowableEntities = new Dictionary<string, Type>();
    }
}
