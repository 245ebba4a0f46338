using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Encounter;

public static class AppliedClinicalCodeHelper
{
    ///<summary>
    ///Compares two ClinicalCodes of the same type based upon the CodeId immutable properties. Values and descriptions
    ///do not factor into the equality.
    ///</summary>
    ///<returns>
    ///True if the CodeId of the two ClinicalCodes is not null and it, and the type are equal.
    ///</returns>
    public static bool CodesAreEqual(this IAppliedClinicalCode code1, IAppliedClinicalCode code2)
    {
        // A null on either side counts as not equal, even when both are null.
        if (code1 == null || code2 == null)
        {
            return false;
        }

        if (code1 == code2)
        {
            return true;
        }

        // Codes of different concrete types never match, even when their Ids are the same.
        if (code1.GetType() != code2.GetType())
        {
            return false;
        }

        // Unsaved codes with no Id never equal another instance.
        if (code1.Id == null || code2.Id == null)
        {
            return false;
        }

        return code1.Id == code2.Id;
    }
}
