/*
 * Trauma entry that starts unrestricted and stamped with the local current time. It exposes its
 * key as Id and always files under the Traumas folder.
 */
using System;


namespace TorsaNia.UI.Code.Data.Problem
{
  public sealed class PatientTraumaModel : PatientTraumaModelBase, IProblemEditorModelBase
  {
    public PatientTraumaModel()
    {
      Restricted = false;
      CreateDate = DateTime.Now;
    }

    public int? Id { get { return PatientTraumaId; } }
    public ProblemListFolderType FolderType { get { return ProblemListFolderType.Traumas; } }
  }
}
