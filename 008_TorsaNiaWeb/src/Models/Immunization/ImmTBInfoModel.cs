/*
 * Builds a web model for one tuberculosis record from a business object whose concrete class is
 * picked by its ImmTbInfoType tag, and maps the model back onto such an object. The constructor
 * lets the base class take the shared fields. It then casts to the subclass named by the tag and
 * flattens that subclass's date and additional text into two common properties. Callers therefore
 * read one Date and one AdditionalText whatever the record kind.
 */
namespace TorsaNia.Web.Models.Immunization
{
    using System;
    using System.Collections.Generic;
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Immunization;
    using SelveMex.Common.Shared;
    using EvmeTra.WebAPI.Common;
    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    /// <summary>
    /// Immunization TB Info Model
    /// </summary>
    [TypeScriptCodeGen]
    public class ImmTBInfoModel : ImmTBInfoModelBase
    {
        public ImmTBInfoModel()
        {
        }

        /// <summary>
        /// The base constructor runs first, so the shared fields are set before the kind-specific
        /// ones below.
        /// </summary>
        public ImmTBInfoModel(ImmTBInfoBLL immBLL)
            : base(immBLL)
        {
            // The tag decides the cast: a tag that disagrees with the object's actual class makes
            // the cast throw InvalidCastException, and a tag with no case here leaves Date and
            // AdditionalText null.
            switch (immBLL.ImmTbInfoType)
            {
                case SelveMex.Common.BLL.ImmTbInfoType.ChestXRay:
                {
                    var xRay = (ChestXRayBLL)immBLL;
                    this.Date = xRay.TestDate;
                    this.AdditionalText = xRay.AdditionalText;
                    break;

                }

                // For INH therapy the date taken is the completion date, not a test date;
                // Treatment below does the same.
                case SelveMex.Common.BLL.ImmTbInfoType.InhTherapy:
                {
                    var therapy = (InhalationTherapyBLL)immBLL;
                    this.Date = therapy.InhCompletionDate;
                    this.AdditionalText = therapy.AdditionalText;
                    break;
                }

                case SelveMex.Common.BLL.ImmTbInfoType.PPD:
                {
                    var ppd = (PpdBLL)immBLL;
                    this.Date = ppd.TestDate;
                    this.AdditionalText = ppd.AdditionalText;
                    break;
                }

                case SelveMex.Common.BLL.ImmTbInfoType.QFTG:
                {
                    var qftg = (QftgBLL)immBLL;
                    this.Date = qftg.TestDate;
                    this.AdditionalText = qftg.AdditionalText;
                    break;
                }

                case SelveMex.Common.BLL.ImmTbInfoType.TSpot:
                {
                    var spot = (TSpotBLL)immBLL;
                    this.Date = spot.TestDate;
                    this.AdditionalText = spot.AdditionalText;
                    break;
                }

                case SelveMex.Common.BLL.ImmTbInfoType.Treatment:
                {
                    var treatment = (TreatmentBLL)immBLL;
                    this.Date = treatment.InhCompletionDate;
                    this.AdditionalText = treatment.AdditionalText;
                    break;
                }

                case SelveMex.Common.BLL.ImmTbInfoType.MtbRif:
                {
                        var mtbRif = (MtbRifBLL)immBLL;
                        this.Date = mtbRif.TestDate;
                        this.AdditionalText = mtbRif.AdditionalText;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the specific immunization TB Risk Factor additional text
        /// </summary>
        [PropertyDescription(Label = "Additional Text")]
        public string AdditionalText { get; set; }

        /// <summary>
        /// Gets or sets the specific immunization TB Risk Factor date
        /// </summary>
        [PropertyDescription(Label = "Date")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Copies this model's values onto the entity through the shared mapper, passing an empty
        /// list of property names to exclude.
        /// </summary>
        protected override void InternalMapToEntity(ImmTBInfoBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }
    }
}
