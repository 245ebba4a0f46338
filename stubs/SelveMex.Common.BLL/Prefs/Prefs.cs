// Stand-in for the framework's preferences: definitions (PREF_DEF) with defaults, and values
// (PREFERENCE) set for a user or the institution.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.BLL.Prefs
{
    [ClassDescription(TableName = "PREFERENCE", FriendlyName = "Preference")]
    public class PreferenceBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PREFERENCE_ID")] public int? PreferenceId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100)] public string Name { get; set; }
        [PropertyDescription(FieldName = "PREF_LEVEL")] public PrefLevel? PrefLevel { get; set; }
        /// <summary>The id of the user (or institution ...) the value is set for.</summary>
        [PropertyDescription(FieldName = "LEVEL_ID")] public int? LevelId { get; set; }
        [PropertyDescription(FieldName = "INT_VALUE")] public int? IntValue { get; set; }
        [PropertyDescription(FieldName = "STRING_VALUE", MaxLength = 4000)] public string StringValue { get; set; }
        [PropertyDescription(FieldName = "DATE_VALUE")] public DateTime? DateValue { get; set; }
        /// <summary>The value of a Clob preference (a saved layout and the like), past the 4000 characters of STRING_VALUE.</summary>
        [PropertyDescription(FieldName = "CLOB_VALUE")] public string ClobValue { get; set; }

        /// <summary>The value in the form the definition's storage type gives it (a bool is kept in IntValue).</summary>
        public object GetValue(PrefStorageType type)
        {
            switch (type)
            {
                case PrefStorageType.Int: return IntValue;
                case PrefStorageType.Bool: return IntValue.HasValue ? IntValue != 0 : (bool?)null;
                case PrefStorageType.Date: return DateValue;
                case PrefStorageType.Clob: return ClobValue;
                default: return StringValue;
            }
        }
    }

    public class PrefDef
    {
        public string Name { get; set; }

        public PrefStorageType PrefStorageType { get; set; }

        public string Label { get; set; }

        /// <summary>The group the preference screen shows it in (PREF_DEF's CATEGORY).</summary>
        public PrefCategory Category { get; set; }

        public string SubCategory { get; set; }

        public string Hint { get; set; }

        public bool ExternalStorage { get; set; }

        public bool MustHaveValue { get; set; }

        public bool HideFromPrefsScreen { get; set; }

        /// <summary>The default in the storage type's form (int, bool, DateTime or string).</summary>
        public object DefaultValue { get; set; }

        /// <summary>The levels a value may be set at: a user's own, else the institution's.</summary>
        public PrefLevel MinLevel { get; set; } = PrefLevel.User;

        public PrefLevel MaxLevel { get; set; } = PrefLevel.Institution;

        /// <summary>Whether the value is read at the division of the record asked about (PREF_DEF says; the division does not
        /// change the value here: it is the one a user or the institution sets).</summary>
        public bool UsesDivisionOfSourceObject { get; set; }
    }

    /// <summary>The preference definitions, read once from PREF_DEF.</summary>
    public class PrefDefMgr
    {
        private readonly Lazy<Dictionary<string, PrefDef>> defs;

        public PrefDefMgr([ConnectionString] string connectionString)
        {
            defs = new Lazy<Dictionary<string, PrefDef>>(() => Read(connectionString));
        }

        /// <summary>Null for a name with no definition.</summary>
        public PrefDef GetPrefDef(string name)
        {
            return defs.Value.TryGetValue(name, out PrefDef def) ? def : null;
        }

        private static Dictionary<string, PrefDef> Read(string connectionString)
        {
            DataTable table = new BaseDAL(new DALConfig(connectionString))
                .AdHocSelect("SELECT NAME, PREF_STORAGE_TYPE, LABEL, CATEGORY, DEFAULT_VALUE, USES_DIVISION_OF_SOURCE_OBJECT FROM PREF_DEF", "PREF_DEF").Tables[0];
            var result = new Dictionary<string, PrefDef>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in table.Rows)
            {
                var type = (PrefStorageType)Convert.ToInt32(row["PREF_STORAGE_TYPE"]);
                string text = row["DEFAULT_VALUE"] as string;
                result[(string)row["NAME"]] = new PrefDef
                {
                    Name = (string)row["NAME"],
                    PrefStorageType = type,
                    Label = row["LABEL"] as string,
                    Category = (PrefCategory)Convert.ToInt32(row["CATEGORY"]),
                    DefaultValue = text == null ? null : Parse(type, text),
                    UsesDivisionOfSourceObject = Convert.ToBoolean(row["USES_DIVISION_OF_SOURCE_OBJECT"]),
                };
            }
            return result;
        }

        private static object Parse(PrefStorageType type, string text)
        {
            switch (type)
            {
                case PrefStorageType.Int: return int.Parse(text, CultureInfo.InvariantCulture);
                case PrefStorageType.Bool: return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
                case PrefStorageType.Date: return DateTime.Parse(text, CultureInfo.InvariantCulture);
                default: return text;
            }
        }
    }

    public partial interface IPrefMgr
    {
        /// <summary>The value for the current user: the user's own, else the institution's, else the default.</summary>
        object FetchPrefValue(PrefName prefName);

        /// <summary>As FetchPrefValue, by the preference's name; sourceObjectId names the record asked about.</summary>
        object FetchPrefValue(string prefName, int? sourceObjectId = null);

        /// <summary>The value set at the level for the record (recordId1: the user or institution), or null.</summary>
        object FetchPrefAtLevel(PrefName prefName, PrefLevel level, int recordId1, int? recordId2);

        /// <summary>Sets (or with null clears) the value at the level for the record.</summary>
        void UpdatePref(PrefName prefName, PrefLevel level, object value, int recordId1, int? recordId2);

        /// <summary>Null when the preference may be set at the level, else why not.</summary>
        string CheckLevel(PrefName prefName, PrefLevel level);

        /// <summary>The object privileges: the preferences named for the entity and the action ("PatientAllergyEdit").</summary>
        bool CanViewObject(Type entityType);

        bool CanAdd(Type entityType);

        bool CanEdit(Type entityType);

        bool CanDelete(Type entityType);

        bool CanAudit(Type entityType);

        SecurityPrefs Security { get; }

        ClinicalPrefs Clinical { get; }

        WebPortalPrefs WebPortal { get; }

        ReferralsPrefs Referrals { get; }

        CounselingPrefs Counseling { get; }
    }

    public interface IPrefMgrFactory
    {
        IPrefMgr CreatePrefMgr();
    }

    /// <summary>The security preferences, typed.</summary>
    public partial class SecurityPrefs
    {
        private readonly IPrefMgr prefMgr;

        public SecurityPrefs(IPrefMgr prefMgr)
        {
            this.prefMgr = prefMgr;
        }

        public int MinPinLength => (int)prefMgr.FetchPrefValue(PrefName.MinPinLength);
    }

    /// <summary>The clinical preferences, typed.</summary>
    public partial class ClinicalPrefs
    {
        private readonly IPrefMgr prefMgr;

        public ClinicalPrefs(IPrefMgr prefMgr)
        {
            this.prefMgr = prefMgr;
        }

        public bool LabWPView => (bool)prefMgr.FetchPrefValue(PrefName.LABWP_VIEW);

        /// <summary>The code sets the diagnosis finder searches when none is named.</summary>
        public bool IncludeICD9DiagnosticCodes => prefMgr.FetchPrefValue(PrefName.IncludeICD9DiagnosticCodes) as bool? == true;

        public bool IncludeICD10DiagnosticCodes => prefMgr.FetchPrefValue(PrefName.IncludeICD10DiagnosticCodes) as bool? == true;

        public bool IncludeDSMIVDiagnosticCodes => prefMgr.FetchPrefValue(PrefName.IncludeDSMIVDiagnosticCodes) as bool? == true;

        public bool IncludeDSMI59DiagnosticCodes => prefMgr.FetchPrefValue(PrefName.IncludeDSMI59DiagnosticCodes) as bool? == true;

        public bool IncludeDSMI510DiagnosticCodes => prefMgr.FetchPrefValue(PrefName.IncludeDSMI510DiagnosticCodes) as bool? == true;

        /// <summary>Whether the user may add, change and delete the institution's snippets.</summary>
        public bool SnippetInstitutionalAdmin => prefMgr.FetchPrefValue(PrefName.SnippetInstitutionalAdmin) as bool? == true;

        /// <summary>Whether the lab finder shows the labs of divisions the user does not work in.</summary>
        public bool AllowCrossDivisionAccessOnLabs => prefMgr.FetchPrefValue(PrefName.AllowCrossDivisionAccessOnLabs) as bool? == true;
    }

    /// <summary>The counseling preferences, typed.</summary>
    public class CounselingPrefs
    {
        private readonly IPrefMgr prefMgr;

        public CounselingPrefs(IPrefMgr prefMgr)
        {
            this.prefMgr = prefMgr;
        }

        /// <summary>Whether the client list offers every counselor of the user's divisions, not the user alone.</summary>
        public bool ClientListAccess => prefMgr.FetchPrefValue(PrefName.ClientListAccess) as bool? == true;
    }

    /// <summary>The preferences of the signed-in user in the institution.</summary>
    public partial class PrefMgrInj : IPrefMgr
    {
        private readonly int institutionId;
        private readonly DravivelUserBLL user;
        private readonly IEntityFinder finder;
        private readonly PrefDefMgr prefDefMgr;

        public PrefMgrInj(int institutionId, [CurrentUser] DravivelUserBLL user, IEntityFinder finder, PrefDefMgr prefDefMgr)
        {
            this.institutionId = institutionId;
            this.user = user;
            this.finder = finder;
            this.prefDefMgr = prefDefMgr;
            Security = new SecurityPrefs(this);
            Clinical = new ClinicalPrefs(this);
            WebPortal = new WebPortalPrefs(this);
            Referrals = new ReferralsPrefs(this);

            Counseling = new CounselingPrefs(this);
        }

        public SecurityPrefs Security { get; }

        public ClinicalPrefs Clinical { get; }

        public WebPortalPrefs WebPortal { get; }

        public ReferralsPrefs Referrals { get; }

        public CounselingPrefs Counseling { get; }

        public object FetchPrefValue(PrefName prefName)
        {
            return FetchPrefValue(prefName.ToString());
        }

        public object FetchPrefValue(string name, int? sourceObjectId = null)
        {
            PrefDef def = prefDefMgr.GetPrefDef(name);
            List<PreferenceBLL> prefs = finder.Search<PreferenceBLL>("", new Predicate("NAME", Operator.Equal, name));
            PreferenceBLL pref = prefs.FirstOrDefault(p => p.PrefLevel == PrefLevel.User && p.LevelId == user.UniqueNumber)
                                 ?? prefs.FirstOrDefault(p => p.PrefLevel == PrefLevel.Institution && p.LevelId == institutionId);
            if (pref == null)
                return def?.DefaultValue;
            return pref.GetValue(def?.PrefStorageType ?? PrefStorageType.String);
        }

        public object FetchPrefAtLevel(PrefName prefName, PrefLevel level, int recordId1, int? recordId2)
        {
            PreferenceBLL pref = AtLevel(prefName.ToString(), level, recordId1);
            return pref?.GetValue(prefDefMgr.GetPrefDef(prefName.ToString())?.PrefStorageType ?? PrefStorageType.String);
        }

        public void UpdatePref(PrefName prefName, PrefLevel level, object value, int recordId1, int? recordId2)
        {
            string name = prefName.ToString();
            PreferenceBLL pref = AtLevel(name, level, recordId1);
            if (value == null)
            {
                pref?.Delete();
                return;
            }
            if (pref == null)
            {
                pref = new EntityFactory(user.ConnectionString).Create<PreferenceBLL>();
                pref.Name = name;
                pref.PrefLevel = level;
                pref.LevelId = recordId1;
            }
            switch (prefDefMgr.GetPrefDef(name)?.PrefStorageType ?? PrefStorageType.String)
            {
                case PrefStorageType.Int: pref.IntValue = Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case PrefStorageType.Bool: pref.IntValue = Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? 1 : 0; break;
                case PrefStorageType.Date: pref.DateValue = Convert.ToDateTime(value, CultureInfo.InvariantCulture); break;
                case PrefStorageType.Clob: pref.ClobValue = Convert.ToString(value, CultureInfo.InvariantCulture); break;
                default: pref.StringValue = Convert.ToString(value, CultureInfo.InvariantCulture); break;
            }
            pref.Save();
        }

        public string CheckLevel(PrefName prefName, PrefLevel level)
        {
            PrefDef def = prefDefMgr.GetPrefDef(prefName.ToString());
            if (def == null)
                return prefName + " is not a defined preference.";
            return level >= def.MinLevel && level <= def.MaxLevel && (level == PrefLevel.User || level == PrefLevel.Institution)
                ? null
                : prefName + " cannot be set at the " + level + " level.";
        }

        public bool CanViewObject(Type entityType) => Can(entityType, "View");

        public bool CanAdd(Type entityType) => Can(entityType, "Add");

        public bool CanEdit(Type entityType) => Can(entityType, "Edit");

        public bool CanDelete(Type entityType) => Can(entityType, "Delete");

        public bool CanAudit(Type entityType) => Can(entityType, "Audit");

        private bool Can(Type entityType, string action) =>
            FetchPrefValue(ORMapping.ORHelper.GetEntityName(entityType) + action) as bool? == true;

        private PreferenceBLL AtLevel(string name, PrefLevel level, int levelId) =>
            finder.Search<PreferenceBLL>("", new Predicate("NAME", Operator.Equal, name),
                new Predicate("PREF_LEVEL", Operator.Equal, (int)level), new Predicate("LEVEL_ID", Operator.Equal, levelId)).FirstOrDefault();
    }
}
