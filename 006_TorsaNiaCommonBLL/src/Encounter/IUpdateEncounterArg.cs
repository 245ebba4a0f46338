namespace TorsaNia.Common.BLL.Encounter
{
    /// <summary>
    /// The arguments of an encounter update: the note that is locked for it and the encounter fields.
    /// </summary>
    public interface IUpdateEncounterArg : IEncounterServiceArgs, IEncounterArgCommon
    {
    }
}
