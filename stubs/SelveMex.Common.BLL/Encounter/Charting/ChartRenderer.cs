// Stand-in for the framework's chart note renderer: a note's template (its parts, XML) and the plain HTML of each part, its entry areas and lock links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using HtmlAgilityPack;
using SelveMex.Common.BLL.Encounter.Charting.HTMLRenderer;
using SelveMex.Common.BLL.Encounter.Charting.Part;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Encounter.Charting
{
    /// <summary>The labels of an entry area's lock link and the message shown while it is locked ({0} who, {1} when).</summary>
    public class EntryAreaLockOptions
    {
        [XmlAttribute] public string LockLabel { get; set; } = "Lock";
        [XmlAttribute] public string UnlockLabel { get; set; } = "Unlock";
        [XmlAttribute] public string LockMessage { get; set; } = "Locked by {0} on {1:MM/dd/yy hh:mm tt}";
    }

    /// <summary>
    /// The parts of a chart note, in order (CHART_TEMPLATE.TEMPLATE, and a note's CHART_TEMPLATE):
    /// &lt;ChartTemplate&gt;&lt;Part id="EncounterInfo" title="Encounter"/&gt;&lt;ChiefComplaintPart id="ChiefComplaint"/&gt;...
    /// A template that is not such XML gives the standard parts.
    /// </summary>
    [XmlRoot("ChartTemplate")]
    public class ChartNoteTemplate
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ChartNoteTemplate));

        [XmlElement("Part", typeof(TemplatePart))]
        [XmlElement("ChiefComplaintPart", typeof(ChiefComplaintPart))]
        public List<TemplatePartBase> Parts { get; set; } = new List<TemplatePartBase>();

        public TemplatePartBase FindPartByID(string partId)
        {
            TemplatePartBase part = Parts.FirstOrDefault(p => p.Id == partId);
            if (part == null && (partId?.StartsWith(ChartElementIds.NotePrefix) == true || partId?.StartsWith(ChartElementIds.FormPrefix) == true))
                part = new TemplatePart { Id = partId };
            if (part == null)
                throw new DravivelException("The chart template has no part " + partId + ".");
            return part;
        }

        public static ChartNoteTemplate Parse(string text)
        {
            if (!string.IsNullOrWhiteSpace(text) && text.TrimStart().StartsWith("<ChartTemplate"))
                return (ChartNoteTemplate)Serializer.Deserialize(new StringReader(text));
            return Standard();
        }

        public static ChartNoteTemplate From(ChartTemplateBLL template) =>
            Parse(template?.Template == null ? null : Encoding.UTF8.GetString(template.Template));

        /// <summary>The parts of a template that lists none.</summary>
        public static ChartNoteTemplate Standard()
        {
            var t = new ChartNoteTemplate();
            foreach (string id in new[]
                     {
                         ChartElementIds.DemographicPartID, ChartElementIds.EncounterPartID, ChartElementIds.ChiefComplaintPartID,
                         ChartElementIds.VitalsPartID, ChartElementIds.AllergiesPartID, ChartElementIds.DiagnosisPartID,
                         ChartElementIds.ProceduresPartID, ChartElementIds.MedicationsPartID, ChartElementIds.ImmunizationsPartID,
                         ChartElementIds.LabsPartID, ChartElementIds.RadOrdersPartID, ChartElementIds.HealthResourcePartID
                     })
                t.Parts.Add(id == ChartElementIds.ChiefComplaintPartID ? new ChiefComplaintPart { Id = id } : new TemplatePart { Id = id });
            return t;
        }

        public override string ToString()
        {
            var writer = new StringWriter();
            Serializer.Serialize(writer, this);
            return writer.ToString();
        }
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    using SelveMex.Common.BLL.Encounter.Charting;

    public partial class EncounterNoteBLL
    {
        /// <summary>The template the note was made from (its CHART_TEMPLATE).</summary>
        public ChartNoteTemplate ChartTemplate
        {
            get => ChartNoteTemplate.Parse(ChartTemplateText);
            set => ChartTemplateText = value?.ToString();
        }
    }
}

namespace SelveMex.Common.BLL.Encounter.Charting.Part
{
    public abstract class TemplatePartBase
    {
        [XmlAttribute("id")] public string Id { get; set; }

        [XmlAttribute("title")] public string Title { get; set; }

        public EntryAreaLockOptions EntryAreaBeforeLockOptions { get; set; } = new EntryAreaLockOptions();

