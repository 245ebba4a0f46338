/*
 * Turns a JSON interop message into its typed command. A first pass reads only Id into the base
 * type, then the whole text is deserialized again as the subclass that Id names.
 */
using Newtonsoft.Json;

namespace PAP5Interop
{
    public class InteropCmdFactory
    {
        public static InteropCommandBase Parse(string json)
        {
            // Json.NET matches property names case-insensitively by default, so a lower-case "id"
            // key also fills Id here.
            var cmd = JsonConvert.DeserializeObject<InteropCommandBase>(json);

            // Id values are compared exactly and case-sensitively. Any Id outside these eleven,
            // including a missing one, throws ArgumentOutOfRangeException.
            switch (cmd.Id)
            {
                case "GotoEncounter": { return JsonConvert.DeserializeObject<InteropGotoEncounter>(json); }
                case "GotoPatient": { return JsonConvert.DeserializeObject<InteropGotoPatient>(json); }
                case "Refresh": { return JsonConvert.DeserializeObject<InteropRefresh>(json); }
                case "EditLab": { return JsonConvert.DeserializeObject<InteropEditLab>(json); }
                case "RouteLab": { return JsonConvert.DeserializeObject<InteropRouteLab>(json); }
                case "PrintLabReq": { return JsonConvert.DeserializeObject<InteropPrintLabReq>(json); }
                case "EditMed": { return JsonConvert.DeserializeObject<InteropEditMed>(json); }
                case "FillMed": { return JsonConvert.DeserializeObject<InteropFillMed>(json); }
                case "EditProc": { return JsonConvert.DeserializeObject<InteropEditProc>(json); }
                case "FillProc": { return JsonConvert.DeserializeObject<InteropFillProc>(json); }
                case "EditImm": { return JsonConvert.DeserializeObject<InteropEditImm>(json); }

                default: throw new ArgumentOutOfRangeException($"Unexpected Message Id: {cmd.Id}.");
            }
        }
    }
}
