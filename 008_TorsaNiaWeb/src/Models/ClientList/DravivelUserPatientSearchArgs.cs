/*
 * Defines paged search arguments for DravivelUserPatient records, keyed and sorted by the
 * DRAVIVEL_USER_PATIENT_ID column. It also defines a model that copies itself onto a
 * DravivelUserPatientBLL and compares its PatientId with the entity's.
 */
using SelveMex.Common.BLL.ClientList;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.ClientList
{
    [TypeScriptCodeGen]
    public class DravivelUserPatientSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField => "DRAVIVEL_USER_PATIENT_ID";

        protected override SortFields DefaultSortOrder
        {
            get
            {
                // A new SortFields is built on each read, so a caller that changes the returned
                // object does not change later defaults.
                return new SortFields(new SortField("DRAVIVEL_USER_PATIENT_ID"));
            }
        }
    }

    [TypeScriptCodeGen]
    public class DravivelUserPatientModel : DravivelUserPatientModelBase
    {
        public DravivelUserPatientModel()
        { }

        public DravivelUserPatientModel(DravivelUserPatientBLL entity)
            : base(entity)
        { }

        protected override void InternalMapToEntity(DravivelUserPatientBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        protected override bool InternalValidateAgainstEntity(DravivelUserPatientBLL entity)
        {
            // Only PatientId is compared, so an entity whose other fields differ still passes.
            return entity.PatientId == PatientId;
        }
    }
}
