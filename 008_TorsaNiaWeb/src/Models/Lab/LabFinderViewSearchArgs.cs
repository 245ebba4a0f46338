/*
 * Collects lab search filters on the web side and hands them to the business layer. GetArgs copies
 * each of the seventeen filter properties one for one into a new LabSearchArgs, with no checks or
 * defaults of its own. Nullable ids, dates and flags can be left unset, while ActiveOnly,
 * IncludeRestricted and AllowCrossDivisionAccess always carry true or false.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lab;

[TypeScriptCodeGen]
public class LabFinderViewSearchArgs : SearchArgsBase
{
	/// <summary>
	/// RequestStatus starts as an empty list rather than null, so GetArgs passes on an empty list
	/// unless a caller replaces it.
	/// </summary>
	public LabFinderViewSearchArgs()
	{
		RequestStatus = new List<int>();
		AllowCrossDivisionAccess = false;
	}

	/// <summary>
	/// Each call builds a fresh LabSearchArgs from the current property values. Later changes to
	/// scalar properties here do not reach an already built instance.
	/// </summary>
	public LabSearchArgs GetArgs()
	{
		return new LabSearchArgs()
		{
			EncounterId = EncounterId,
			EncounterDate = EncounterDate,
			LabId = LabId,
			OutsideProviderId = OutsideProviderId,
			OrderingUserId = OrderingUserId,
			OrderingProviderId = OrderingProviderId,
			ClinicalCodeId = ClinicalCodeId,
			PatientId = PatientId,
			ActiveOnly = ActiveOnly,
			Certified = Certified,
			Performed = Performed,
			Collected = Collected,
			RequestStatus = RequestStatus,
			TestDateFrom = TestDateFrom,
			TestDateTo = TestDateTo,
			IncludeRestricted = IncludeRestricted,
			AllowCrossDivisionAccess = AllowCrossDivisionAccess
		};
	}

	[PropertyDescription(Label = "Encounter Id")]
	public int? EncounterId { get; set; }

	/// <summary>
	/// The only described property with an empty label.
	/// </summary>
	[PropertyDescription(Label="")]
	public DateTime? EncounterDate { get; set; }

	[PropertyDescription(Label = "Lab Id")]
	public int? LabId { get; set; }

	[PropertyDescription(Label = "Outside Provider Id")]
	public int? OutsideProviderId { get; set; }

	[PropertyDescription(Label = "Ordering User Id")]
	public int? OrderingUserId { get; set; }

	[PropertyDescription(Label = "Ordering Provider Id")]
	public int? OrderingProviderId { get; set; }

	[PropertyDescription(Label = "Clinical Code Id")]
	public int? ClinicalCodeId { get; set; }

	[PropertyDescription(Label = "Patient Id")]
	public int? PatientId { get; set; }

	[PropertyDescription(Label = "Active Only")]
	public bool ActiveOnly { get; set; }

	/// <summary>
	/// Certified, Performed and Collected are bool?, so each has a third, unset state besides true
	/// and false, which is passed to LabSearchArgs as is.
	/// </summary>
	[PropertyDescription(Label = "Certified")]
	public bool? Certified { get; set; }

	[PropertyDescription(Label = "Performed")]
	public bool? Performed { get; set; }

	[PropertyDescription(Label = "Collected")]
	public bool? Collected { get; set; }

	[PropertyDescription(Label = "Request Status")]
	public List<int> RequestStatus { get; set; }

	[PropertyDescription(Label = "Test Date From")]
	public DateTime? TestDateFrom { get; set; }

	[PropertyDescription(Label = "Test Date To")]
	public DateTime? TestDateTo { get; set; }

	/// <summary>
	/// IncludeRestricted and AllowCrossDivisionAccess carry no PropertyDescription, unlike the
	/// other filters.
	/// </summary>
	public bool IncludeRestricted { get; set; }

	public bool AllowCrossDivisionAccess { get; set; }
}
