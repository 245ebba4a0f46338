/*
 * Builds a view model of one encounter from its business object by copying each child collection
 * into a list of its own model type. The first entry in the encounter's note list supplies the
 * note id, the row version and the note text. The note text is rendered by the transformer only
 * when the caller was granted chart-note access. The access flag, transformer and URL root are
 * fixed at construction, so a model made with the parameterless constructor reports the privilege
 * message.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Encounter.Diagnosis;
using TorsaNia.Web.Models.Encounter.Immunization;
using TorsaNia.Web.Models.Encounter.Lab;
using TorsaNia.Web.Models.Encounter.Medication;
using TorsaNia.Web.Models.Encounter.PatientHealth;
using TorsaNia.Web.Models.Encounter.Procedure;
using TorsaNia.Web.Models.Encounter.Radiology;
using TorsaNia.Web.Models.Forms;
using TorsaNia.Web.Models.Immunization;
using EvmeTra.WebAPI.Common.Models;
using TorsaNia.Common.BLL.Encounter.Charting;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Encounter
{
	[TypeScriptCodeGen]
	public class EncounterModel : EncounterModelBase
	{
		/// <summary>
		/// Only the full constructor sets this; otherwise it stays false, and EncounterNote then
		/// returns the privilege message instead of the note text.
		/// </summary>
		private readonly bool canViewChartNote;
		private readonly ChartNoteTransformer transformer;
		private readonly string urlRoot;

		[PropertyDescription(Label = "Diagnoses")]
		[TypeScriptCodeGenReference("Diagnosis", "")]
		public List<DiagnosisModel> Diagnoses { get; set; } = new List<DiagnosisModel>();

		[PropertyDescription(Label = "Procedures")]
		[TypeScriptCodeGenReference("Procedure", "")]
		public List<ProcedureModel> Procedures { get; set; } = new List<ProcedureModel>();

		[PropertyDescription(Label = "Immunizations")]
		[TypeScriptCodeGenReference("Immunization", "")]
		public List<ImmunizationModel> Immunizations { get; set; } = new List<ImmunizationModel>();

		[PropertyDescription(Label = "Labs")]
		[TypeScriptCodeGenReference("Lab", "")]
		public List<LabModel> Labs { get; set; } = new List<LabModel>();

		[PropertyDescription(Label = "Radiology Orders")]
		[TypeScriptCodeGenReference("Radiology", "")]
		public List<RadiologyModel> RadiologyOrders { get; set; } = new List<RadiologyModel>();

		[PropertyDescription(Label = "Medications")]
		[TypeScriptCodeGenReference("MedicationModel", "")]
		public List<MedicationModel> Medications { get; set; } = new List<MedicationModel>();

		[PropertyDescription(Label = "Patient Health")]
		[TypeScriptCodeGenReference("EncounterPatientHealth", "")]
		public List<EncounterPatientHealthModel> PatientHealth { get; set; } = new List<EncounterPatientHealthModel>();

		[PropertyDescription(Label = "PPDs")]
		[TypeScriptCodeGenReference("PpdModel", "")]
		public List<PpdModel> PPDs { get; set; } = new List<PpdModel>();

		public List<FormWrapper> Forms { get; set; } = new List<FormWrapper>();

		public EncounterModel()
		{
		}

		public EncounterModel(SelveMex.Common.BLL.Encounter.EncounterBLL bllObj, bool canViewChartNote, ChartNoteTransformer transformer, string urlRoot) : base(bllObj)
		{
			this.canViewChartNote = canViewChartNote;
			this.transformer = transformer;
			this.urlRoot = urlRoot;

			// This is null when the encounter has no notes. The same first note also feeds
			// EncounterNote and EncounterNoteRowVersion, so all three describe one note.
			EncounterNoteId = bllObj.AllNotes.FirstOrDefault()?.EncounterNoteId;
			
			bllObj.AllDiagnoses.ForEach(d => { Diagnoses.Add(new DiagnosisModel(d)); });

			bllObj.AllProcedures.ForEach(p => { Procedures.Add(new ProcedureModel(p)); });

			bllObj.AllImmunizations.ForEach(i => { Immunizations.Add(new ImmunizationModel(i)); });

			bllObj.AllLabs.ForEach(l => { Labs.Add(new LabModel(l)); });

			bllObj.AllRadiologyOrders.ForEach(r => { RadiologyOrders.Add(new RadiologyModel(r)); });

			// Each wrapper carries the form together with the EncounterFormId of the entry that
			// holds it.
			bllObj.AllEncounterForms.ForEach(f => Forms.Add(new FormWrapper(f.Form, f.EncounterFormId)));

			bllObj.AllMedications.ForEach(m => { Medications.Add(new MedicationModel(m)); });

			bllObj.AllEncounterPatientHealthDocs.ForEach(f => PatientHealth.Add(new EncounterPatientHealthModel(f)));

			// PPD entries are unwrapped to their Ppd before conversion, while the other lists
			// convert each entry directly.
			bllObj.AllPPDInfos.ForEach(p => PPDs.Add(new PpdModel(p.Ppd)));

		}

		[PropertyDescription(Label = "Encounter Note Id")]
		public int? EncounterNoteId { get; set; }

		[PropertyDescription(Label = "Encounter Note")]
		public string EncounterNote
		{
			get
			{
				// The privilege check comes first, so without access no note is read or
				// transformed, even when notes exist.
				if (!canViewChartNote)
				{
					return "You do not have the privilege to view the Chart Note.";
				} 
				else if (bllObj.AllNotes.Count > 0)
				{
					// This requires the encounter's PatientId to have a value. The first note's
					// text and the URL root are passed to the transformer, and its output is
					// returned as is.
					return transformer.Transform(bllObj.PatientId.Value, bllObj.AllNotes.FirstOrDefault()?.Note, urlRoot);
				}

				// When there are no notes, the result is an empty string rather than null.
				return "";
			}
		}

		/// <summary>
		/// The null-conditional chain yields null when the model has no business object or the
		/// encounter has no notes.
		/// </summary>
		[PropertyDescription(Label = "Encounter Note Row Version")]
		public string EncounterNoteRowVersion => bllObj?.AllNotes.FirstOrDefault()?.RowVersion;

	}
}
