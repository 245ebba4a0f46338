/*
 * Builds an info-button lookup URL for a diagnostic code from three parts: a base address held in
 * preferences, the code's system identifier and the code itself. The preference is fetched once
 * and kept in a field. A fetch that yields nothing is not kept, so the next call tries again.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Code.Encounter;

public class DiagCodeInfoUrlSvc
{
    private readonly ICachedPrefRepo prefRepo;
    private readonly IMessageSvc msgSvc;
    private PrefDictionary? baseUrlPref;

    public DiagCodeInfoUrlSvc(ICachedPrefRepo prefRepo, IMessageSvc msgSvc)
    {
        this.prefRepo = prefRepo;
        this.msgSvc = msgSvc;
    }

    public async Task<string> GetURL(DiagnosticCodeModel code)
    {
        // An unsupported type yields null here after an error message is shown, and the call then
        // ends with an empty string.
        var cs = DetermineCodeType(code.DiagnosticCodeType.Value);
        if (string.IsNullOrEmpty(cs))
            return "";

        if (baseUrlPref == null)
        {
            var urlprefResults = await prefRepo.Get(PrefName.InfoButtonUrl);
            baseUrlPref = urlprefResults?.Result;
            if (baseUrlPref == null)
                return "";
        }

        // The query carries the code-system identifier, the code itself and a fixed language code
        // of en.
        return
            $"{baseUrlPref.GetStringPref(PrefName.InfoButtonUrl)}?mainSearchCriteria.v.cs={cs}&mainSearchCriteria.v.c={code.Code}&informationRecipient.languageCode.c=en";
    }

    public string DetermineCodeType(DiagnosticCodeType type)
    {
        // DSM-IV, ICD-9 and DSM-5 nine-type codes share one identifier, while ICD-10 and DSM-5
        // ten-type codes share the other.
        switch (type)
        {
            case DiagnosticCodeType.DSMIV:
            case DiagnosticCodeType.ICDNine:
            case DiagnosticCodeType.DSMFiveNine:
                return "2.16.840.1.113883.6.103";
            case DiagnosticCodeType.ICDTen:
            case DiagnosticCodeType.DSMFiveTen:
                return "2.16.840.1.113883.6.90";
            default:
                msgSvc.ShowError(
                    "Info button requires a problem that is associated with an ICD-9 or ICD-10 code.",
                    "Error");
                return null;
        }
    }
}
