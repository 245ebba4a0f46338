/*
 * Describes one node of the problem list. The same shape covers patient problems and medications,
 * which is why fields that apply to only one kind are nullable. The medication type fields and the
 * discontinued and filled flags concern medications. ProblemSource concerns patient problems.
 * Every node carries a folder type, a description and a flag for whether it has children.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Problem;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Problem
{
	[TypeScriptCodeGen]
	public class ProblemListItemModel : ModelBase
	{
		public ProblemListItemModel() { }

		/// <summary>
		/// Id alone does not say which kind of item it keys, so read it together with
		/// MedicationEntityType or ProblemSource.
		/// </summary>
		[PropertyDescription(Label = "Id", Description = "Primary Key of the associated item")]
		public int? Id { get; set; }

		[PropertyDescription(Label = "Med Entity Type", Description = "Model Type of the associated item if it's a medication")]
		public MedicationEntityType? MedicationEntityType { get; set; }
		
		[PropertyDescription(Label = "Med Type", Description = "Med Type of the item if it's a medication")]
		public MedicationType? MedicationType { get; set; }

		[PropertyDescription(Label = "Problem Source", Description = "Source if item is a Patient Problem")]
		public ProblemSource? ProblemSource { get; set; }

		[PropertyDescription(Label = "Active", Description = "Active")]
		public bool? Active { get; set; }
		
		[PropertyDescription(Label = "Encounter Id", Description = "Id of the associate encounter if there is one")]
		public int? AssociatedEncounterId { get; set; }

		[PropertyDescription(Label = "Discontinued", Description = "Is this med discontinued")]
		public bool? IsDiscontinued { get; set; }

		[PropertyDescription(Label = "Filled", Description = "Is this med filled")]
		public bool? IsFilled { get; set; }


		/// <summary>
		/// FolderType is not nullable, so every node names a folder, and an unset node defaults to
		/// the enum's zero value.
		/// </summary>
		[PropertyDescription(Label = "Folder Type")]
		public ProblemListFolderType FolderType { get; set; }
		
		[PropertyDescription(Label = "Description")]
		public string Description { get; set; }

		[PropertyDescription(Label = "Create User")]
		public string CreateUser { get; set; }

		[PropertyDescription(Label = "Create Date")]
		public DateTime? CreateDate { get; set; }

		[PropertyDescription(Label = "Ordered Med Date")]
		public DateTime? MedOrderDate { get; set; }

		[PropertyDescription(Label = "Tool Tip")]
		public string ToolTip { get; set; }

		/// <summary>
		/// This is only a flag, because the model carries no child nodes itself.
		/// </summary>
		[PropertyDescription(Label = "Has Children", Description = "When true node has children")]
		public bool HasChildren { get; set; }
	}
}
