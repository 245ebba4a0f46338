/*
 * Extension methods on ProblemListFolderType that give the editor its text and groupings. They
 * provide a singular label for each folder, the add-button caption built on it, the problem and
 * medication groupings, and the status implied by a problem folder. GetDescriptionSingular throws
 * for any value it does not list, so GetAddButtonText also throws for unlisted values.
 * GetStatusFromFolderType undoes PatientProblemModel.FolderType for the Active, Chronic and
 * Inactive folders, while Problems maps to no status.
 */
using System;

namespace TorsaNia.UI.Code.Data.Problem
{
  public static class ProblemListFolderTypeExtensions
  {
    /// <summary>
    /// Every listed value has a fixed label. Any other value throws ArgumentOutOfRangeException,
    /// naming "type".
    /// </summary>
    public static string GetFolderTypeDescriptionSingular(this ProblemListFolderType type)
    {
      switch (type)
      {
        case ProblemListFolderType.Problems: return "Problem";
        case ProblemListFolderType.ActiveProblems: return "Active Problem";
        case ProblemListFolderType.ChronicProblems: return "Chronic Problem";
        case ProblemListFolderType.InactiveProblems: return "Inactive Problem";
        case ProblemListFolderType.Allergies: return "Allergy";
        case ProblemListFolderType.Meds: return "Medication";
        case ProblemListFolderType.CurrentMeds: return "Current Medication";
        case ProblemListFolderType.InactiveMeds: return "Inactive Medication";
        case ProblemListFolderType.Hospitalizations: return "Hospitalization";
        case ProblemListFolderType.Traumas: return "Trauma";
        case ProblemListFolderType.SocialHistory: return "Social History";
        case ProblemListFolderType.FamilyHistory: return "Family History";
        case ProblemListFolderType.Surgeries: return "Surgery";
        case ProblemListFolderType.OBGYNHistory: return "OB-GYN History";
        case ProblemListFolderType.PMP: return "PMP";
        default: throw new ArgumentOutOfRangeException("type", type, null);
      }
    }

    /// <summary>
    /// Medication folders are checked first, then Allergies. Every other folder falls through to
    /// "Add " plus its singular label. For example, Traumas gives "Add Trauma" and PMP gives "Add
    /// PMP".
    /// </summary>
    public static string GetAddButtonText(this ProblemListFolderType type)
    {
      if (IsMedicationType(type)) { return "Manage Patient Outside Medications"; }
      if (type == ProblemListFolderType.Allergies) { return "Manage Allergies/Intolerances"; }
      return "Add " + GetFolderTypeDescriptionSingular(type);
    }

    /// <summary>
    /// True for the general Problems folder and its three status folders only.
    /// </summary>
    public static bool IsProblemType(this ProblemListFolderType type)
    {
      switch (type)
      {
        case ProblemListFolderType.Problems:
        case ProblemListFolderType.ActiveProblems:
        case ProblemListFolderType.ChronicProblems:
        case ProblemListFolderType.InactiveProblems:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Covers Meds, CurrentMeds and InactiveMeds. Allergies is not a medication folder here.
    /// </summary>
    public static bool IsMedicationType(this ProblemListFolderType type)
    {
      switch (type)
      {
        case ProblemListFolderType.Meds:
        case ProblemListFolderType.InactiveMeds:
        case ProblemListFolderType.CurrentMeds:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// The general Problems folder and every non-problem folder return null. For example,
    /// ChronicProblems gives Chronic, and Surgeries gives null.
    /// </summary>
    public static ProblemStatus? GetStatusFromFolderType(this ProblemListFolderType type)
    {
      switch (type)
      {
        case ProblemListFolderType.ActiveProblems:
          return ProblemStatus.Active;
        case ProblemListFolderType.ChronicProblems:
          return ProblemStatus.Chronic;
        case ProblemListFolderType.InactiveProblems:
          return ProblemStatus.Inactive;
        default:
          return null;
      }
    }
  }
}
