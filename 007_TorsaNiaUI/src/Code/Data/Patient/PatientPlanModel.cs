/*
 * Adds a date check for whether a plan is active; a missing EffectiveDate or ExpirationDate leaves
 * that side open.
 */
using System;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientPlanModel : PatientPlanModelBase
    {
        public bool IsActive(DateTime onThisDate)
        {
            var startDate = EffectiveDate?.Date ?? DateTime.MinValue;
            // Adding a day before truncating, with the exclusive < below, makes the whole
            // expiration day count as active.
            var stopDate = (ExpirationDate?.AddDays(1) ?? DateTime.MaxValue).Date;

            return onThisDate.Date >= startDate && onThisDate.Date < stopDate;
        }
    }
}
