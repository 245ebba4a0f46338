namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// A patient's participation in a sport.
    /// </summary>
    public sealed class PatientSportModel : PatientSportModelBase
    {
        /// <summary>
        /// Empty constructor necessary for deserialization by the MVC
        /// </summary>
        public PatientSportModel()
        {
        }

        /// <summary>
        /// Constructor that sets the properties for a new instance of the PatientSport class.
        /// </summary>
        /// <param name="patId">the patient ID to associate to the new sport</param>
        public PatientSportModel(int patId)
        {
            // New sports start active and not opted out of Dranelix. These defaults apply only
            // through this constructor, not through deserialization.
            this.PatientId = patId;
            this.DranelixOptOut = false;
            this.Active = true;
        }
    }
}
