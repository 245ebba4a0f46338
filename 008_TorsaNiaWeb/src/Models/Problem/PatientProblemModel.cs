/*
 * Fills a patient problem entity from this model, and only accepts the model when its patient
 * matches the stored entity's patient. A new entity takes every property. An existing one keeps
 * its source, diagnostic code, DSM and axis fields. It also keeps its description unless its
 * source is free text.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Problem
{
	[TypeScriptCodeGen]
	public class PatientProblemModel : PatientProblemModelBase
	{
		protected override void InternalMapToEntity(PatientProblemBLL entity)
		{
			if (entity.IsNew)
			{
				Mapper.MapAll(this, entity, MapDirection.Front);
			}
			else
			{
				List<string> skip = new List<string>();
				skip.Add("SourceType");
				skip.Add("DiagnosticCodeId");
				// For example, an existing Free_Text problem may have its Description edited, but
				// a problem from any other source keeps its stored Description.
				if (entity.SourceType != ProblemSource.Free_Text)
					skip.Add("Description");

				skip.Add("SourceCode");
				skip.Add("DsmIv");
				skip.Add("Axis");

				Mapper.MapAllExcept(this, entity, MapDirection.Front, skip);
			}
		}

		protected override bool InternalValidateAgainstEntity(PatientProblemBLL entity)
		{
			// Returns true only when the model and the stored entity name the same PatientId.
			return this.PatientId == entity.PatientId;
		}

		[PropertyDescription(Label = "Encounter ID to link to")]
		public int? EncounterIdToLinkTo { get; set; }
	}
}
