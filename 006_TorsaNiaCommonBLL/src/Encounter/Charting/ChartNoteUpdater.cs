using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using HtmlAgilityPack;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Encounter.Charting.HTMLRenderer;
using SelveMex.Common.BLL.Encounter.Charting.Part;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Common.BLL.Encounter.Charting
{
    /// <summary>
    /// Edits the HTML of an encounter chart note. Each method loads the chart into a new DOM and
    /// returns or stores the re-serialized HTML rather than changing the caller's string in place.
    /// </summary>
    public class ChartNoteUpdater
    {
        private readonly IChartNoteSanitizer sanitizer;
        private readonly IPrefMgr prefMgr;
        private readonly ITimeSvc timeSvc;
        private readonly IEntityFinder finder;

        public ChartNoteUpdater(IChartNoteSanitizer sanitizer, IPrefMgr prefMgr, ITimeSvc timeSvc, IEntityFinder finder)
        {
            this.sanitizer = sanitizer;
            this.prefMgr = prefMgr;
            this.finder = finder;
            this.timeSvc = timeSvc;
        }

        /// <summary>
        /// Replaces one editable note area in a part with sanitized client HTML. A missing part or
        /// note area throws, while a locked area or a stale note comes back as a status, so the
        /// caller must check Status before using NewEncounterNote.
        /// </summary>
        public UpdatePartNoteResult UpdatePartNote(string chartNote, string partId, string entryAreaTag, string partNote, string originalNote, bool noteLockedCheck = true)
        {
            HtmlDocument htmlDoc = new();
            htmlDoc.LoadHtml(chartNote);
            HtmlNode partNode = HTMLHelper.FindPart(htmlDoc, partId);
            if (partNode == null)
                throw new DravivelException("Could not find part with id " + partId + ".");

            //validate if the note is locked
            HtmlNode noteNode = HTMLHelper.SearchAllNodes(partNode.ChildNodes, el => el.GetAttributeValue(ChartAttributeNames.CanEdit, "") == ChartAttributeValues.True
                && el.GetAttributeValue(ChartAttributeNames.AssoicateTag, "") == entryAreaTag).FirstOrDefault();
            if (noteNode == null)
                throw new DravivelException("Could not find note " + entryAreaTag + " within part with id " + partId + ".");
            // Passing noteLockedCheck as false lets a caller write into a locked area. The
            // stale-content check below still runs in that case.
            if (noteLockedCheck && noteNode.GetAttributeValue(ChartAttributeNames.Locked, "") == ChartAttributeValues.True)
                return new UpdatePartNoteResult() { Status = UpdatePartNoteResultStatus.NoteLocked };

            // Validate if the note has been changed since the client did the original GET
            if (noteNode.InnerHtml?.ToLower() != originalNote?.ToLower())
                return new UpdatePartNoteResult() { Status = UpdatePartNoteResultStatus.PartModifiedByAnotherUser };

            // sanitized the note from the client
            noteNode.InnerHtml = sanitizer.Sanitize(partNote);
            return new UpdatePartNoteResult()
            {
                Status = UpdatePartNoteResultStatus.Success,
                NewEncounterNote = HTMLHelper.AsString(htmlDoc)
            };
        }

        /// <summary>
        /// Toggles the lock on a note area. If the area is unlocked it becomes locked by the given
        /// user, and if it is locked it becomes unlocked, but only by the same user or when no user
        /// is recorded. The parts, message holder, lock command and note area must all be present
        /// or the method throws.
        /// </summary>
        public LockPartNoteResult LockPartNote(EncounterNoteBLL note, string partId, string associateTag, string originalLockMsg, DateTime now, DravivelUserBLL user)
        {
            HtmlDocument htmlDoc = new();
            htmlDoc.LoadHtml(note.Note);
            // This is resolved before the DOM lookups, so an unknown associateTag throws even when
            // the part exists.
            EntryAreaLockOptions lockOpts = GetLockOptions(note, partId, associateTag);

            // find the lock message and validate if how the front got the original lock message content
            HtmlNode partNode = HTMLHelper.FindPart(htmlDoc, partId);
            if (partNode == null)
                throw new DravivelException("Could not find part with id " + partId + ".");
            // The message holder is matched by the tag on its parent. The lock command and note
            // area are then searched relative to that parent, so they rely on this nesting in the
            // chart HTML.
            HtmlNode lockMsgNode = HTMLHelper.SearchAllNodes(partNode.ChildNodes, el =>
                HTMLHelper.IsLockMsgHolder(el) && el?.ParentNode.GetAttributeValue(ChartAttributeNames.AssoicateTag, "") == associateTag).FirstOrDefault();
            if (lockMsgNode == null)
                throw new DravivelException("Could not find lock message for " + associateTag + " within part with id " + partId + ".");

            // Validate if the lock message has been changed since the client did the original GET
            // Compared as text: the client sends the message as the browser writes it, which
            // may spell the encoded display name differently.
            if (WebUtility.HtmlDecode(lockMsgNode.InnerHtml)?.ToLower() != WebUtility.HtmlDecode(originalLockMsg)?.ToLower())
                return new LockPartNoteResult() { Status = LockPartNoteResultStatus.PartModifiedByAnotherUser };

            // Validate if the note area is locked
            HtmlNode lockCmdNode = HTMLHelper.SearchAllNodes(lockMsgNode.ParentNode, e => e.GetAttributeValue(ChartAttributeNames.Cmd, "") == ChartAttributeValues.LockEntryArea).FirstOrDefault();
            if (lockCmdNode == null)
                throw new DravivelException("Could not find lock command for " + associateTag + " within part with id " + partId + ".");

            // get the note area node
            HtmlNode noteNode = HTMLHelper.SearchAllNodes(lockCmdNode.ParentNode.ParentNode, e => e.GetAttributeValue(ChartAttributeNames.CanEdit, "") == ChartAttributeValues.True
                    && e.GetAttributeValue(ChartAttributeNames.AssoicateTag, "") == associateTag).FirstOrDefault();
            if (noteNode == null)
                throw new DravivelException("Could not find entry area for " + associateTag + " within part with id " + partId + ".");

            // This flag holds the new state after the toggle. True means the area is currently
            // unlocked and is about to be locked.
            bool locked = noteNode.GetAttributeValue(ChartAttributeNames.Locked, "") != ChartAttributeValues.True;

            // set the lock message and lock command when lock the note
            if (locked)
            {
                lockCmdNode.InnerHtml = lockOpts.UnlockLabel + HTMLHelper.Space;
                lockCmdNode.SetAttributeValue(ChartAttributeNames.LockedBy, user.UserName);
                // LockMessage is a format string. Slot {0} gets the user's display name and {1}
                // gets the supplied time, so a template that uses other slots would throw a
                // FormatException.
                lockMsgNode.InnerHtml = string.Format(lockOpts.LockMessage, WebUtility.HtmlEncode(user.FullDisplayName), now);
                lockCmdNode.SetAttributeValue(ChartAttributeNames.LockedBy, user.UserName);
            }
            // when unlock the note, we need to check whether the note is locked by the current user.
            else
            {
                string lockedBy = lockCmdNode.GetAttributeValue(ChartAttributeNames.LockedBy, "");
                // check if the note is locked by another user
                if (!string.IsNullOrEmpty(lockedBy) && lockedBy.ToLower() != user.UserName.ToLower())
                {
                    return new LockPartNoteResult() { Status = LockPartNoteResultStatus.AccessDenied };
                }
                lockMsgNode.InnerHtml = "";
                lockCmdNode.InnerHtml = lockOpts.LockLabel + HTMLHelper.Space;
                lockCmdNode.SetAttributeValue(ChartAttributeNames.LockedBy, "");
            }

            // This attribute is written last, so the returned HTML only changes lock state when
            // every check above has passed.
            noteNode.SetAttributeValue(ChartAttributeNames.Locked, locked ? ChartAttributeValues.True : ChartAttributeValues.False);
            return new LockPartNoteResult()
            {
                Status = LockPartNoteResultStatus.Success,
                NewEncounterNote = HTMLHelper.AsString(htmlDoc)
            };
        }

        /// <summary>
        /// Picks the lock labels and message for an entry area. The before and after tags work on
        /// any part, but the content tag is valid only on a ChiefComplaintPart. Any other
        /// combination throws.
        /// </summary>
        public EntryAreaLockOptions GetLockOptions(EncounterNoteBLL noteBLL, string partId, string associateTag)
        {
            TemplatePartBase part = noteBLL.ChartTemplate.FindPartByID(partId);
            if (associateTag == ChartAttributeValues.EntryAreaBeforeTag)
                return part.EntryAreaBeforeLockOptions;
            else if (associateTag == ChartAttributeValues.EntryAreaAfterTag)
                return part.EntryAreaAfterLockOptions;
            else if (associateTag == ChartAttributeValues.EntryAreaContentTag && part is ChiefComplaintPart)
                return ((ChiefComplaintPart)part).ComplaintLockOptions;
            else
                throw new DravivelException("Unexpected associateTag " + associateTag + ".");
        }

        /// <summary>
        /// Updates the parts that depend on coding and diagnosis in the encounter.
        /// </summary>
        public void UpdateDiagAndCodeRelatedParts(EncounterBLL encounter, EncounterNoteBLL note)
        {
            UpdateParts(WellKnownParts.DiagAndCodeRelatedParts, encounter, note);
        }

        /// <summary>
        /// Regenerate the content of the specified part
        /// </summary>
        public void UpdatePart(EncounterBLL encounter, EncounterNoteBLL note, string chartElementId)
        {
            new PartContentHelper(encounter, note, prefMgr, finder).UpdatePartContents(chartElementId);
        }

        /// <summary>
        /// Regenerate the content of the specified parts
        /// </summary>
        public void UpdateParts(IReadOnlyList<string> partIds, EncounterBLL encounter, EncounterNoteBLL note)
        {
            PartContentHelper pch = new(encounter, note, prefMgr, finder);
            // The parts are regenerated one at a time in list order, all through the same helper.
            partIds.ForEach(p => pch.UpdatePartContents(p));
        }

        /// <summary>
        /// Generate the content of the form part and any other parts that depdends on the form and replace the entire note back the encounter.
        /// </summary>
        public void AddForm(EncounterBLL encounter, EncounterNoteBLL note, Form form, string elementId, bool after)
        {
            string html = HTMLChartNoteGenerator.GenerateForm(form, encounter, prefMgr, finder);
            new PartContentHelper(encounter, note, prefMgr, finder).AddPart(elementId, after, html);
        }

        /// <summary>
        /// Update the existing form part and any other parts that depends on the form and replace the entire note back the encounter.
        /// </summary>
        public void UpdateFormPart(EncounterBLL encounter, EncounterNoteBLL note, Form form)
        {
            string html = HTMLChartNoteGenerator.GenerateForm(form, encounter, prefMgr, finder);
            // A form part's element id is the form prefix followed by the form's UniqueID. AddForm
            // must produce the same id so that this later update can find the part.
            string id = ChartElementIds.FormPrefix + form.UniqueID; //No reason why appointmentid can't be used here
            new PartContentHelper(encounter, note, prefMgr, finder).UpdatePartContents(id, html);
        }

        /// <summary>
        /// Delete the specified part
        /// </summary>
        public void DeletePart(EncounterBLL encounter, EncounterNoteBLL note, string partId)
        {
            new PartContentHelper(encounter, note, prefMgr, finder).DeletePart(partId);
        }

        /// <summary>
        /// Appends a sign-off line to the chart's sign-off section. The chart comes back unchanged
        /// for tasks that are not sign-off tasks or that have no sign-off type.
        /// </summary>
        public string Sign(TaskBLL task, string currentChart, DravivelUserBLL currentUser)
        {
            // Validate that the task is sign off task and has a sign off type.
            if (!task.IsSignOffTask || task.SignOffType == null)
                // task is either not a sign off task or has no sign off type.  In either case, we don't need to update the chart.
                return currentChart;
            // Load the current charting into a DOM
            HtmlDocument htmlDoc = new();
            htmlDoc.LoadHtml(currentChart);

            // get the sign off section in the DOM and append a new node to it to display the sign off message.
            HtmlNode signOffSectionNode = HTMLHelper.FindNode(htmlDoc.DocumentNode.ChildNodes, ChartElementIds.SignOffSectionID);
            if (signOffSectionNode == null)
                throw new DravivelException("Cannot section with ID: " + ChartElementIds.SignOffSectionID);
            HtmlNode newNode = htmlDoc.CreateElement("div");
            // Any sign-off type other than SignOff is shown as "Co-signed".
            string signOffStr = task.SignOffType == SignOffType.SignOff ? "Signed off" : "Co-signed";
            if (task.EncounterFinalized == true)
                signOffStr += " and finalized";
            signOffStr += " by ";
            // The timestamp uses the service clock, not the task. For example, 14:05 on 3 Jan 2024
            // is shown as "01/03/24 02:05 PM".
            signOffStr += string.Format("{0} on {1:MM/dd/yy hh:mm tt}", WebUtility.HtmlEncode(currentUser.FullDisplayName), timeSvc.Now);
            newNode.InnerHtml = signOffStr;
            signOffSectionNode.AppendChild(newNode);

            // return the new chart content
            return HTMLHelper.AsString(htmlDoc);
        }

        /// <summary>
        /// Update the encounter note to include the addendum.
        /// </summary>
        /// <param name="enc">The encounter</param>
        /// <param name="currentChart">The existing charting</param>
        /// <param name="currentUser">The user who is adding the note</param>
        /// <param name="addendum">The note the user is adding</param>
        public string Addend(EncounterBLL enc, string currentChart, DravivelUserBLL currentUser, string addendum)
        {
            // A fresh addendum part is built and filled first, then merged into the existing
            // chart. The first editable area found receives the text.
            string newChart = AddendumHelper.CreateAddendum(enc, prefMgr, finder);
            HtmlDocument htmlDoc = new();
            htmlDoc.LoadHtml(newChart);

            // sanitize the input and then place it in the matching element
            HtmlNode noteNode = HTMLHelper.SearchAllNodes(htmlDoc.DocumentNode, n => HTMLHelper.HasAttributeValue(n, ChartAttributeNames.CanEdit, ChartAttributeValues.True)).FirstOrDefault();
            if (noteNode == null)
                throw new DravivelException("Addendum part does not contain a note area.");
            // A blank or whitespace-only addendum leaves the generated area as it was, so an empty
            // addendum still gets merged.
            if (!string.IsNullOrWhiteSpace(addendum))
                noteNode.InnerHtml = sanitizer.Sanitize(addendum);

            return AddendumHelper.MergeAddendum(currentChart, HTMLHelper.AsString(htmlDoc), currentUser.FullDisplayName, timeSvc.Now);
        }
    }

    public class UpdatePartNoteResult
    {
        public UpdatePartNoteResultStatus Status { get; set; }
        public string NewEncounterNote { get; set; }
    }

    public class LockPartNoteResult
    {
        public LockPartNoteResultStatus Status { get; set; }
        public string NewEncounterNote { get; set; }
    }
}
