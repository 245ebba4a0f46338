/*
 * Maps problem list folder types to icon classes and entity names, and loads the preferences that
 * decide where adding is allowed. Several folder types share one entity. The four problem folders
 * use the patient problem entity, and the three medication folders use either the ordered or the
 * outside medication entity. GetEntityPrefsForAllFolderTypes fetches entity preferences in one
 * call, and CheckHasAdd reads that result for a single folder type. GetAddPrefsForAllFolderTypes
 * reads named add preferences into a per-folder flag map instead.
 */
namespace TorsaNia.UI.Code.Data.Problem;

using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;

public class ProblemListHelperSvc
{ 
  /// <summary>
  /// Cached preference source used by both preference-loading methods.
  /// </summary>
  private readonly ICachedPrefRepo prefRepo;

  public ProblemListHelperSvc(ICachedPrefRepo prefRepo)
  {
    this.prefRepo = prefRepo;
  }

  /// <summary>
  /// medType matters only for the three medication folders. Ordered gives "hi hi-med", and any
  /// other value, including null, gives "hi hi-med-bottle". Folder types not listed, such as none
  /// of the mapped ones, yield an empty string.
  /// </summary>
  public string GetIconClass(ProblemListFolderType type, MedicationEntityType? medType)
  {
    return type switch
    {
      ProblemListFolderType.Problems => "oi oi-flag",
      ProblemListFolderType.ActiveProblems => "oi oi-flag",
      ProblemListFolderType.ChronicProblems => "oi oi-flag",
      ProblemListFolderType.InactiveProblems => "oi oi-flag",
      ProblemListFolderType.Allergies => "hi hi-allergies",
      ProblemListFolderType.Meds => medType is MedicationEntityType.Ordered ? "hi hi-med" : "hi hi-med-bottle",
      ProblemListFolderType.CurrentMeds => medType is MedicationEntityType.Ordered ? "hi hi-med" : "hi hi-med-bottle",
      ProblemListFolderType.InactiveMeds => medType is MedicationEntityType.Ordered ? "hi hi-med" : "hi hi-med-bottle",
      ProblemListFolderType.Hospitalizations => "hi hi-hospital-symbol",
      ProblemListFolderType.Traumas => "hi hi-trauma ",
      ProblemListFolderType.SocialHistory => "hi hi-people",
      ProblemListFolderType.FamilyHistory => "hi hi-crowd",
      ProblemListFolderType.Surgeries => "hi hi-surgery",
      ProblemListFolderType.OBGYNHistory => "hi hi-gynecology",
      ProblemListFolderType.PMP => "hi hi-proc",
      _ => ""
    };
  }
  /// <summary>
  /// Follows the same shape as GetIconClass but returns entity names. Unlike it, a type not listed,
  /// such as PMP, throws ArgumentOutOfRangeException instead of returning a default.
  /// </summary>
  public string GetEntityName(ProblemListFolderType type, MedicationEntityType? medType)
  {
    return type switch
    {
      ProblemListFolderType.Problems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.ActiveProblems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.ChronicProblems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.InactiveProblems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.Allergies => PatientAllergyModelBase.EntityName,
      ProblemListFolderType.Meds => medType is MedicationEntityType.Ordered ? MedicationModelBase.EntityName : PatientOutsideMedicationModelBase.EntityName,
      ProblemListFolderType.CurrentMeds => medType is MedicationEntityType.Ordered ? MedicationModelBase.EntityName : PatientOutsideMedicationModelBase.EntityName,
      ProblemListFolderType.InactiveMeds => medType is MedicationEntityType.Ordered ? MedicationModelBase.EntityName : PatientOutsideMedicationModelBase.EntityName,
      ProblemListFolderType.Hospitalizations => PatientHospitalizationModelBase.EntityName,
      ProblemListFolderType.Traumas => PatientTraumaModelBase.EntityName,
      ProblemListFolderType.SocialHistory => PatientSocialHistoryModelBase.EntityName,
      ProblemListFolderType.FamilyHistory => PatientFamilyHistoryModelBase.EntityName,
      ProblemListFolderType.Surgeries => PatientSurgeryModelBase.EntityName,
      ProblemListFolderType.OBGYNHistory => PatientObgynHistoryModelBase.EntityName,
      _ => throw new ArgumentOutOfRangeException()
    };
  }

