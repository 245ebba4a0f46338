/*
 * Shared base for encounter coding services, holding the transaction, chart-note, entity-creation
 * and lookup dependencies. Save writes an encounter's coding and its note in one transaction and
 * refreshes chart-note parts unless the encounter is finalized. GetResponse turns that outcome
 * into an EncounterResponse. HandleModifiers brings a modifier list in line with a set of codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter
{
    public abstract class EncounterCodeServiceBase
    {
        protected readonly ITransFactory transFactory;
        protected readonly ChartNoteUpdater chartNoteUpdater;
        protected readonly IEntityFactory entityFactory;
        protected readonly IEntityFinder finder;

        protected EncounterCodeServiceBase(
            ITransFactory transFactory, 
            ChartNoteUpdater chartNoteUpdater,
            IEntityFactory entityFactory,
            IEntityFinder finder)
        {
            this.transFactory = transFactory;
            this.chartNoteUpdater = chartNoteUpdater;
            this.entityFactory = entityFactory;
            this.finder = finder;
        }

        /// <summary>
        /// Order matters: coding is saved and accepted first, chart parts are rebuilt from that
        /// accepted state, then the note is saved, and Commit comes last, after the optional
        /// beforeCommit check. A non-null error from beforeCommit is returned before Commit, so
        /// nothing is committed.
        /// </summary>
        public EncounterResponse Save(EncounterBLL enc, EncounterNoteBLL encNote, TransBLL trans = null, bool saveLocalInventory = false, Func<ResponseErrorBase> beforeCommit = null, IReadOnlyList<string> chartNotePartsToUpdate = null)
        {
            // The using disposes the transaction at the end even when the caller supplied it, so a
            // passed-in trans can't be reused afterwards.
            using (trans = trans ?? transFactory.CreateTrans())
            {
                var error = ResponseErrorHelper.HandleSaveErrors(() =>
                {
                    enc.SaveCoding(trans);
                    enc.AcceptCodingChanges();

                    if (!enc.Finalized.GetValueOrDefault())
                    {
                        // can add: chartNotePartsToUpdate, defaults to WellKnownParts.DiagAndCodeRelatedParts
                        chartNoteUpdater.UpdateParts(chartNotePartsToUpdate ?? WellKnownParts.DiagAndCodeRelatedParts, enc, encNote);
                    }

                    if (saveLocalInventory) // to save the local inventory if the modifiers are saved to the enc.
                    {
                        if (trans == null)
                            throw new ArgumentNullException("trans");

                        enc.SaveLocalInventory(trans);
                    }

                    // do not save if finalized but return the note with the encounter
                    if (!enc.Finalized.GetValueOrDefault())
                    {
                        encNote.Save(trans);
                    }

                    // AcceptChanges runs even for a finalized encounter, whose note is not saved.
                    encNote.AcceptChanges();

                    // need to perform last-minute validation like the filing of an encounter
                    var err = beforeCommit?.Invoke();
                    if (err != null)
                    {
                        return err;
                    }

                    trans.Commit();

                    return null;
                }, encNote);

                return GetResponse(error, enc);
            }
        }

        /// <summary>
        /// Exactly one of Error or Encounter is set: the error when there is one, otherwise the
        /// encounter.
        /// </summary>
        public EncounterResponse GetResponse(ResponseErrorBase error, EncounterBLL enc)
        {
            if (error != null)
            {
                return new EncounterResponse {
                    Error = error
                };
            }

            return new EncounterResponse {
                Encounter = enc
            };
        }

        /// <summary>
        /// Makes the current modifiers match newModifiers. Example: with current 25 and 59 and new
        /// 59 and 76, 25 is removed and 59 is kept. Code 76 is looked up by CODE and added with its
        /// description. A code with no ModifierBLL match is skipped silently, and a repeated code
        /// is added only once.
        /// </summary>
        public void HandleModifiers<T>(BindingListCachedDelete<T> currentModifiers, List<string> newModifiers) where T : EntityBase, IProcedureModifier
        {
            // Removals are gathered first so the list isn't changed while the foreach walks it.
            var removed = new List<T>();
            foreach (var mod in currentModifiers)
            {
                if (newModifiers.All(m => m != mod.Code))
                {
                    removed.Add(mod);
                }
            }

            removed.ForEach(mod => currentModifiers.Remove(mod));

            foreach (var modCode in newModifiers)
            {
                // only add it if it isn't already there
                if (currentModifiers.All(m => m.Code != modCode))
                {
                    var mod = finder.Search<ModifierBLL>("", new Predicate("CODE", Operator.EQ, modCode)).FirstOrDefault();

                    if (mod != null)
                    {
                        var modToAdd = entityFactory.Create<T>();
                        modToAdd.Code = modCode;
                        modToAdd.Description = mod.Description;
                        currentModifiers.Add(modToAdd);
                    }
                }
            }
        }
    }
}
