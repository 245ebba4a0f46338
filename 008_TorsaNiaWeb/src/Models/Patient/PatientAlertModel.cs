namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    /// <summary>
    /// Editable alert model; identity for updates is the alert id only.
    /// </summary>
    [TypeScriptCodeGen]
    public class PatientAlertModel : PatientAlertModelBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="PatientAlertModel"/> class. 
        /// </summary>
        public PatientAlertModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientAlertModel"/> class. 
        /// This constructor will initialize the model with the entity values 
        /// </summary>
        /// <param name="entity">Source entity</param>
        public PatientAlertModel(PatientAlertBLL entity)
            : base(entity)
        {
        }

        /// <summary>
        /// Mapper copies the model values onto the business entity.
        /// </summary>
        protected override void InternalMapToEntity(PatientAlertBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        protected override bool InternalValidateAgainstEntity(PatientAlertBLL entity)
        {
            // The patient id is not compared here, unlike the patient sport model.
            return PatientAlertId == entity.PatientAlertId;
        }
    }
}
