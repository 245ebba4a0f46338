namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientSportModel: PatientSportModelBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="PatientSportModel"/> class. 
        /// </summary>
        public PatientSportModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientSportModel"/> class. 
        /// This constructor will initialize the model with the entity values 
        /// </summary>
        /// <param name="entity">Source entity</param>
        public PatientSportModel(PatientSportBLL entity)
            : base(entity)
        {
        }

        /// <summary>
        /// Copies every matched property onto the entity; which members match is decided by Mapper.
        /// </summary>
        protected override void InternalMapToEntity(PatientSportBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        /// <summary>
        /// Both the patient and the patient-sport ids must match; two null ids compare equal under
        /// lifted nullable equality.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(PatientSportBLL entity)
        {
            return (PatientId == entity.PatientId) && (PatientSportId == entity.PatientSportId);
        }
    }
}
