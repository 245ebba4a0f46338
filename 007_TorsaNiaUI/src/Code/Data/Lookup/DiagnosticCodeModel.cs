/*
 * Diagnostic code model that adds a readable text for its type.
 */
using System;
using System.ComponentModel;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// Represents a Diagnostic code
    /// </summary>
    public class DiagnosticCodeModel : DiagnosticCodeModelBase
    {
        /// <summary>
        /// Shown under the label Type, built from the enum's description.
        /// </summary>
        [DisplayName("Type")]
        public string DiagnosticCodeTypeText => DiagnosticCodeType.GetEnumDescription();
    }
}
