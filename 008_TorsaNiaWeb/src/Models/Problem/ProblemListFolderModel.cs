/*
 * Mirrors a tree of problem list folders. The converting constructor copies type, display order
 * and open state, then converts each child folder the same way. A whole tree is therefore built by
 * passing in only its root.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Problem;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Problem
{
	[TypeScriptCodeGen]
	public class ProblemListFolderModel : ModelBase
	{
		public ProblemListFolderModel() { }

		public ProblemListFolderModel(ProblemListFolder from)
		{
			this.FolderType = from.FolderType;
			this.VisibleIndex = from.VisibleIndex;
			this.Open = from.Open;
			// The recursion stops at folders with an empty Children list. A null Children on any
			// source folder makes Select throw here.
			this.Children = from.Children.Select((ProblemListFolder x) => new ProblemListFolderModel(x)).ToList();
		}

		[PropertyDescription(Label = "Folder Type")]
		public ProblemListFolderType FolderType { get; set; }

		[PropertyDescription(Label = "Visible Index")]
		public decimal VisibleIndex { get; set; }

		[PropertyDescription(Label = "Is Open")]
		public bool Open { get; set; }

		[TypeScriptCodeGenReference("ProblemListFolder", "")]
		[PropertyDescription(Label = "Children")]
		public List<ProblemListFolderModel> Children { get; set; }

		/// <summary>
		/// The converting constructor does not fill LastReviewed and LastReviewedBy, so they stay
		/// null unless they are set afterwards.
		/// </summary>
		[PropertyDescription(Label = "Last Reviewed")]
		public System.DateTime? LastReviewed { get; set; }

		[PropertyDescription(Label = "Last Reviewed By")]
		public string LastReviewedBy { get; set; }
	}
}