        public EntryAreaLockOptions EntryAreaAfterLockOptions { get; set; } = new EntryAreaLockOptions();

        /// <summary>The part has an entry area for the complaint itself (between the before and after areas).</summary>
        public virtual bool HasContentEntryArea => false;
    }

    public class TemplatePart : TemplatePartBase
    {
    }

    public class ChiefComplaintPart : TemplatePartBase
    {
        public EntryAreaLockOptions ComplaintLockOptions { get; set; } = new EntryAreaLockOptions();

        public override bool HasContentEntryArea => true;
    }
}

namespace SelveMex.Common.BLL.Encounter.Charting.HTMLRenderer
{
    public static class HTMLHelper
    {
        public const string Space = "&nbsp;";

        public static string AsString(HtmlDocument doc) => doc.DocumentNode.OuterHtml;

        public static HtmlNode FindNode(HtmlNodeCollection col, string id)
        {
            foreach (HtmlNode node in col)
            {
                if (node.Id == id)
                    return node;
                if (node.HasChildNodes)
                {
                    HtmlNode next = FindNode(node.ChildNodes, id);
                    if (next != null)
                        return next;
                }
            }
            return null;
        }

        public static HtmlNode FindPart(HtmlDocument doc, string partId) =>
            SearchAllNodes(doc.DocumentNode, n => n.Id == partId && n.GetAttributeValue(ChartAttributeNames.Class, "") == ChartAttributeValues.Part).FirstOrDefault();

        public static IList<HtmlNode> SearchAllNodes(HtmlNode node, Func<HtmlNode, bool> test) => SearchAllNodes(node.ChildNodes, test);

        public static IList<HtmlNode> SearchAllNodes(HtmlNodeCollection col, Func<HtmlNode, bool> test)
        {
            var nodes = new List<HtmlNode>();
            Search(nodes, col, test);
            return nodes;
        }

        private static void Search(List<HtmlNode> nodes, HtmlNodeCollection col, Func<HtmlNode, bool> test)
        {
            foreach (HtmlNode node in col)
            {
                if (test(node))
                    nodes.Add(node);
                if (node.HasChildNodes)
                    Search(nodes, node.ChildNodes, test);
            }
        }

        public static bool HasAttributeValue(HtmlNode node, string attribute, string value) => node.GetAttributeValue(attribute, "") == value;

        public static bool IsLockMsgHolder(HtmlNode node) => node?.GetAttributeValue(ChartAttributeNames.Class, "") == ChartAttributeValues.LockMsgHolder;

        public static string Encode(object value) => WebUtility.HtmlEncode(value?.ToString() ?? "");
    }

    /// <summary>Writes the HTML of a chart note: its sections, parts, entry areas and each part's content.</summary>
    public static class HTMLChartNoteGenerator
    {
        /// <summary>The note of the encounter made from the template.</summary>
        public static string Generate(EncounterBLL encounter, ChartNoteTemplate template, bool includeContent, IPrefMgr prefMgr, IEntityFinder finder)
        {
            var sb = new StringBuilder();
            sb.Append("<div id=\"").Append(ChartElementIds.ChartTitleID).Append("\" class=\"").Append(ChartAttributeValues.PartTitle).Append("\">Chart Note</div>");
            sb.Append("<div class=\"Section\" id=\"").Append(ChartElementIds.SubjectiveSectionID).Append("\">");
            foreach (TemplatePartBase part in template.Parts)
                sb.Append(GeneratePart(part, includeContent ? PartContent.Of(part.Id, encounter, finder) : ""));
            sb.Append("</div>");
            sb.Append("<div class=\"Section\" id=\"").Append(ChartElementIds.SignOffSectionID).Append("\"></div>");
            sb.Append("<div class=\"Section\" id=\"").Append(ChartElementIds.AddendumSectionID).Append("\"></div>");
            return sb.ToString();
        }

