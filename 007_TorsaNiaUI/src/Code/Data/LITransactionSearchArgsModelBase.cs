using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ServiceModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Search filter that limits transactions to one lot.
    /// </summary>
    public class LITransactionSearchArgsModelBase : ModelBase
    {
        #region Declarations

        /// <summary>
        /// Not nullable, so an unset filter holds 0 instead of "no filter".
        /// </summary>
        private int _lILotId;
        #endregion

        #region Properties

        /// <summary>
        /// The result set will only include the Transactions that are related to the Lot with the supplied Lot Id.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LI Lot Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("LI Lot Id")]
        public virtual int LILotId
        {
            get { return _lILotId; }
            set
            {
                // Notifies only when the lot id really changes, so setting the same id again
                // raises nothing.
                if (value != _lILotId)
                {
                    _lILotId = value;
                    OnPropertyChanged(value, nameof(LILotId));
                }
            }
        }

        #endregion
    }
}
