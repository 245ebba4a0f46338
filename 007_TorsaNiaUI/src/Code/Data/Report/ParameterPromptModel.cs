/*
 * Editor state for one report parameter prompt. PrepareForEditing parses InitialEditorValue into
 * the typed editor property that matches DataType. The UI edits that property, and ResolvedValue
 * reads it back so it can be sent with the report request. The editor properties are excluded from
 * JSON, so only the base data is serialized.
 */
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Report;


public class ParameterPromptModel : ParameterPromptModelBase
{
	public ParameterPromptModel() : base()
    {
    }

    [JsonIgnore]
    public string? EditorTextValue { get; set; }
	[JsonIgnore]
    public int? EditorIntValue { get; set; }
	[JsonIgnore]
    public bool? EditorBoolValue { get; set; }
    [JsonIgnore]
    public DateTime? EditorDateValue { get; set; }
    [JsonIgnore]
    public decimal? EditorDecValue { get; set; }

    /// <summary>
    /// Call before editing. A value that fails to parse leaves the typed property as it was, and an
    /// unknown DataType throws.
    /// </summary>
    public void PrepareForEditing()
    {
        switch (DataType)
        {
            case DataType.VarChar2:
            case DataType.CLOB:
                EditorTextValue = InitialEditorValue?.ToString();
                break;

            case DataType.Int:
            case DataType.Enum:
                // Parsing through double accepts text like "3.0". Convert.ToInt32 rounds to the
                // nearest even number on a tie, so 2.5 gives 2, and a value outside int range
                // throws OverflowException.
                if (!double.TryParse(InitialEditorValue?.ToString(), out double intVal)) break;
                EditorIntValue = Convert.ToInt32(intVal);
                break;

            case DataType.Boolean:
                if (!bool.TryParse(InitialEditorValue?.ToString(), out bool bVal)) break;
                EditorBoolValue = bVal;
                break;

            case DataType.DateTime:
                if (!DateTime.TryParse(InitialEditorValue?.ToString(), out DateTime dateVal)) break;
                // Parsing uses the current culture, and the result is converted to UTC.
                EditorDateValue = dateVal.ToUniversalTime();
                break;

            case DataType.Decimal:
            case DataType.Money:
                if (!decimal.TryParse(InitialEditorValue?.ToString(), out decimal decVal)) break;
                EditorDecValue = decVal;
                break;

            // Binary and XML parameters have no editor value.
            case DataType.Binary:
            case DataType.XML:
                break;

            default:
                throw new ArgumentOutOfRangeException($"Unexpected DataType: {DataType}.");
        }
    }


    /// <summary>
    /// Returns the typed editor property for DataType, null for Binary or XML, and throws for any
    /// other type.
    /// </summary>
    [JsonIgnore]
    public object? ResolvedValue
    {
		get
		{
            return DataType switch
            {
                DataType.VarChar2 or DataType.CLOB => EditorTextValue,
                DataType.Int or DataType.Enum => EditorIntValue,
                DataType.Boolean => EditorBoolValue,
                DataType.DateTime => EditorDateValue,
                DataType.Decimal or DataType.Money => EditorDecValue,
                DataType.Binary or DataType.XML => null,
                _ => throw new ArgumentOutOfRangeException($"Unexpected DataType: {DataType}."),
            };
        }
	}
}
