/*
 * Turns a LabResultDetailView into a model for display. Fourteen fields are copied straight
 * across. The one derived value is AbnormalColor, which a LabResultDetailColorHelper chooses from
 * the result's AbnormalFlag and which is then written as an HTML color string.
 */
using System;
using System.Drawing;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lab;

[TypeScriptCodeGen]
public class LabResultDetailViewModel : ModelBase
{
	public LabResultDetailViewModel() {}

	/// <summary>
	/// Neither argument is null-checked; the view is read first and the helper is used only at the
	/// end. A null for either one throws.
	/// </summary>
	public LabResultDetailViewModel(LabResultDetailView labResultDetailView, LabResultDetailColorHelper labResultDetailColorHelper)
	{
		LabResultDetailId = labResultDetailView.LabResultDetailId;
		LabResultId = labResultDetailView.LabResultId;
		LabId = labResultDetailView.LabId;
		ResultDate = labResultDetailView.ResultDate;
		LabResultStatus = labResultDetailView.LabResultStatus;
		ValueType = labResultDetailView.ValueType;
		Name = labResultDetailView.Name;
		ObservationValue = labResultDetailView.ObservationValue;
		Units = labResultDetailView.Units;
		ReferencesRange = labResultDetailView.ReferencesRange;
		AbnormalFlag = labResultDetailView.AbnormalFlag;
		ObservationResultStatus = labResultDetailView.ObservationResultStatus;
		ObservationDate = labResultDetailView.ObservationDate;
		ValueAsDouble = labResultDetailView.ValueAsDouble;

		// The helper decides the color from the flag text alone, and it may return nothing for a
		// flag it does not map.
		var abnormalColor = labResultDetailColorHelper.GetAbnormalColor(labResultDetailView.AbnormalFlag);
		// When no color comes back, AbnormalColor is left null rather than set to a default.
		if (abnormalColor != null)
		{
			// The cast unwraps the returned value to a Color. ColorTranslator.ToHtml writes a
			// known named color by its name, such as "Red", and any other color as hex, such as
			// "#FF0000" for Color.FromArgb(255, 0, 0).
			AbnormalColor = ColorTranslator.ToHtml((Color)abnormalColor);
		}
	}

	[PropertyDescription(Label = "Lab Result Detail Id")]
	public int? LabResultDetailId { get; set; }

	[PropertyDescription(Label = "Lab Result Id")]
	public int? LabResultId { get; set; }

	[PropertyDescription(Label = "Lab Id")]
	public int? LabId { get; set; }

	[PropertyDescription(Label = "Result Date")]
	public DateTime? ResultDate { get; set; }

	[PropertyDescription(Label = "Status")]
	public string LabResultStatus { get; set; }

	[PropertyDescription(Label = "Value Type")]
	public string ValueType { get; set; }

	[PropertyDescription(Label = "Name")]
	public string Name { get; set; }

	[PropertyDescription(Label = "Value")]
	public string ObservationValue { get; set; }

	[PropertyDescription(Label = "Units")]
	public string Units { get; set; }

	[PropertyDescription(Label = "Range")]
	public string ReferencesRange { get; set; }

	[PropertyDescription(Label = "Abnormal")]
	public string AbnormalFlag { get; set; }

	[PropertyDescription(Label = "Observation Status")]
	public string ObservationResultStatus { get; set; }

	[PropertyDescription(Label = "Observation Date")]
	public DateTime? ObservationDate { get; set; }

	/// <summary>
	/// Set from the view alongside ObservationValue; the constructor does not parse one from the
	/// other.
	/// </summary>
	[PropertyDescription(Label = "Value As Double")]
	public double? ValueAsDouble { get; set; }

	/// <summary>
	/// Null unless the helper returned a color for this row's AbnormalFlag.
	/// </summary>
	[PropertyDescription(Label = "Abnormal Color")]
	public string AbnormalColor { get; set; }
}
