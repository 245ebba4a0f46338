/*
 * Carries the message, sub-code and entity name describing an edit conflict.
 */
namespace TorsaNia.UI.Code.Data;

public class EditConflictModel
{
    public string? Message { get; set; }

    public EditConflictSubCode SubCode { get; set; }

    public string EntityName { get; set; }
}
