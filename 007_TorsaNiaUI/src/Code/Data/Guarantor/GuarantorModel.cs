/*
 * A guarantor that starts out as the patient's parent and can be filled in from the patient's
 * record. SetInfoFromPatient copies the name, birth date and gender, then the address fields and
 * Phone1 from the first primary address, if there is one.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.Data.Guarantor;

public sealed class GuarantorModel : GuarantorModelBase
{
    public GuarantorModel()
    {
        Relationship = Data.Relationship.Parent;
    }

    public void SetInfoFromPatient(PatientModel patient, List<PatientAddressModel> addresses)
    {
        LastName = patient.LastName;
        FirstName = patient.FirstName;
        MiddleName = patient.MiddleName;
        NamePrefix  = patient.NamePrefix;
        NameSuffix = patient.NameSuffix;

        // A missing birth date keeps whatever DateOfBirth already held instead of clearing it.
        if (patient.DateOfBirth.HasValue)
            DateOfBirth = patient.DateOfBirth;

        Gender = patient.Gender;

        var address = addresses.Where(a => a.AddressType == AddressType.Primary).FirstOrDefault();

        // When there is no primary address, the address and phone fields keep their previous
        // values.
        if (address is null)
            return;

        StateId = address.StateId;
        City = address.City;
        AddressLine1 = address.AddressLine1;
        AddressLine2 = address.AddressLine2;
        AddressLine3 = address.AddressLine3;
        ZipCode = address.ZipCode;
        Phone = address.Phone1;
    }
}
