/*
 * Client allergy record that also serves the shared problem-editor interface, reporting
 * PatientAllergyId as Id and always filing under the Allergies folder. Three Init methods prepare
 * a new active Allergy-reaction record for a patient: a fixed No Known Allergies entry, a custom
 * entry with no description, or one copied from a finder row.
 */
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Util;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Allergy;

public class PatientAllergyModel : PatientAllergyModelBase, IProblemEditorModelBase
{
    [Description("Allergy Type")]
    public string AllergyTypeText
    {
        get
        {
            // A null AllergyType yields an empty string instead of calling the description helper.
            if (AllergyType.HasValue)
            {
                return AllergyType.GetEnumDescription();
            }

            return "";
        }
    }

    public int? Id
    {
        get => PatientAllergyId;
    }

    public ProblemListFolderType FolderType
    {
        get { return ProblemListFolderType.Allergies; }
    }

    public void InitNoKnown(int patientId)
    {
        // Qualified as Data.AllergyType because the AllergyType property hides the enum name here.
        AllergyType = Data.AllergyType.NoKnownAllergies;
        PatientId = patientId;
        Description = "No Known Allergies";
        Active = true;
        ReactionType = Data.ReactionType.Allergy;
    }

    public void InitCustom(int patientId)
    {
        AllergyType = Data.AllergyType.Custom;
        PatientId = patientId;
        Active = true;
        ReactionType = Data.ReactionType.Allergy;
    }

    public void Init(int patientId, AllergyFinderViewModel view)
    {
        PatientId = patientId;
        Description = view.Description;
        AllergyType = view.AllergyType;
        Active = true;
        ReactionType = Data.ReactionType.Allergy;

        // The finder Id lands in one of Agid, Mnid or Hicseqno by type; e.g. DrugName with Id 12
        // sets Mnid to 12, and other types set none.
        switch (AllergyType)
        {
            case Data.AllergyType.AllergenGroup:
                Agid = view.Id;
                break;
            case Data.AllergyType.DrugName:
                Mnid = view.Id;
                break;
            case Data.AllergyType.Ingredient:
                Hicseqno = view.Id;
                break;
            default:
                break;
        }
    }
}
