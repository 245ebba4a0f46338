/*
 * Types other lab result data; PDF, at 0, is the only member.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum LabResultOtherDataType
{
    [Description($"{GlobalResources.PDF}")]
    PDF
}
