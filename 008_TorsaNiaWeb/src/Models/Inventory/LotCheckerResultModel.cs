/*
 * Turns a LotCheckerResult into a client model. It copies the message, lot and Rx numbers,
 * clinical code and status, and takes the lot id from the matched lot when there is one.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Medication;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LotCheckerResultModel : ModelBase
    {
        public LotCheckerResultModel() { }

        public LotCheckerResultModel(LotCheckerResult l)
        {
            ErrorMsg = l.ErrorMsg;
            LotNumber = l.LotNumber;
            RxNumber = l.RxNumber;
            ClinicalCodeId = l.ClinicalCodeId;
            Status = l.Status;
            // When a lot was matched, its ClinicalCodeId replaces the one copied from the result
            // just above. Without a lot, LiLotId stays null and the result's code is kept.
            if (l.Lot != null)
            {
                LiLotId = l.Lot.LiLotId;
                ClinicalCodeId = l.Lot.ClinicalCodeId;
            }
        }

        [PropertyDescription(Label = "Error Message")]
        public string ErrorMsg { get; set; }

        [PropertyDescription(Label = "LI LotId")]
        public int? LiLotId { get; set; }

        [PropertyDescription(Label = "Lot Number")]
        public string LotNumber { get; set; }

        [PropertyDescription(Label = "Rx Number")]
        public string RxNumber { get; set; }
        
        [PropertyDescription(Label = "Clinical Code Id")]
        public int? ClinicalCodeId { get; set; }
        
        [PropertyDescription(Label = "Status")]
        public LotCheckResultStatus Status { get; set; }
    }
}
