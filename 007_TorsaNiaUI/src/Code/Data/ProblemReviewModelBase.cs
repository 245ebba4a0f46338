/*
 * Carries an encounter note id and its row version together with the list of problems reviewed.
 * Each is exposed through a setter that skips equal values and otherwise stores the field and
 * calls OnPropertyChanged.
 */
using System;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data
{
    public class ProblemReviewModelBase : ModelBase
    {
        private int? _encounterNoteId;
        [PropertyDescription(Label="Encounter Note Id", Description="", Required=true)]
        [System.ComponentModel.DisplayName("Encounter Note Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Encounter Note Id is required")]
        public virtual int? EncounterNoteId
        {
            get
            {
                return _encounterNoteId;
            }
            set
            {
                if (value == _encounterNoteId)
                {
                    return;
                }
                _encounterNoteId = value;

                OnPropertyChanged(value, "EncounterNoteId");
            }
        }

        private string _encounterNoteRowVersion;
        /// <summary>
        /// DataAnnotations Required on a string rejects null and, by default, empty or
        /// whitespace-only text, but only when validation runs; the setter stores anything.
        /// </summary>
        [PropertyDescription(Label="Encounter Note Row Version", Description="", Required=true)]
        [System.ComponentModel.DisplayName("Encounter Note Row Version")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Encounter Note Row Version is required")]
        public virtual string EncounterNoteRowVersion
        {
            get
            {
                return _encounterNoteRowVersion;
            }
            set
            {
                if (value == _encounterNoteRowVersion)
                {
                    return;
                }
                _encounterNoteRowVersion = value;

                OnPropertyChanged(value, "EncounterNoteRowVersion");
            }
        }

        /// <summary>
        /// Starts as an empty list, so a new instance returns a non-null list here until the setter
        /// is given null.
        /// </summary>
        private List<ProblemReviewType> _reviewedProblems = new List<ProblemReviewType>();
        [PropertyDescription(Label="Reviewed Problems", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Reviewed Problems")]
        public virtual List<ProblemReviewType> ReviewedProblems
        {
            get
            {
                return _reviewedProblems;
            }
            set
            {
                // Lists are compared by reference: adding or removing items never goes through
                // this setter and raises no notification, while assigning a different list with
                // the same items does.
                if (value == _reviewedProblems)
                {
                    return;
                }
                _reviewedProblems = value;

                OnPropertyChanged(value, "ReviewedProblems");
            }
        }
    }
}
