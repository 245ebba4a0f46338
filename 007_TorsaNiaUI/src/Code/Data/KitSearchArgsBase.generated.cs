/*
 * Carries the search criteria for kits: an optional patient id with optional paging. Each value is
 * stored through a setter that skips equal values and otherwise calls OnPropertyChanged from
 * ModelBase.
 */
using TorsaNia.Shared;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class KitSearchArgsModelBase: ModelBase
	{
		/// <summary>
		/// Unlike the kit item search, this filter id is nullable, so an unset PatientId stays null
		/// and is distinct from 0. Its description attribute also names a parent table.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patiient Id", Description = "", ParentTable = "PATIENT")]
		[DisplayName("Patiient Id")]
		public virtual int? PatientId
		{
			get
			{
				return _patientId;
			}
			set
			{
				if(value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _patientId;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "")]
		[DisplayName("Page")]
		public virtual int? Page
		{
			get
			{
				return _page;
			}
			set
			{
				if(value == _page) return;
				_page = value;
				OnPropertyChanged(value);
			}
		}
		private int? _page;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "")]
		[DisplayName("Page Size")]
		public virtual int? PageSize
		{
			get
			{
				return _pageSize;
			}
			set
			{
				if(value == _pageSize) return;
				_pageSize = value;
				OnPropertyChanged(value);
			}
		}
		private int? _pageSize;

	}
}
