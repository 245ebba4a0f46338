/*
 * Patient id plus the vaccine entries that GetVaccines returns for quick add.
 */
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public interface IVaccineQuickArg
    {
        int? PatientId { get; set; }

        List<IVaccineQuickAddImmArg> GetVaccines();
    }
}
