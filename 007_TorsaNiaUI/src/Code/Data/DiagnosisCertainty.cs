/*
 * Three labelled certainty levels; Provisional is 0, so it is the default.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DiagnosisCertainty
{
    [Description("Provisional")] Provisional,
    [Description("Principal")] Principal,
    [Description("Rule Out")] RuleOut
}
