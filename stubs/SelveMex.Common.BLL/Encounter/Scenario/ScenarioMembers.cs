// Stand-in for the framework's scenarios: a set of codes, diagnoses, PPDs, forms and a note applied to an encounter at once, and the mergers that keep the note's own text.
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Encounter.Charting.HTMLRenderer;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter.Scenario
{
    public partial class ScenarioBLL
    {
        /// <summary>The codes the scenario adds (procedures, labs, radiology, immunizations, health resources).</summary>
        public BindingListCachedDelete<ScenarioCodeBLL> ScenarioCodes => Children<ScenarioCodeBLL>("SCENARIO_ID");

        public BindingListCachedDelete<ScenarioDiagnosisBLL> ScenarioDiags => Children<ScenarioDiagnosisBLL>("SCENARIO_ID");

        public BindingListCachedDelete<ScenarioPpdBLL> AllScenarioPpds => Children<ScenarioPpdBLL>("SCENARIO_ID");
    }

    public partial class ScenarioFormBLL
    {
        /// <summary>A new form of the scenario's form definition.</summary>
        public Form Form => FrmId.HasValue ? Form.Load(FrmId.Value, null, new EntityFinder(ConnectionString), null) : null;
    }

    /// <summary>A code of a scenario (SCENARIO_CODE; its class, by TYPE_DISCRIM, says which kind of code it adds).</summary>
    [ClassDescription(TableName = "SCENARIO_CODE", FriendlyName = "Scenario Code")]
    public class ScenarioCodeBLL : EntityBase, ICodeAction
    {
        [PropertyDescription(FieldName = "SCENARIO_CODE_ID")] public int? ScenarioCodeId { get; set; }
        [PropertyDescription(FieldName = "SCENARIO_ID")] public int? ScenarioId { get; set; }
        /// <summary>The code's CLINICAL_CODE row (a health resource's HEALTH_RESOURCE row).</summary>
        [PropertyDescription(FieldName = "CODE_ID", Required = true)] public int? CodeId { get; set; }
        [PropertyDescription(FieldName = "UNITS")] public int? UnitCount { get; set; }
        [PropertyDescription(FieldName = "TYPE_DISCRIM", MaxLength = 60)] public string TypeDiscrim { get; set; }

        /// <summary>The id the codes it adds carry, so that the scenario's diagnoses can be linked to them.</summary>
        public string Guid => "Scenario" + ScenarioId + "Code" + ScenarioCodeId;

        public int CodeID => CodeId.GetValueOrDefault();
    }

    [ClassDescription(TableName = "SCENARIO_CODE", FriendlyName = "Scenario Procedure", TypeDiscrim = "ScenarioProcedureBLL")]
    public class ScenarioProcedureBLL : ScenarioCodeBLL, IProcedureCodeAction
    {
        public ProcedureCodeBLL CodeBLL => new EntityFinder(ConnectionString).SafeLoad<ProcedureCodeBLL>(CodeID);

        public int Units => UnitCount ?? 1;
    }

    [ClassDescription(TableName = "SCENARIO_CODE", FriendlyName = "Scenario Lab", TypeDiscrim = "ScenarioLabBLL")]
    public class ScenarioLabBLL : ScenarioCodeBLL, ILabCodeAction
    {
        public LabCodeBLL CodeBLL => new EntityFinder(ConnectionString).SafeLoad<LabCodeBLL>(CodeID);
    }

    [ClassDescription(TableName = "SCENARIO_CODE", FriendlyName = "Scenario Radiology", TypeDiscrim = "ScenarioRadiologyBLL")]
    public class ScenarioRadiologyBLL : ScenarioCodeBLL, IRadiologyCodeAction
    {
        public RadiologyCodeBLL CodeBLL => new EntityFinder(ConnectionString).SafeLoad<RadiologyCodeBLL>(CodeID);
    }

    [ClassDescription(TableName = "SCENARIO_CODE", FriendlyName = "Scenario Immunization", TypeDiscrim = "ScenarioImmunizationBLL")]
    public class ScenarioImmunizationBLL : ScenarioCodeBLL, IImmunizationCodeAction
    {
        public ImmunizationCodeBLL CodeBLL => new EntityFinder(ConnectionString).SafeLoad<ImmunizationCodeBLL>(CodeID);
    }

    [ClassDescription(TableName = "SCENARIO_CODE", FriendlyName = "Scenario Health Resource", TypeDiscrim = "ScenarioHealthResourceBLL")]
    public class ScenarioHealthResourceBLL : ScenarioCodeBLL, IHealthResourceCodeAction
    {
    }

    /// <summary>A diagnosis a scenario adds, in its place in the encounter's list.</summary>
    [ClassDescription(TableName = "SCENARIO_DIAGNOSIS", FriendlyName = "Scenario Diagnosis")]
    public class ScenarioDiagnosisBLL : EntityBase, IDiagnosisCodeAction
    {
        [PropertyDescription(FieldName = "SCENARIO_DIAGNOSIS_ID")] public int? ScenarioDiagnosisId { get; set; }
        [PropertyDescription(FieldName = "SCENARIO_ID")] public int? ScenarioId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_ID", Required = true)] public int? DiagnosticCodeId { get; set; }
        [PropertyDescription(FieldName = "SCENARIO_SEQ")] public int? ScenarioSeq { get; set; }

        public string Guid => "Scenario" + ScenarioId + "Diagnosis" + ScenarioDiagnosisId;

        public int CodeID => DiagnosticCodeId.GetValueOrDefault();

        public DiagnosticCodeBLL CodeBLL => new EntityFinder(ConnectionString).SafeLoad<DiagnosticCodeBLL>(CodeID);
    }

    /// <summary>A PPD (tuberculin test) a scenario places, of the step given.</summary>
    [ClassDescription(TableName = "SCENARIO_PPD", FriendlyName = "Scenario PPD")]
    public class ScenarioPpdBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SCENARIO_PPD_ID")] public int? ScenarioPpdId { get; set; }
        [PropertyDescription(FieldName = "SCENARIO_ID")] public int? ScenarioId { get; set; }
        [PropertyDescription(FieldName = "STEP_NUMBER")] public int? StepNumber { get; set; }
    }

    /// <summary>Places the scenario's PPDs for the encounter's patient today.</summary>
    public class ScenarioPPDAdder
    {
        private readonly IEntityFactory entityFactory;

        public ScenarioPPDAdder(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        public void Add(ScenarioBLL scenario, EncounterBLL encounter)
        {
            foreach (ScenarioPpdBLL scenarioPpd in scenario.AllScenarioPpds)
            {
                var ppd = entityFactory.Create<PpdBLL>();
                ppd.PatientId = encounter.PatientId;
                ppd.TestDate = DateTime.Today;
                ppd.TestTime = DateTime.Now;
                ppd.StepNumber = scenarioPpd.StepNumber ?? 1;
                var info = entityFactory.Create<EncounterPpdInfoBLL>();
                info.EncounterId = encounter.EncounterId;
                info.Ppd = ppd;
                encounter.AllPPDInfos.Add(info);
            }
        }
    }

    /// <summary>Gives the note the scenario's template: a scenario keeps the note's own template (it names none).</summary>
    public class ScenarioTemplateMerger
    {
        public ScenarioTemplateMerger(EncounterNoteBLL note, ScenarioBLL scenario)
        {
        }

        public void Merge()
        {
        }
    }

    /// <summary>Links the procedures the scenario added to the diagnoses it added.</summary>
    public class ScenarioDiagLinkFixer
    {
        private readonly ScenarioBLL scenario;
        private readonly EncounterBLL encounter;

        public ScenarioDiagLinkFixer(ScenarioBLL scenario, EncounterBLL encounter)
        {
            this.scenario = scenario;
            this.encounter = encounter;
        }

        public void Fix()
        {
            var diagGuids = scenario.ScenarioDiags.Select(d => d.Guid).ToList();
            var codeGuids = scenario.ScenarioCodes.Select(c => c.Guid).ToList();
            var diagnoses = encounter.AllDiagnoses.Where(d => diagGuids.Contains(d.ActionGuid) && d.DiagnosisId.HasValue).ToList();
            foreach (ProcedureBLL p in encounter.AllProcedures.Where(p => codeGuids.Contains(p.ActionGuid)))
                diagnoses.ForEach(p.AddDiagnosis);
        }
    }

    /// <summary>Carries what the user wrote in the old note's entry areas into the new note, and writes the scenario's note in its first one.</summary>
    public class ScenarioContentMerger
    {
        private readonly EncounterNoteBLL note;
        private readonly string oldNote;
        private readonly string scenarioNote;

        public ScenarioContentMerger(EncounterNoteBLL note, string oldNote, string scenarioNote)
        {
            this.note = note;
            this.oldNote = oldNote;
            this.scenarioNote = scenarioNote;
        }

        public void Merge()
        {
            var oldDoc = new HtmlDocument();
            oldDoc.LoadHtml(oldNote ?? "");
            var doc = new HtmlDocument();
            doc.LoadHtml(note.Note ?? "");
            foreach (HtmlNode part in HTMLHelper.SearchAllNodes(doc.DocumentNode, n => n.GetAttributeValue(ChartAttributeNames.Class, "") == ChartAttributeValues.Part))
            {
                HtmlNode oldPart = HTMLHelper.FindPart(oldDoc, part.Id);
                if (oldPart == null)
                    continue;
                foreach (HtmlNode area in HTMLHelper.SearchAllNodes(part, IsArea))
                {
                    string tag = area.GetAttributeValue(ChartAttributeNames.AssoicateTag, "");
                    HtmlNode oldArea = HTMLHelper.SearchAllNodes(oldPart, n => IsArea(n) && n.GetAttributeValue(ChartAttributeNames.AssoicateTag, "") == tag).FirstOrDefault();
                    if (oldArea != null)
                        area.InnerHtml = oldArea.InnerHtml;
                }
            }
            if (!string.IsNullOrWhiteSpace(scenarioNote))
            {
                HtmlNode first = HTMLHelper.SearchAllNodes(doc.DocumentNode, IsArea).FirstOrDefault();
                first?.AppendChild(HtmlNode.CreateNode("<div>" + HTMLHelper.Encode(scenarioNote) + "</div>"));
            }
            note.Note = HTMLHelper.AsString(doc);
        }

        private static bool IsArea(HtmlNode n) => n.GetAttributeValue(ChartAttributeNames.CanEdit, "") == ChartAttributeValues.True;
    }

    /// <summary>Keeps the form parts of the old note (unless a batch charting replaces the forms).</summary>
    public class ScenarioFormMerger
    {
        private readonly EncounterNoteBLL note;
        private readonly string oldNote;

        public ScenarioFormMerger(EncounterNoteBLL note, string oldNote, string scenarioNote)
        {
            this.note = note;
            this.oldNote = oldNote;
        }

        public void Merge(bool performingBatchChart)
        {
            if (performingBatchChart)
                return;
            var oldDoc = new HtmlDocument();
            oldDoc.LoadHtml(oldNote ?? "");
            var doc = new HtmlDocument();
            doc.LoadHtml(note.Note ?? "");
            HtmlNode section = HTMLHelper.FindNode(doc.DocumentNode.ChildNodes, ChartElementIds.SubjectiveSectionID) ?? doc.DocumentNode;
            foreach (HtmlNode form in HTMLHelper.SearchAllNodes(oldDoc.DocumentNode, n => n.GetAttributeValue(ChartAttributeNames.Class, "") == ChartAttributeValues.Part
                                                                                       && n.Id.StartsWith(ChartElementIds.FormPrefix)))
                if (HTMLHelper.FindPart(doc, form.Id) == null)
                    section.AppendChild(HtmlNode.CreateNode(form.OuterHtml));
            note.Note = HTMLHelper.AsString(doc);
        }
    }
}

namespace SelveMex.Common.BLL.Immunization
{
    public partial class EncounterPpdInfoBLL
    {
        private PpdBLL ppd;

        /// <summary>The PPD (its IMM_TB_INFO row); a new one is saved with this row.</summary>
        public PpdBLL Ppd
        {
            get => ppd ?? (ppd = ImmTbInfoId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<PpdBLL>(ImmTbInfoId.Value) : null);
            set => ppd = value;
        }

        protected override void OnSaving(TransBLL trans)
        {
            if (ppd != null && ppd.IsNew)
            {
                ppd.CommonFieldsSetter = CommonFieldsSetter;
                ppd.Save(trans);
                ImmTbInfoId = ppd.ImmTbInfoId;
            }
        }
    }
}
