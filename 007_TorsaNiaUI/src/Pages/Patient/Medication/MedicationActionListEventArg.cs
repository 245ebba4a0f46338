/*
 * Event payload pairing a medication list action with the medication view it applies to.
 */
using TorsaNia.UI.Code.Data.Medication;
using System;

namespace TorsaNia.UI.Pages.Patient.Medication;

public class MedicationActionListEventArg : EventArgs
{
	public MedicationListAction Action { get; set; }

	public MedicationViewModel MedicationView { get; set; }
}
