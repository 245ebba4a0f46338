/*
 * An order shown on a whiteboard, with a status text chosen by its type discriminator.
 */
using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Whiteboard
{
    public class WhiteboardOrderModel : WhiteboardOrderModelBase
    {
        public string StatusDesc
        {
            get
            {
                // Labs count as collected once CollectDate has a value, and medications treat a
                // null IsFilled as unfilled. Procedures and immunizations use the enum
                // description, and unknown types get TDB.
                return TypeDiscrim switch {
                    "LabBLL" => CollectDate.HasValue ? "Collected" : "Not Collected",
                    "MedicationBLL" => (IsFilled ?? false) ? "Filled" : "Unfilled",
                    "ProcedureBLL" => EnumHelper.GetEnumDescription(WhiteboardStatus),
                    "ImmunizationBLL" => EnumHelper.GetEnumDescription(WhiteboardStatus),
                    _ => "TDB",
                };
            }
        }
    }
}
