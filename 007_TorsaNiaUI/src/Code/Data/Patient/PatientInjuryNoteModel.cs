/*
 * Injury note model. The second constructor links the note to an injury and, only when the user's
 * IsProvider is true, records that user's DravivelUserId as AthleticTrainerId.
 */
using TorsaNia.UI.Code.Data.User;

namespace TorsaNia.UI.Code.Data.Patient
{
    public sealed class PatientInjuryNoteModel : PatientInjuryNoteModelBase
    {
        public PatientInjuryNoteModel()
        {
        }
        public PatientInjuryNoteModel(int patInjId,  DravivelUserModel currUser)
        {
            PatientInjuryId = patInjId;

            // currUser is read without a null check, so passing null throws.
            if(currUser.IsProvider == true)
            {
                AthleticTrainerId = currUser.DravivelUserId;
            }
        }
    }
}