        /// <summary>A part: its title, the entry area before, its content (for a chief complaint, an entry area), the entry area after.</summary>
        public static string GeneratePart(TemplatePartBase part, string contentHtml)
        {
            var sb = new StringBuilder();
            sb.Append("<div class=\"Part\" id=\"").Append(part.Id).Append("\">");
            sb.Append("<div class=\"PartTitle\">").Append(HTMLHelper.Encode(part.Title ?? Title(part.Id))).Append("</div>").Append(CommandLink(part.Id));
            sb.Append(EntryArea(part.Id, ChartAttributeValues.EntryAreaBeforeTag, part.EntryAreaBeforeLockOptions));
            if (part is ChiefComplaintPart cc)
                sb.Append(EntryArea(part.Id, ChartAttributeValues.EntryAreaContentTag, cc.ComplaintLockOptions));
            sb.Append("<div class=\"Content\" id=\"").Append(part.Id).Append(ChartElementIds.ContentSuffix).Append("\">").Append(contentHtml).Append("</div>");
            sb.Append(EntryArea(part.Id, ChartAttributeValues.EntryAreaAfterTag, part.EntryAreaAfterLockOptions));
            sb.Append("</div>");
            return sb.ToString();
        }

        /// <summary>The link under a part's title to the command that adds to it or manages it (none for parts without one).</summary>
        private static string CommandLink(string partId)
        {
            var commands = new Dictionary<string, string[]>
            {
                { ChartElementIds.EncounterPartID, new[] { ChartAttributeValues.ChangeProvider, "Change Provider" } },
                { ChartElementIds.VitalsPartID, new[] { ChartAttributeValues.NewVital, "New Vital" } },
                { ChartElementIds.AllergiesPartID, new[] { ChartAttributeValues.ManageAllergies, "Manage" } },
                { ChartElementIds.ProblemReviewPartID, new[] { ChartAttributeValues.ManageProblemHistory, "Review" } },
                { ChartElementIds.DiagnosisPartID, new[] { ChartAttributeValues.ManageDiag, "Manage" } },
                { ChartElementIds.ProceduresPartID, new[] { ChartAttributeValues.ManageProcedures, "Manage" } },
                { ChartElementIds.LabsPartID, new[] { ChartAttributeValues.ManageLabs, "Manage" } },
                { ChartElementIds.MedicationsPartID, new[] { ChartAttributeValues.ManageMedications, "Manage" } },
                { ChartElementIds.CurrentMedicationsPartID, new[] { ChartAttributeValues.ManageCurrentMedications, "Manage" } },
                { ChartElementIds.ImmunizationsPartID, new[] { ChartAttributeValues.ManageImmunizations, "Manage" } },
                { ChartElementIds.RadOrdersPartID, new[] { ChartAttributeValues.ManageRadiology, "Manage" } },
                { ChartElementIds.HealthResourcePartID, new[] { ChartAttributeValues.ManageHealthReource, "Manage" } },
                { ChartElementIds.PPDPartID, new[] { ChartAttributeValues.AddPPD, "Add PPD" } },
                { ChartElementIds.InjuryPartID, new[] { ChartAttributeValues.AssociateInjury, "Associate Injury" } },
                { ChartElementIds.OutboundReferralsPartID, new[] { ChartAttributeValues.ManageOutboundReferrals, "Manage" } },
            };
            return commands.TryGetValue(partId, out string[] c)
                ? "<a class=\"" + ChartAttributeValues.CommandLink + "\" cmd=\"" + c[0] + "\">" + c[1] + "</a>"
                : "";
        }

        /// <summary>An area the user writes in, with its lock link and lock message.</summary>
        public static string EntryArea(string partId, string tag, EntryAreaLockOptions lockOptions)
        {
            return "<div associatetag=\"" + tag + "\">"
                   + "<span class=\"" + ChartAttributeValues.EntryAreaLockHolder + "\" associatetag=\"" + tag + "\">"
                   + "<a class=\"" + ChartAttributeValues.CommandLink + "\" cmd=\"" + ChartAttributeValues.LockEntryArea + "\" arg=\"" + partId + "\" arg2=\"" + tag
                   + "\" lockedby=\"\">" + HTMLHelper.Encode(lockOptions.LockLabel) + HTMLHelper.Space + "</a>"
                   + "<span class=\"" + ChartAttributeValues.LockMsgHolder + "\"></span></span>"
                   + "<div canEdit=\"true\" associatetag=\"" + tag + "\" locked=\"false\"></div></div>";
        }

