/*
 * Reads chart note HTML to find its parts, which are elements whose class attribute is exactly
 * "Part". It builds a numbered lookup of part titles, falling back to names derived from part ids.
 * It also extracts one editable entry area, identified by its associate tag, with the part's title
 * and lock state. Part HTML can be given directly or found by id within a whole document, and both
 * routes share the same extraction, which throws when no part or editable area is found.
 */
using HtmlAgilityPack;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Html;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.UI.Code.Encounter.Charting
{
    public class ChartNoteHelper
    {
        private readonly HtmlHelper htmlHelper;

        public ChartNoteHelper(HtmlHelper htmlHelper)
        {
            this.htmlHelper = htmlHelper;
        }


        public bool ContainsImage(string html)
        {
            HtmlDocument document = htmlHelper.Parse(html);
            // HtmlAgilityPack's SelectNodes returns null, not an empty collection, when nothing
            // matches, so a non-null result means at least one img element exists.
            return document.DocumentNode.SelectNodes("//img") != null;
            
        }

        public bool IsPart(HtmlNode node)
        {
            // Compares the whole class attribute, so an element whose class is "Part Extra" is not
            // treated as a part.
            return node != null && node.GetAttributeValue(ChartAttributeNames.Class, "") == "Part";
        }
        public LookupResult GetAllPartTitles(string html)
        {
            HtmlDocument document = htmlHelper.Parse(html);

            LookupResult result = new LookupResult();
            // Parts are numbered 1, 2, 3 in the order the search returns them. For example, the
            // third part found gets Id 3.
            int id = 1; // used to for sort order
            foreach (var node in htmlHelper.SearchAllNodes(document.DocumentNode.ChildNodes, IsPart))
            {
                HtmlNode titleNode = htmlHelper.SearchAllNodes(node, n =>
                {
                    // Every class attribute on the node is checked, and the node qualifies if any
                    // of them is exactly PartTitle.
                    IEnumerable<HtmlAttribute> attributes = n.GetAttributes(ChartAttributeNames.Class);
                    if (attributes == null)
                    {
                        return false;
                    }
                    return attributes.Count(a => a?.Value == ChartAttributeValues.PartTitle) > 0;

                }).FirstOrDefault();
                // If the title node is missing or its text is empty, the description comes from
                // the part id. For example, a part with id "Vitals" and no title is listed as
                // "Vitals". Tag always keeps the raw id so the selection can be mapped back to the
                // part.
                result.Add(string.IsNullOrEmpty(titleNode?.InnerText)
                    ? new LookupItemModel()
                    {
                        Id = id,
                        Description = IdToTitle(node.Id),
                        Tag = node.Id,
                        Active = true
                    }
                    : new LookupItemModel()
                    {
                        Id = id,
                        Description = titleNode.InnerText,
                        Tag = node.Id,
                        Active = true
                    });
                id++;
            }
            return result;
        }

        /// <summary>
        /// Maps known part ids to display names. Ids starting with "Note_" or "Form_" become "Note"
        /// or "Form", so "Form_7" gives "Form". Anything else gives "No Name".
        /// </summary>
        private string IdToTitle(string partId)
        {
            switch (partId)
            {
                case "Demographics":
                    return "Demographics";
                case "EncounterInfo":
                    return "Encounter";
                case "Vitals":
                    return "Vitals";
                case "Allergies":
                    return "Allergies";
                case "ProblemReview":
                    return "Problems";
                case "ChiefComplaint":
                    return "Chief Complaint";
                case "Diagnosis":
                    return "Diagnosis";
                case "DSMIVDiagnosis":
                    return "DMSIV Diagnosis";
                case "NursesNote":
                    return "Nurses Note";
                case "Procedures":
                    return "Procedures";
                case "Labs":
                    return "Labs";
                case "Medications":
                    return "Medications";
                case "CurrentMedications":
                    return "Current Medications";
                case "Immunizations":
                    return "Immunizations";
                case "Radiology":
                    return "Radiology";
                case "HealthResource":
                    return "Health Resources";
                case "PPD":
                    return "PPDs";
                case "Injury":
                    return "Injuries";
                case "OutboundReferrals":
                    return "Outbound Referrals";

            }

            if (partId.StartsWith("Note_"))
            {
                return "Note";
            }
            if (partId.StartsWith("Form_"))
            {
                return "Form";
            }
            return "No Name";
        }

        public NotePartsForEditing GetNotePartsForEditing(string partHtml, string associatedTag)
        {
            HtmlDocument document = htmlHelper.Parse(partHtml);
            HtmlNode? partNode = htmlHelper.SearchAllNodes(document.DocumentNode, IsPart).FirstOrDefault();
            if (partNode == null)
            {
                // The message includes the full HTML that was searched.
                throw new DravivelException("Cannot find part node in html " + partHtml);
            }
            return InternalNotePartsForEditing(associatedTag, partNode);
        }

        public NotePartsForEditing GetNotePartsForEditingById(string documentHtml, string partId, string associatedTag)        
        {
            HtmlDocument document = htmlHelper.Parse(documentHtml);
            // Both conditions must hold: the node must be a part and its id attribute must equal
            // partId exactly.
            HtmlNode? partNode = htmlHelper.SearchAllNodes(document.DocumentNode, n => IsPart(n) && n.GetAttributeValue("id", "") == partId).FirstOrDefault();
            if (partNode == null)
            {
                throw new DravivelException("Cannot find part node in html with Id: " + partId);
            }
            return InternalNotePartsForEditing(associatedTag, partNode);
        }

        private NotePartsForEditing InternalNotePartsForEditing(string associatedTag, HtmlNode partNode)
        {
            //find the entry area that is being edited
            HtmlNode? entryArea = htmlHelper.SearchAllNodes(partNode, e => e.GetAttributeValue(ChartAttributeNames.AssoicateTag, "") == associatedTag &&
                e.GetAttributeValue(ChartAttributeNames.CanEdit, "") == "true").FirstOrDefault();
            // An area counts only when its associate tag matches and its can-edit attribute is
            // exactly "true". A matching but read-only area also leads to this exception.
            if (entryArea == null)
            {
                throw new DravivelException("Could not find entry area for " + associatedTag + ".");        
            }

            // find the title of the part
            HtmlNode? titleNode = htmlHelper.SearchAllNodes(partNode, e => e.Attributes[ChartAttributeNames.Class]?.Value == ChartAttributeValues.PartTitle).FirstOrDefault();

            // An absent or differently cased locked attribute yields false.
            bool locked = entryArea.GetAttributeValue(ChartAttributeNames.Locked, "") == ChartAttributeValues.True;
            // NoteHtml is the area's inner HTML only, without its wrapper element. The title falls
            // back to "Note" when the part has no PartTitle element.
            NotePartsForEditing editing = new NotePartsForEditing() { NoteHtml = entryArea.InnerHtml, Title = titleNode?.InnerText ?? "Note", PartId = partNode.Id, AssociateTag = associatedTag, Locked = locked };
            return editing;
        }
    }

    /// <summary>
    /// Result of the editing lookup: the entry area's HTML plus the part id and associate tag
    /// needed to locate it again, the part's title and whether it is locked.
    /// </summary>
    public class NotePartsForEditing
    {
        public string NoteHtml { get; set; }
        public string Title { get; set; }
        public string PartId { get; set; }
        public string AssociateTag { get; set; }
        public bool Locked { get; set; }
    }
}
