/*
 * Carries a patient's picture as three settable values: the patient id, an image type and the
 * image itself held as a string.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class PatientPictureModel
    {
        [PropertyDescription(Label = @"Patient Id")]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = @"Image Type")]
        public string ImageType { get; set; }
        [PropertyDescription(Label = @"Image")]
        public string Image { get; set; }
        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public PatientPictureModel() { }
    }
}