        /// <summary>The part of a form: its objects, each with its command link (a check box's names the selection it turns to).</summary>
        public static string GenerateForm(Form form, EncounterBLL encounter, IPrefMgr prefMgr, IEntityFinder finder)
        {
            var content = new StringBuilder("<div class=\"" + ChartAttributeValues.SubForm + "\">");
            foreach (FormObject o in form.Objects.Where(o => !o.Deleted))
            {
                if (o.IsCheckbox)
                    content.Append("<div><a class=\"").Append(ChartAttributeValues.FormObjectCheckbox).Append("\" cmd=\"").Append(ChartAttributeValues.SetFormObjectValue)
                        .Append("\" arg=\"").Append(o.ContextString).Append("\" arg2=\"").Append((o as SelectionFormObjectBase)?.Selections.FirstOrDefault(c => c.SelectionValue == (o.EditValue == "true" ? "false" : "true"))?.SelectionID).Append("\">")
                        .Append(o.EditValue == "true" ? "[x] " : "[ ] ").Append(HTMLHelper.Encode(o.Text)).Append("</a></div>");
                else
                    content.Append("<div><span class=\"").Append(ChartAttributeValues.FormObject).Append("\" cmd=\"").Append(ChartAttributeValues.EditFormObject)
                        .Append("\" arg=\"").Append(o.ContextString).Append("\">").Append(HTMLHelper.Encode(o.Text)).Append(": ")
                        .Append(HTMLHelper.Encode(o.EditValue)).Append("</span></div>");
            }
            content.Append("</div>");
            return GeneratePart(new TemplatePart { Id = ChartElementIds.FormPrefix + form.UniqueID, Title = form.Name }, content.ToString());
        }

        private static string Title(string partId)
        {
            var titles = new Dictionary<string, string>
            {
                { ChartElementIds.DemographicPartID, "Demographics" }, { ChartElementIds.EncounterPartID, "Encounter" },
                { ChartElementIds.VitalsPartID, "Vitals" }, { ChartElementIds.AllergiesPartID, "Allergies" },
                { ChartElementIds.ProblemReviewPartID, "Problems" }, { ChartElementIds.ChiefComplaintPartID, "Chief Complaint" },
                { ChartElementIds.DiagnosisPartID, "Diagnosis" }, { ChartElementIds.DSMIVDiagnosisPartID, "DSM Diagnosis" },
                { ChartElementIds.NursesNotePartID, "Nurses Note" }, { ChartElementIds.ProceduresPartID, "Procedures" },
                { ChartElementIds.LabsPartID, "Labs" }, { ChartElementIds.MedicationsPartID, "Medications" },
                { ChartElementIds.CurrentMedicationsPartID, "Current Medications" }, { ChartElementIds.ImmunizationsPartID, "Immunizations" },
                { ChartElementIds.RadOrdersPartID, "Radiology" }, { ChartElementIds.HealthResourcePartID, "Health Resources" },
                { ChartElementIds.PPDPartID, "PPDs" }, { ChartElementIds.InjuryPartID, "Injuries" },
                { ChartElementIds.OutboundReferralsPartID, "Outbound Referrals" },
            };
            return titles.TryGetValue(partId, out string title) ? title : partId.StartsWith(ChartElementIds.FormPrefix) ? "Form" : "Note";
        }
    }

