/*
 * Exposes one whiteboard order as read-only by passing each property through to the wrapped
 * WhiteboardOrderView at the moment it is read. Nothing is copied out of the view in the
 * constructor. With the parameterless constructor every property reads as null, except
 * IsLocalInventory, which reads as false.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Whiteboard
{
    [TypeScriptCodeGen]
    public class WhiteboardOrderModel
    {
        /// <summary>
        /// Null when built with the parameterless constructor; every getter guards it with ?. so
        /// reading a property never fails because the view is missing.
        /// </summary>
        private readonly WhiteboardOrderView view;

        public WhiteboardOrderModel()
        {}

        public WhiteboardOrderModel(WhiteboardOrderView view)
        {
            this.view = view;
        }

        [PropertyDescription(Label = "ID", Hint = "The unique identifier for the order.")]
        public int? Id { get { return view?.Id; } }

        [PropertyDescription(Label = "Type Discriminator", Hint = "The type discriminator for the order.")]
        public string TypeDiscrim { get { return view?.TypeDiscrim; } }

        [PropertyDescription(Label = "Encounter ID", Hint = "The ID of the encounter associated with the order.")]
        public int? EncounterId { get { return view?.EncounterId; } }

        [PropertyDescription(Label = "Description", Hint = "The description of the order.")]
        public string Description { get { return view?.Description; } }

        [PropertyDescription(Label = "Collect Date", Hint = "The date the order was collected.")]
        public DateTime? CollectDate { get { return view?.CollectDate; } }

        [PropertyDescription(Label = "Interface ID", Hint = "The interface ID associated with the order.")]
        public int? InterfaceId { get { return view?.InterfaceId; } }

        [PropertyDescription(Label = "Quantity Remaining", Hint = "The remaining quantity of the order.")]
        public int? QuantityRemaining { get { return view?.QuantityRemaining; } }

        [PropertyDescription(Label = "Is Filled", Hint = "True if at least one med has been dispensed. For Procedures it is true if all units have been dispensed. For Immunizations it is true if it has been dispensed.")]
        public bool? IsFilled { get { return view?.IsFilled; } }

        [PropertyDescription(Label = "Whiteboard Status", Hint = "The status of the whiteboard.")]
        public WhiteboardStatus? WhiteboardStatus { get { return view?.WhiteboardStatus; } }

        /// <summary>
        /// The only non-nullable property: when there is no view, ?? turns the missing value into
        /// false.
        /// </summary>
        [PropertyDescription(Label = "Is Local Inventory", Hint = "True if the order is in local inventory.")]
        public bool IsLocalInventory { get { return view?.IsLocalInventory ?? false; } }
    }
}
