/*
 * Holds two values for an argument object: a medication's unique number and its PMID text. Each
 * setter stores a new value and calls the inherited OnPropertyChanged only when the value differs
 * from the current one.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ServiceModel;

namespace TorsaNia.UI.Code.Data
{
    public class LocalInventoryAlreadyHasPmidArgsModelBase : ModelBase
    {
        #region Declarations

        /// <summary>
        /// Both fields start as null, and no attribute here requires either one to be set.
        /// </summary>
        private int? _uniqueNumber;
        private string _pmid;
        #endregion

        #region Properties

        /// <summary>
        /// This is the unique number of the medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Unique Number of the Medication", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Unique Number of the Medication")]
        public virtual int? UniqueNumber
        {
            get { return _uniqueNumber; }
            set
            {
                // Null against null counts as equal, so clearing an already-empty number raises
                // nothing.
                if (value != _uniqueNumber)
                {
                    _uniqueNumber = value;
                    OnPropertyChanged(value, nameof(UniqueNumber));
                }
            }
        }

        /// <summary>
        /// This is the PMID of the medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PMID", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("PMID")]
        public virtual string Pmid
        {
            get { return _pmid; }
            set
            {
                // The text is compared by content, so assigning the same PMID again raises no
                // notification while a case change does; no length or Required attribute limits
                // it.
                if (value != _pmid)
                {
                    _pmid = value;
                    OnPropertyChanged(value, nameof(Pmid));
                }
            }
        }

        #endregion
    }
}
