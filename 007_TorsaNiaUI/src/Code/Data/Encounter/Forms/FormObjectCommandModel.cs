/*
 * Command payload for EncounterFormRepo.ProcessCommand, defined entirely by its base.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Forms;

public class FormObjectCommandModel : FormObjectCommandModelBase { }