    /// <summary>The content of the parts that show the encounter's data.</summary>
    internal static class PartContent
    {
        public static string Of(string partId, EncounterBLL enc, IEntityFinder finder)
        {
            switch (partId)
            {
                case ChartElementIds.DemographicPartID:
                    PatientBLL pat = enc.PatientId.HasValue ? finder.SafeLoad<PatientBLL>(enc.PatientId.Value) : null;
                    return pat == null ? "" : Line(pat.DisplayName + (pat.DateOfBirth.HasValue ? ", born " + pat.DateOfBirth.Value.ToString("MM/dd/yyyy") : "")
                                                   + (pat.Gender.HasValue ? ", " + pat.Gender.Value.GetEnumDescription() : ""));
                case ChartElementIds.EncounterPartID:
                    DravivelUserBLL provider = enc.ProviderId.HasValue ? finder.SafeLoad<DravivelUserBLL>(enc.ProviderId.Value) : null;
                    return Line(string.Format("{0:MM/dd/yyyy hh:mm tt} {1}", enc.EncounterDate, enc.EncounterType))
                           + (provider == null ? "" : Line("Provider: " + provider.DisplayName))
                           + (string.IsNullOrEmpty(enc.ReasonForEncounter) ? "" : Line("Reason: " + enc.ReasonForEncounter));
                case ChartElementIds.DiagnosisPartID:
                    return Lines(enc.AllDiagnoses.OrderBy(d => d.EncounterSeq).Select(d => d.Code + " " + d.Description));
                case ChartElementIds.DSMIVDiagnosisPartID:
                    return Lines(enc.AllDiagnoses.Where(d => d.Axis.HasValue).OrderBy(d => d.EncounterSeq).Select(d => d.Axis + ": " + d.Code + " " + d.Description));
                case ChartElementIds.ProceduresPartID:
                    return Lines(enc.AllProcedures.Select(p => p.Code + " " + p.Description + (p.Units > 1 ? " x" + p.Units : "")));
                case ChartElementIds.LabsPartID:
                    return Lines(enc.AllLabs.Select(l => l.Code + " " + l.Description));
                case ChartElementIds.RadOrdersPartID:
                    return Lines(enc.AllRadiologyOrders.Select(r => r.Code + " " + r.Description));
                case ChartElementIds.ImmunizationsPartID:
                    return Lines(enc.AllImmunizations.Select(i => i.Code + " " + i.Description + (string.IsNullOrEmpty(i.Lot) ? "" : ", lot " + i.Lot)));
                case ChartElementIds.MedicationsPartID:
                    return Lines(enc.AllMedications.Select(m => m.Description + (string.IsNullOrEmpty(m.Sig) ? "" : ", " + m.Sig)));
                case ChartElementIds.HealthResourcePartID:
                    return Lines(enc.AllEncounterPatientHealthDocs.Select(h => h.HealthResourceId.HasValue
                        ? finder.SafeLoad<Lookup.HealthResourceBLL>(h.HealthResourceId.Value)?.Name : null));
                case ChartElementIds.VitalsPartID:
                    var byEncounter = new Shared.Predicate("ENCOUNTER_ID", Shared.Operator.Equal, enc.EncounterId);
                    // Each reading with its link to the vital's editor.
                    return string.Concat((enc.CodingTrans?.InTransaction == true
                            ? finder.Search<VitalBLL>(enc.CodingTrans, "TIME_VITAL_ACQUIRED", false, byEncounter)
                            : finder.Search<VitalBLL>("TIME_VITAL_ACQUIRED", byEncounter))
                        .Select(v => Line(string.Format("{0:MM/dd/yy hh:mm tt} BP {1}/{2}, pulse {3}, temperature {4} {5}, weight {6} {7}, height {8} {9}",
                            v.TimeVitalAcquired, v.Systolic, v.Diastolic, v.Pulse, v.Temperature, v.TempScale, v.Weight, v.UnitsWeight, v.Height, v.UnitsHeight))
                            .Replace("</div>", " <a class=\"" + ChartAttributeValues.CommandLink + "\" cmd=\"" + ChartAttributeValues.EditVital + "\" arg=\"" + v.VitalId + "\">Edit</a></div>")));
                case ChartElementIds.AllergiesPartID:
                    return Lines(finder.Search<PatientAllergyBLL>("", new Shared.Predicate("PATIENT_ID", Shared.Operator.Equal, enc.PatientId))
                        .Where(a => a.Active != false).Select(a => a.Description + (string.IsNullOrEmpty(a.Reaction) ? "" : " (" + a.Reaction + ")")));
                case ChartElementIds.InjuryPartID:
                    return Lines(enc.AllEncounterInjuries.Select(i => "Injury " + i.PatientInjuryId));
                case ChartElementIds.OutboundReferralsPartID:
                    return Lines(enc.AllOutboundReferrals.Select(r => "Referral " + r.ReferralOutboundId));
                case ChartElementIds.PPDPartID:
                    return Lines(enc.AllPPDInfos.Select(p => "PPD " + p.UniqueNumber));
                default:
                    return "";
            }
        }

        private static string Line(string text) => "<div>" + HTMLHelper.Encode(text) + "</div>";

        private static string Lines(IEnumerable<string> items) => string.Concat(items.Where(i => !string.IsNullOrWhiteSpace(i)).Select(Line));
    }

    /// <summary>Changes the parts of a note: their content made again from the encounter, parts added, replaced or taken out.</summary>
    public class PartContentHelper
    {
        private readonly EncounterBLL encounter;
        private readonly EncounterNoteBLL note;
        private readonly IEntityFinder finder;

        public PartContentHelper(EncounterBLL encounter, EncounterNoteBLL note, IPrefMgr prefMgr, IEntityFinder finder)
        {
            this.encounter = encounter;
            this.note = note;
            this.finder = finder;
        }

