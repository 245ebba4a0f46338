/*
 * Copies a TransformLabView into a model with a label on each property. The constructor that takes
 * a view sets all fourteen properties from it one by one, keeping each value and type as it is.
 * The empty constructor leaves every property at its default so the model can be built through its
 * setters. Most values are nullable, so missing view data stays null rather than turning into a
 * zero or false.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces.Transform.Lab;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lab;

[TypeScriptCodeGen]
public class TransformLabViewModel : ModelBase
{
	public TransformLabViewModel() { }

	/// <summary>
	/// The view is read with no null check, so passing null throws. Each assignment is a straight
	/// copy with no renaming or conversion.
	/// </summary>
	public TransformLabViewModel(TransformLabView transformLabView)
	{
		SendDate = transformLabView.SendDate;
		PatientName = transformLabView.PatientName;
		EncounterDate = transformLabView.EncounterDate;
		DivisionName = transformLabView.DivisionName;
		ProviderId = transformLabView.ProviderId;
		EncounterId = transformLabView.EncounterId;
		InterfaceTaskId = transformLabView.InterfaceTaskId;
		PatientId = transformLabView.PatientId;
		ReqPrintedBy = transformLabView.ReqPrintedBy;
		ReqPrintedDate = transformLabView.ReqPrintedDate;
		PrimaryProvDisplayName = transformLabView.PrimaryProvDisplayName;
		ProvOfRecordDisplayName = transformLabView.ProvOfRecordDisplayName;
		RequisitionType = transformLabView.RequisitionType;
		AutoPrintLabel = transformLabView.AutoPrintLabel;
	}

	[PropertyDescription(Label = "Send Date")]
	public DateTime? SendDate { get; set; }

	[PropertyDescription(Label = "Patient Name")]
	public string PatientName { get; set; }

	[PropertyDescription(Label = "Encounter Date")]
	public DateTime? EncounterDate { get; set; }

	[PropertyDescription(Label = "Division Name")]
	public string DivisionName { get; set; }

	[PropertyDescription(Label = "Provider Id")]
	public int? ProviderId { get; set; }

	[PropertyDescription(Label = "Encounter Id")]
	public int? EncounterId { get; set; }

	[PropertyDescription(Label = "Interface Task Id")]
	public int? InterfaceTaskId { get; set; }

	[PropertyDescription(Label = "Patient Id")]
	public int? PatientId { get; set; }

	[PropertyDescription(Label = "Req Printed By")]
	public string ReqPrintedBy { get; set; }

	[PropertyDescription(Label = "Req Printed Date")]
	public DateTime? ReqPrintedDate { get; set; }

	[PropertyDescription(Label = "Primary Provider Display Name")]
	public string PrimaryProvDisplayName { get; set; }

	[PropertyDescription(Label = "Provider of Record Display Name")]
	public string ProvOfRecordDisplayName { get; set; }

	/// <summary>
	/// The property has the same name as its enum type. Being nullable, it stays null when the view
	/// has no requisition type.
	/// </summary>
	[PropertyDescription(Label = "Requisition Type")]
	public RequisitionType? RequisitionType { get; set; }

	/// <summary>
	/// bool? rather than bool, so an unknown setting stays null instead of reading as false.
	/// </summary>
	[PropertyDescription(Label = "Auto Print Label")]
	public bool? AutoPrintLabel { get; set; }
}
