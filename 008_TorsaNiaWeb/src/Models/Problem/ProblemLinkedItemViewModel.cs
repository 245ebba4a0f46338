/*
 * Presents one item linked to a patient problem, such as an encounter or an order, with its date,
 * note and division. The converting constructor fills it from a ProblemLinkedItemView through the
 * mapper. The empty constructor leaves every value unset and the type at its enum default.
 */
using System;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Problem
{
	[TypeScriptCodeGen]
	public class ProblemLinkedItemViewModel : ModelBase
	{
		public ProblemLinkedItemViewModel() { }

		/// <summary>
		/// Back is the direction that reads values from the given view into this model, the reverse
		/// of the Front direction that the entity-filling models use.
		/// </summary>
		public ProblemLinkedItemViewModel(ProblemLinkedItemView from)
		{
			Mapper.MapAll(this, from, MapDirection.Back);
		}

		[PropertyDescription(Label = "Description", Hint = "A Description of the Item")]
		public string Description { get; set; }

		[PropertyDescription(Label = "Date", Hint = "If the Associated Item is an Encounter, this is the Encounter Date.  If the Associated Item is an Order, this is the Date that the Order was placed.")]
		public DateTime? LinkedItemDate { get; set; }

		[PropertyDescription(Label = "Linked Item Type")]
		public ProblemLinkedItemType LinkedItemType { get; set; }

		[PropertyDescription(Label = "Item Link Id")]
		public int? ItemLinkId { get; set; }

		[PropertyDescription(Label = "Linked Item Id")]
		public int? LinkedItemId { get; set; }

		[PropertyDescription(Label = "Patient Problem Id")]
		public int? PatientProblemId { get; set; }

		[PropertyDescription(Label = "Note")]
		public string Note { get; set; }

		/// <summary>
		/// This is different from LinkedItemDate: it is the date the item entered the system, not
		/// the encounter date or order date.
		/// </summary>
		[PropertyDescription(Label = "Create Date", Hint = "The Date the Item was added to the system")]
		public DateTime? LinkedItemCreateDate { get; set; }

		[PropertyDescription(Label = "Division Id", Hint = "The Division Id that the Item is associated with")]
		public int? DivisionId { get; set; }
	}
}