        /// <summary>Makes the part's content again from the encounter; a note without the part is left as it is.</summary>
        public void UpdatePartContents(string partId)
        {
            Change(doc =>
            {
                HtmlNode content = HTMLHelper.FindNode(doc.DocumentNode.ChildNodes, partId + ChartElementIds.ContentSuffix);
                if (content != null)
                    content.InnerHtml = PartContent.Of(partId, encounter, finder);
            });
        }

        /// <summary>Puts the part's HTML in place of the part.</summary>
        public void UpdatePartContents(string partId, string partHtml)
        {
            Change(doc =>
            {
                HtmlNode part = HTMLHelper.FindPart(doc, partId);
                if (part == null)
                    throw new DravivelException("Could not find part with id " + partId + ".");
                part.ParentNode.ReplaceChild(HtmlNode.CreateNode(partHtml), part);
            });
        }

        /// <summary>Adds the part before or after the element with the id (at the end of the first section when there is none).</summary>
        public void AddPart(string elementId, bool after, string partHtml)
        {
            Change(doc =>
            {
                HtmlNode newPart = HtmlNode.CreateNode(partHtml);
                HtmlNode at = string.IsNullOrEmpty(elementId) ? null : HTMLHelper.FindNode(doc.DocumentNode.ChildNodes, elementId);
                if (at == null)
                {
                    HtmlNode section = HTMLHelper.FindNode(doc.DocumentNode.ChildNodes, ChartElementIds.SubjectiveSectionID) ?? doc.DocumentNode;
                    section.AppendChild(newPart);
                }
                else if (after)
                    at.ParentNode.InsertAfter(newPart, at);
                else
                    at.ParentNode.InsertBefore(newPart, at);
            });
        }

        public void DeletePart(string partId)
        {
            Change(doc => HTMLHelper.FindPart(doc, partId)?.Remove());
        }

        private void Change(Action<HtmlDocument> change)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(note.Note ?? "");
            change(doc);
            note.Note = HTMLHelper.AsString(doc);
        }
    }

    /// <summary>Addenda: a part to write one in, and its place (signed) at the end of a finalized note.</summary>
    public static class AddendumHelper
    {
        public static string CreateAddendum(EncounterBLL encounter, IPrefMgr prefMgr, IEntityFinder finder) =>
            "<div class=\"" + ChartAttributeValues.InlineAddendum + "\">"
            + HTMLChartNoteGenerator.EntryArea("Addendum", ChartAttributeValues.EntryAreaContentTag, new EntryAreaLockOptions())
            + "</div>";

        /// <summary>The chart with the addendum appended to its addendum section, signed by the user at the time.</summary>
        public static string MergeAddendum(string currentChart, string addendumHtml, string userName, DateTime now)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(currentChart ?? "");
            HtmlNode section = HTMLHelper.FindNode(doc.DocumentNode.ChildNodes, ChartElementIds.AddendumSectionID);
            if (section == null)
            {
                section = HtmlNode.CreateNode("<div class=\"Section\" id=\"" + ChartElementIds.AddendumSectionID + "\"></div>");
                doc.DocumentNode.AppendChild(section);
            }
            section.AppendChild(HtmlNode.CreateNode(addendumHtml));
            section.AppendChild(HtmlNode.CreateNode("<div class=\"" + ChartAttributeValues.InlineAddendumSignature + "\">"
                + HTMLHelper.Encode(string.Format("Addendum by {0} on {1:MM/dd/yy hh:mm tt}", userName, now)) + "</div>"));
            return HTMLHelper.AsString(doc);
        }

        /// <summary>The old text struck through, the new text after it, and who changed it when.</summary>
        public static string BuildInLineAddendum(string oldText, string newText, string userName, DateTime now) =>
            "<span class=\"" + ChartAttributeValues.InlineAddendum + "\"><s class=\"" + ChartAttributeValues.InlineAddendumOldText + "\">" + oldText + "</s> "
            + "<span class=\"" + ChartAttributeValues.InlineAddendumNewText + "\">" + newText + "</span> "
            + "<span class=\"" + ChartAttributeValues.InlineAddendumNewInfo + "\">" + HTMLHelper.Encode(string.Format("({0}, {1:MM/dd/yy hh:mm tt})", userName, now)) + "</span></span>";
    }
}
