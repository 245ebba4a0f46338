// Stand-in for the framework's search arguments of the finders (the private note finder).
using System.Collections.Generic;

namespace SelveMex.Common.BLL.Patient.PrivateNote
{
    /// <summary>The search of the private note finder; a criterion left null is not applied.</summary>
    public class PrivateNoteViewSearchArgs
    {
        public int? PatientId { get; set; }
        public int? UserId { get; set; }
        public List<int> DravivelUserIdList { get; set; }
        public List<int> DivisionIdList { get; set; }
    }
}
