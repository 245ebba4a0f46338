/*
 * Holds the request for linking items to a patient problem: the kind of item, the ids to link, and
 * the problem they attach to. Each setter compares the new value with the stored one and returns
 * early if they are equal; otherwise it stores the value and calls OnPropertyChanged with the
 * value and the property's name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data
{
    public class AddProblemLinkedItemsModelBase : ModelBase
    {
        private ProblemLinkedItemType _linkedItemType;
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Linked Item Type", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Linked Item Type")]
        public virtual ProblemLinkedItemType LinkedItemType
        {
            get
            {
                return _linkedItemType;
            }
            set
            {
                if (value == _linkedItemType)
                    return;

                _linkedItemType = value;
                OnPropertyChanged(value, "LinkedItemType");
            }
        }

        /// <summary>
        /// Starts as an empty list, so IdsToLink returns a usable list until something assigns null
        /// to it.
        /// </summary>
        List<int> _idsToLink = new List<int>();
        /// <summary>
        /// List of ids to link
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Linked Ids", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Linked Ids")]
        public virtual List<int> IdsToLink
        {
            get
            {
                return _idsToLink;
            }
            set
            {
                // For a List this == compares references, not contents. A new list holding the
                // same ids still counts as a change, while adding to or removing from the current
                // list in place raises no notice.
                if (value == _idsToLink)
                    return;

                _idsToLink = value;
                OnPropertyChanged(value, "IdsToLink");
            }
        }

        /// <summary>
        /// This is a plain int, so an unset problem id reads as 0 and cannot be told apart from an
        /// explicit 0.
        /// </summary>
        private int _patientProblemId;

        /// <summary>
        /// PatientProblemId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Problem Id", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Patient Problem Id")]
        public virtual int PatientProblemId
        {
            get
            {
                return _patientProblemId;
            }
            set
            {
                if (value == _patientProblemId)
                    return;

                _patientProblemId = value;
                OnPropertyChanged(value, "PatientProblemId");
            }
        }
    }
}
