/*
 * Presents one allergy finder result with its description, type and id. It is built either empty
 * or from an AllergyFinderView through Data.Mapper.MapAll in the ToModel direction.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using Data = EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.Allergy
{
    [TypeScriptCodeGen]
    public class AllergyFinderViewModel : ModelBase
    {
        public AllergyFinderViewModel() { }

        public AllergyFinderViewModel(AllergyFinderView finderView)
        {
            Data.Mapper.MapAll(this, finderView, Data.MapDirection.ToModel);
        }
        
        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }
        
        [PropertyDescription(Label = "Allergy Type")]
        public AllergyType AllergyType { get; set; }

        /// <summary>
        /// The id is non-nullable, so one that is never mapped reads 0.
        /// </summary>
        [PropertyDescription(Label = "Id")]
        public int Id { get; set; }
    }
}
