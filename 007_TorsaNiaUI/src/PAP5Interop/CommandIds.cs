/*
 * Command identifier strings, each equal to its constant's name. Being const, values are copied
 * into referencing assemblies at compile time, so changing one means rebuilding them.
 */
namespace PAP5Interop
{
	 public static class CommandIds
   {
    public const string GotoEncounter = "GotoEncounter";
    public const string GotoPatient = "GotoPatient";
    public const string Refresh = "Refresh";
    public const string EditLab = "EditLab";
    public const string RouteLab = "RouteLab";
    public const string PrintLabReq = "PrintLabReq";
    public const string EditMed = "EditMed";
    public const string FillMed = "FillMed";
    public const string EditProc = "EditProc";
    public const string FillProc = "FillProc";
    public const string EditImm = "EditImm";
   }
}
