/*
 * Collects validation failures as per-property errors and general messages; both lists start out
 * empty.
 */
using System.Collections.Generic;

namespace TorsaNia.Shared.Models.Error
{
    public class ErrorsModel
    {
        public List<PropertyValidationModel> PropertyErrors { get; set; } = new List<PropertyValidationModel>();

        public List<string> OtherErrors { get; set; } = new List<string>();
    }
}
