/*
 * Serves the lots that can be dispensed for an inventory, immunization or procedure clinical code
 * as lists of LotAllocationModel. Every route reaches the generic LotAllocations, which loads the
 * code entity through the injected finder, returns not found when it is missing, and otherwise
 * wraps each dispensable lot. The ForImmunizationId and ForProcedureId routes first load the
 * encounter record, then pass its ClinicalCodeId to the matching code route.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Extensions.Logging;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Models.Inventory
{
    /// <summary>
    /// LotAllocation controller.
    /// </summary>
    public class LotAllocationController : ApiController
    {
        /// <summary>
        /// Both dependencies come from the constructor and are shared by every action; finder is
        /// also handed to each LotAllocationModel.
        /// </summary>
        private readonly IEntityFinder finder;
        private readonly IHTTPResponseMaker responseMaker;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LotAllocationController(IEntityFinder finder, IHTTPResponseMaker responseMaker) : base()
        {
            this.finder = finder;
            this.responseMaker = responseMaker;
        }

        /// <summary>
        /// LocalInventoryMedCode LotAllocations.
        /// </summary>
        [Route("api/LotAllocation/LocalInventory/{clinicalCodeId:int?}")]
        [HttpGet]
        public HttpResponseMessage GetInvAllocs(int clinicalCodeId) 
        {
            return LotAllocations<LocalInventoryMedCodeBLL>(clinicalCodeId);            
        }

        /// <summary>
        /// Immunizations LotAllocations.
        /// </summary>
        [Route("api/LotAllocation/Immunization/{clinicalCodeId:int?}")]
        [HttpGet]
        public HttpResponseMessage GetImmAllocs(int clinicalCodeId)
        {
            return LotAllocations<ImmunizationCodeBLL>(clinicalCodeId);
        }

        /// <summary>
        /// Immunizations LotAllocations
        /// </summary>
        [Route("api/LotAllocation/ForImmunizationId/{immId:int}")]
        [HttpGet]
        public HttpResponseMessage GetImmAllocsForImmId(int immId)
        {
            // A missing immunization returns not found for immId before its ClinicalCodeId is
            // read.
            var imm = finder.SafeLoad<SelveMex.Common.BLL.Encounter.ImmunizationBLL>(immId);
            if (imm == null)
                return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Encounter.ImmunizationBLL>(Request, immId);
            // Calls the Immunization action directly, so this route gives the same response as
            // that one.
            return GetImmAllocs(imm.ClinicalCodeId.Value);
        }

        /// <summary>
        /// Procedure LotAllocations.
        /// </summary>
        [Route("api/LotAllocation/Procedure/{clinicalCodeId:int?}")]
        [HttpGet]
        public HttpResponseMessage GetProcAllocs(int clinicalCodeId)
        {
            return LotAllocations<ProcedureCodeBLL>(clinicalCodeId);
        }

        /// <summary>
        /// Procedure LotAllocations
        /// </summary>
        [Route("api/LotAllocation/ForProcedureId/{procId:int}")]
        [HttpGet]
        public HttpResponseMessage GetProcAllocsForProcId(int procId)
        {
            // A missing procedure returns not found for procId before its ClinicalCodeId is read.
            var proc = finder.SafeLoad<SelveMex.Common.BLL.Encounter.ProcedureBLL>(procId);
            if (proc == null)
                return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Encounter.ProcedureBLL>(Request, procId);
            return GetProcAllocs(proc.ClinicalCodeId.Value);
        }

        /// <summary>
        /// <typeparam name="T">Must Be Clinical Code</typeparam>
        /// </summary>
        [NonAction]
        public HttpResponseMessage LotAllocations<T>(int clinicalCodeId) 
            where T : SelveMex.Common.BLL.ORMapping.EntityBase, IInventoryCode
        {
            List<LotAllocationModel> allocs = new List<LotAllocationModel>();
            T cc = finder.SafeLoad<T>(clinicalCodeId);
            if (cc == null)
                return responseMaker.CreateNotFoundResponse<T>(Request, clinicalCodeId);
            // A code with no dispensable lots still gives an OK response with an empty list,
            // distinct from the not found response for a missing code.
            foreach (var i in cc.GetDispensableLots())
            {
                LotAllocationModel a = new LotAllocationModel(i, finder);
                allocs.Add(a);
            }
            return responseMaker.CreateOkResponse(Request, allocs);
        }

    } //LotAllocationController
}
