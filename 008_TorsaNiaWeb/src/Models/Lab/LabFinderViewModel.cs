/*
 * Turns one LabFinderView row into a flat model with a label on each property. The constructor
 * that takes a view sets all fifteen properties from it. The empty constructor leaves every
 * property at its default, so the model can also be filled through its setters.
 */
using System;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lab;

[TypeScriptCodeGen]
public class LabFinderViewModel : ModelBase
{
	public LabFinderViewModel() {}

	/// <summary>
	/// The view is read with no null check, so passing null throws. No value is converted, so null
	/// dates and strings from the view come through as null.
	/// </summary>
	public LabFinderViewModel(LabFinderView labFinderView)
	{
		// OrderDate is the one property whose source has another name: it takes the view's
		// TestDate.
		OrderDate = labFinderView.TestDate;
		Description = labFinderView.Description;
		Code = labFinderView.Code;
		OrderingProviderDisplayName = labFinderView.OrderingProviderDisplayName;
		Diagnosis = labFinderView.Diagnosis;
		CollectDate = labFinderView.CollectDate;
		CollectedBy = labFinderView.CollectedBy;
		PerformedDate = labFinderView.PerformedDate;
		ResultStatus = labFinderView.ResultStatus;
		HasNotes = labFinderView.HasNotes;
		HasImages = labFinderView.HasImages;
		EncounterDate = labFinderView.EncounterDate;
		SignOffStatus = labFinderView.SignOffStatus;
		LabId = labFinderView.LabId;
		ShouldUseAltTextColor = labFinderView.ShouldUseAltTextColor;
	}

	[PropertyDescription(Label = "Order Date")]
	public DateTime? OrderDate { get; set; }

	[PropertyDescription(Label = "Description")]
	public string Description { get; set; }

	[PropertyDescription(Label = "Code")]
	public string Code { get; set; }

	[PropertyDescription(Label = "Ordering Provider Display Name")]
	public string OrderingProviderDisplayName { get; set; }

	/// <summary>
	/// The property is named in the singular but its label is "Diagnoses"; the text is copied as it
	/// is.
	/// </summary>
	[PropertyDescription(Label = "Diagnoses")]
	public string Diagnosis { get; set; }

	[PropertyDescription(Label = "Collect Date")]
	public DateTime? CollectDate { get; set; }

	[PropertyDescription(Label = "Collected By")]
	public string CollectedBy { get; set; }

	[PropertyDescription(Label = "Performed Date")]
	public DateTime? PerformedDate { get; set; }

	[PropertyDescription(Label = "Result Status")]
	public string ResultStatus { get; set; }

	/// <summary>
	/// HasNotes and HasImages are strings, not booleans, so whatever text the view holds is passed
	/// on unchanged.
	/// </summary>
	[PropertyDescription(Label = "Has Notes")]
	public string HasNotes { get; set; }

	[PropertyDescription(Label = "Has Images")]
	public string HasImages { get; set; }

	[PropertyDescription(Label = "Encounter Date")]
	public DateTime? EncounterDate { get; set; }

	[PropertyDescription(Label = "Sign Off Status")]
	public string SignOffStatus { get; set; }

	[PropertyDescription(Label = "Lab Id")]
	public int? LabId { get; set; }

	/// <summary>
	/// Unlike the dates and ids, this is a plain bool, so an empty-constructed model reads false.
	/// </summary>
	[PropertyDescription(Label = "Should Use Alt Text Color")]
	public bool ShouldUseAltTextColor { get; set; }
}
