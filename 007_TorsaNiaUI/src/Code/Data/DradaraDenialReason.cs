/*
 * Lists denial reason codes AA to AP, each with display text in its Description attribute,
 * numbered 0 to 14 in declaration order. The same code can carry a different number in
 * DradaraDenialReasonVTwo: AM is 11 here but 7 there. Converting between the two sets by integer
 * cast therefore pairs the wrong reasons, so match them by member name.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DradaraDenialReason
{
	[Description ("Patient unknown to the provider")] AA = 0,
	[Description ("Patient never under provider care")] AB = 1,
	[Description ("Patient no longer under provider care")] AC = 2,
	[Description ("Refill too soon")] AD = 3,
	[Description ("Medication never prescribed for patient")] AE = 4,
	[Description ("Patient should contact provider")] AF = 5,
	[Description ("Refill not appropriate")] AG = 6,
	[Description ("Patient has picked up prescription")] AH = 7,
	[Description ("Patient has picked up partial fill of prescription")] AJ = 8,
	[Description ("Patient has not picked up prescription, drug returned to stock")] AK = 9,
	[Description ("Change not appropriate")] AL = 10,
	[Description ("Patient needs appointment")] AM = 11,
	[Description ("Prescriber not associated with this practice or location")] AN = 12,
	[Description ("No attempt will be made to obtain Prior Authorization")] AO = 13,
	[Description ("Request already responded to by other means (e.g. phone or fax)")] AP = 14
}
