/*
 * Names two renewal steps, EncounterCreated and MedCreated, numbered 0 and 1.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DradaraRenewalStep
{
	[Description ("Encounter Created")] EncounterCreated = 0,
	[Description ("Medication Created")] MedCreated = 1
}
