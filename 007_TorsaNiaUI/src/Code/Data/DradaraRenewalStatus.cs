/*
 * Lists renewal statuses with display text. Values are explicit and no member has the value 2, so
 * casting 2 yields an unnamed value.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DradaraRenewalStatus
{
	[Description ("Not Process")] NotProcessed = 0,
	[Description ("Approved")] Approved = 1,
	[Description ("Denied")] Denied = 3,
	[Description ("Denied with new Rx To Follow")] DeniedNewRxtoFollow = 4,
	[Description ("Replaced")] Replaced = 5
}
