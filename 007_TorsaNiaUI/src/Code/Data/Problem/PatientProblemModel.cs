/*
 * Problem-list entry whose folder follows its Status. Its description and code come from a
 * diagnostic code, a reason for appointment, or free entry. The second constructor fills in
 * patient, status and diagnosis together and locks the source for good. The JSON-ignored Can*
 * flags tell the editor which fields stay editable, based on SourceType, that lock and
 * UniqueNumber.
 */
using TorsaNia.UI.Code.Data.Lookup;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Problem
{
  public sealed class PatientProblemModel : PatientProblemModelBase, IProblemEditorModelBase
  {
    /// <summary>
    /// Only the diagnosis constructor sets this. Because it is readonly, CanChangeSource stays
    /// false for the whole life of that object.
    /// </summary>
    [JsonIgnore]
    private readonly bool createdFromSomething;

    public PatientProblemModel()
    {
      Restricted = false;
      CreateDate = DateTime.Now;
    }

    /// <summary>
    /// Status is set before SetSource, so FolderType is right straight away. A null diagnosis makes
    /// SetSource throw a NullReferenceException.
    /// </summary>
    public PatientProblemModel(int? patId, DiagnosticCodeModel from, ProblemStatus? status)
    {
      Restricted = false;
      CreateDate = DateTime.Now;
      createdFromSomething = true;

      PatientId = patId;
      Status = status;
      SetSource(from);
    }

    public int? Id { get { return PatientProblemId; } }
    /// <summary>
    /// A null Status, or any status other than the three listed, falls into the general Problems
    /// folder. For example, Chronic maps to ChronicProblems.
    /// </summary>
    public ProblemListFolderType FolderType
    {
      get 
      { 
        switch (Status)
        {
          case ProblemStatus.Active: return ProblemListFolderType.ActiveProblems;
          case ProblemStatus.Inactive: return ProblemListFolderType.InactiveProblems;
          case ProblemStatus.Chronic: return ProblemListFolderType.ChronicProblems;
          default: return ProblemListFolderType.Problems; 
        }
      }
    }

    /// <summary>
    /// Copies the description, code, code type, display text, DsmIv, Axis and id from the
    /// diagnostic code, and marks the source as Diagnosis.
    /// </summary>
    public void SetSource(DiagnosticCodeModel item)
    {
      SourceType = ProblemSource.Diagnosis;
      Description = item.Description;
      SourceCode = item.Code;
      DiagnosticCodeType = item.DiagnosticCodeType;
      DiagnosticCodeTypeDisplay = item.DiagnosticCodeTypeText;
      DsmIv = item.DsmIv;
      Axis = item.Axis;
      DiagnosticCodeId = item.DiagnosticCodeId;
    }

    /// <summary>
    /// Sets only SourceType and Description. Any code fields left from an earlier diagnosis source
    /// keep their values.
    /// </summary>
    public void SetSource(ReasonForAppointmentModel item)
    {
      SourceType = ProblemSource.Reason;
      Description = item.Description;
    }

    /// <summary>
    /// Resets the description, code, code type and its display text. SourceType, DiagnosticCodeId,
    /// DsmIv and Axis keep their values.
    /// </summary>
    public void ClearDescAndCode()
    {
      Description = "";
      SourceCode = null;
      DiagnosticCodeType = null;
      DiagnosticCodeTypeDisplay = "";
    }

    /// <summary>
    /// The source can be changed only on an instance made with the parameterless constructor that
    /// has no UniqueNumber yet.
    /// </summary>
    [JsonIgnore]
    public bool CanChangeSource { get { return !createdFromSomething && UniqueNumber == null; } }
    /// <summary>
    /// The description and code can be edited by hand only while the source is Custom.
    /// </summary>
    [JsonIgnore]
    public bool CanChangeDescription { get { return SourceType == ProblemSource.Custom; } }
    [JsonIgnore]
    public bool CanChangeCode { get { return SourceType == ProblemSource.Custom; } }
    /// <summary>
    /// True when OrigDescription holds any text.
    /// </summary>
    [JsonIgnore]
    public bool IsUpgraded { get { return !string.IsNullOrEmpty(OrigDescription); } }
  }
}
