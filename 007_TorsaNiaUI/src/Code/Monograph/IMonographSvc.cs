/*
 * Declares one asynchronous call that shows a medication monograph, with an optional patient id.
 */
using TorsaNia.UI.Code.Data.Medication.Monograph;

namespace TorsaNia.UI.Code.Monograph;

public interface IMonographSvc {

    public Task Show(MonographRequestModel monographRequest, int? patientId);

}