  /// <summary>
  /// The list omits the allergy and ordered medication entities. It still covers every entity name
  /// that CheckHasAdd can look up, because CheckHasAdd maps every medication folder to the outside
  /// medication entity and maps allergies to nothing.
  /// </summary>
  public async Task<EntitiesPrefsDictionary?> GetEntityPrefsForAllFolderTypes()
  {
    List<string> entityNames = new()
    {
      PatientProblemModelBase.EntityName,
      PatientOutsideMedicationModelBase.EntityName,
      PatientHospitalizationModelBase.EntityName,
      PatientTraumaModelBase.EntityName,
      PatientSocialHistoryModelBase.EntityName,
      PatientFamilyHistoryModelBase.EntityName,
      PatientSurgeryModelBase.EntityName,
      PatientObgynHistoryModelBase.EntityName,
    };

    // Only the Result of the repository call is returned, so the caller gets no success flag.
    // CheckHasAdd treats a null result as "cannot add".
    return (await prefRepo.ManyForEntity(entityNames.ToArray())).Result;
  }

  public async Task<Dictionary<ProblemListFolderType, bool>> GetAddPrefsForAllFolderTypes()
  {
    // One add preference per entity group, nine in all, including allergies, which have no entry
    // in the entity preference list above.
    PrefName[] prefNames =
    {
      PrefName.PatientProblemAdd,
      PrefName.PatientOutsideMedicationAdd,
      PrefName.PatientHospitalizationAdd,
      PrefName.PatientTraumaAdd,
      PrefName.PatientSocialHistoryAdd,
      PrefName.PatientFamilyHistoryAdd,
      PrefName.PatientAllergyAdd,
      PrefName.PatientSurgeryAdd,
      PrefName.PatientOBGYNHistoryAdd,
    };

    PrefDictionary prefs = (await prefRepo.GetMany(prefNames)).Result;
    Dictionary<ProblemListFolderType, bool> dict = new();

    // Walks the enum's data entries and casts each Id back to the folder type. A value that has no
    // case below gets no key in the result.
    EnumHelper.GetData<ProblemListFolderType>().ForEach(x =>
    {
      var val = (ProblemListFolderType)x.Id;

      switch (val)
      {
        case ProblemListFolderType.Problems:
        case ProblemListFolderType.ActiveProblems:
        case ProblemListFolderType.ChronicProblems:
        case ProblemListFolderType.InactiveProblems:
          // The four problem folders share one preference, so they always agree.
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientProblemAdd));
          break;
        case ProblemListFolderType.Allergies:
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientAllergyAdd));
          break;
        case ProblemListFolderType.Meds:
        case ProblemListFolderType.CurrentMeds:
        case ProblemListFolderType.InactiveMeds:
          // Current, inactive and all medication folders all read the outside medication add
          // preference.
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientOutsideMedicationAdd));
          break;
        case ProblemListFolderType.Hospitalizations:
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientHospitalizationAdd));
          break;
        case ProblemListFolderType.Traumas:
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientTraumaAdd));
          break;
        case ProblemListFolderType.SocialHistory:
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientSocialHistoryAdd));
          break;
        case ProblemListFolderType.FamilyHistory:
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientFamilyHistoryAdd));
          break;
        case ProblemListFolderType.Surgeries:
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientSurgeryAdd));
          break;
        case ProblemListFolderType.OBGYNHistory:
          dict.Add(val, prefs.GetBoolPref(PrefName.PatientOBGYNHistoryAdd));
          break;
        // PMP is always reported as not addable, without reading any preference.
        case ProblemListFolderType.PMP:
          dict.Add(val, false);
          break;
      }
    });

    return dict;
  }

  /// <summary>
  /// For example, Allergies or PMP map to null and return false, and a null dictionary also returns
  /// false.
  /// </summary>
  public bool CheckHasAdd(EntitiesPrefsDictionary? dict, ProblemListFolderType type)
  {
    string? entityName = type switch
    {
      ProblemListFolderType.Problems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.ActiveProblems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.ChronicProblems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.InactiveProblems => PatientProblemModelBase.EntityName,
      ProblemListFolderType.Meds => PatientOutsideMedicationModelBase.EntityName,
      ProblemListFolderType.CurrentMeds => PatientOutsideMedicationModelBase.EntityName,
      ProblemListFolderType.InactiveMeds => PatientOutsideMedicationModelBase.EntityName,
      ProblemListFolderType.Hospitalizations => PatientHospitalizationModelBase.EntityName,
      ProblemListFolderType.Traumas => PatientTraumaModelBase.EntityName,
      ProblemListFolderType.SocialHistory => PatientSocialHistoryModelBase.EntityName,
      ProblemListFolderType.FamilyHistory => PatientFamilyHistoryModelBase.EntityName,
      ProblemListFolderType.Surgeries =>PatientSurgeryModelBase.EntityName,
      ProblemListFolderType.OBGYNHistory => PatientObgynHistoryModelBase.EntityName,
      _ => null
    };

    if (dict is null || entityName is null) { return false; }

    // The entity name is matched against the dictionary keys without regard to case.
    return dict.GetForKeyIgnoreCase(entityName).CanAdd;
  }
}
