/*
 * Model for an OutsideProviderBLL, whose reading from the entity is done by the base class
 * constructor.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Linq;
using System.Web;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class OutsideProviderModel : OutsideProviderModelBase
    {
        public OutsideProviderModel() {}

        /// <summary>
        /// All population from bllObj happens in the base constructor; this class adds no mapping
        /// of its own.
        /// </summary>
        public OutsideProviderModel(OutsideProviderBLL bllObj) : base(bllObj) {}

        protected override void InternalMapToEntity(OutsideProviderBLL entity)
        {
            throw new NotImplementedException("Todo");
        }
    }
}
