// Stand-in for the framework's choice of additional demographic fields shown with a patient's immunizations (kept serialized in a preference).
using System;
using System.Collections.Generic;

namespace SelveMex.Common.BLL.Immunization
{
    [Serializable]
    public class AdditionalDemoFields
    {
        /// <summary>The names of the fields shown.</summary>
        public List<string> Fields { get; set; } = new List<string>();
    }
}
