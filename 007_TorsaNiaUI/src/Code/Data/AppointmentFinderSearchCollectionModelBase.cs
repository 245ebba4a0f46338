/*
 * Holds the saved appointment finder searches as one model. The Searches list starts empty rather
 * than null, so callers can add to it or enumerate it without a null check.
 */
using System.Collections.Generic;

using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;

using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Data
{
    public class AppointmentFinderSearchCollectionModelBase : ModelBase
    {
        #region Properties

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Saved Searches", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Saved Searches")]
        public virtual List<AppointmentFinderSearchModel> Searches { get; set; } = new List<AppointmentFinderSearchModel>();
        
        #endregion
    }
}
