// Stand-in for the framework's search arguments of the finders (the patient form finder).

namespace SelveMex.Common.BLL.Patient.Forms
{
    /// <summary>The search of the patient form finder; a criterion left null is not applied.</summary>
    public class PatientFormSearchArgs
    {
        public int? PatientId { get; set; }
    }
}
