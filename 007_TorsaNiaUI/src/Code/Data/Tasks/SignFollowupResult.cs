/*
 * Plain holder for sign-off input: a credential, a comment and a finalize-encounter flag.
 */
namespace TorsaNia.UI.Code.Data.Tasks;

public class SignFollowupResult
{
    public string? Credential { get; set; }
    public string? SignOffComment { get; set; }
    public bool FinalizeEncounter { get; set; }
}
