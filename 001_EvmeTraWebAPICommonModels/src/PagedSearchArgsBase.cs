/*
 * Adds paging to search arguments: validation also rejects a PageSize above MaxPageSize.
 * GetSortExpression, GetPageSize and GetPagingArg each validate first and throw if validation
 * fails. Subclasses must supply UniqueField and DefaultSortOrder, and may override the page size
 * limits (100 maximum, 15 default).
 */
using System.Collections.Generic;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;

namespace EvmeTra.WebAPI.Common.Models
{
	public abstract class PagedSearchArgsBase : SearchArgsBase
	{
		protected PagedSearchArgsBase()
		{
			AllowableSortFields = new List<string>();
		}

		public List<string> AllowableSortFields { get; set; }

		protected override bool InternalValidate()
		{
			// The base result is ignored because the total count of ValidationErrors below decides
			// the outcome, so errors from both levels combine.
			base.InternalValidate();

			if (this.PageSize > MaxPageSize)
			{
				string message = string.Format("Page Size is greater than the default page size of {0}", this.MaxPageSize);

				this.ValidationErrors.Add(new PropertyValidationError(message, nameof(PageSize)));
			}

			return this.ValidationErrors.Count == 0;
		}

		public string GetSortExpression()
		{
			ValidateAndThrow();
			return DefaultSortOrder.SortExpression;
		}

		public int GetPageSize()
		{
			ValidateAndThrow();
			// A null PageSize falls back to DefaultPageSize, so with no overrides it resolves to
			// 15.
			return this.PageSize ?? this.DefaultPageSize;
		}

		public PagingArg GetPagingArg()
		{
			ValidateAndThrow();

			// A missing Page is treated as page 1; with Page and PageSize both null this yields
			// PagingArg(UniqueField, 15, 1).
			return new PagingArg(this.UniqueField, this.GetPageSize(), this.Page.GetValueOrDefault(1));
		}

		private void ValidateAndThrow()
		{
			if (!this.Validate())
			{
				throw new DravivelException("SearchArgs is not valid.");
			}
		}

		protected virtual int MaxPageSize
		{
			get { return 100; }
		}

		protected virtual int DefaultPageSize
		{
			get { return 15; }
		}

		public bool PagingRequested
		{
			// Only Page decides this; setting PageSize alone does not count as a paging request.
			get { return this.Page.HasValue; }
		}

		/// <summary>
		/// Both paging properties carry PropertyDescription, the attribute the criteria check in
		/// SearchArgsBase looks for, so a set Page can satisfy that check by itself.
		/// </summary>
		[PropertyDescription(Label = "Page")]
		public int? Page { get; set; }

		[PropertyDescription(Label = "Page Size")]
		public int? PageSize { get; set; }

		public abstract string UniqueField { get; }
		protected abstract SortFields DefaultSortOrder { get; }
	}
}
