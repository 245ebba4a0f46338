namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    /// <summary>
    /// Editable model for an institution-defined alert tag.
    /// </summary>
    [TypeScriptCodeGen]
    public class PatientAlertTagModel : PatientAlertTagModelBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="PatientAlertTagModel"/> class. 
        /// </summary>
        public PatientAlertTagModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientAlertTagModel"/> class. 
        /// This constructor will initialize the model with the entity values 
        /// </summary>
        /// <param name="entity">Source entity</param>
        public PatientAlertTagModel(PatientAlertTagBLL entity)
            : base(entity)
        {
        }

        protected override void InternalMapToEntity(PatientAlertTagBLL entity)
        {
            // Copies the model values onto the tag entity through Mapper.
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        protected override bool InternalValidateAgainstEntity(PatientAlertTagBLL entity)
        {
            // Only the tag id is checked, so two null ids count as a match.
            return PatientAlertTagId == entity.PatientAlertTagId;
        }
    }
}
