/*
 * Holds the arguments for an encounter search: a required patient number plus an optional page and
 * page size, each a nullable int. Each setter skips the OnPropertyChanged call when the new value
 * equals the stored one. The DataAnnotations attributes let a validator reject a missing
 * PatientId.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class EncounterFinderViewSearchArgsModelBase : ModelBase
    {
        #region Backing Fields

        private int? _patientId;
        private int? _page;
        private int? _pageSize;

        #endregion
        #region Properties

        /// <summary>
        /// The unique number of the Patient that the Encounter is associated with.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Patient ID",
			Description = "The Patient that the Encounter is associated with.",
			Hint = "The Patient that the Encounter is associated with.",
            ParentTable = "PATIENT")]
		[DisplayName("Patient ID")]
		[Required(ErrorMessage = "Patient ID is required")]
		public virtual int? PatientId
        {
			get { return _patientId; }
			set
			{
				// Equality on int? treats null == null as equal, so clearing an already empty
				// PatientId makes no OnPropertyChanged call, while 5 replacing null does. Required
				// only fails validation; the setter itself still stores null.
				if (value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Page",
			Description = "",
			Hint = "",
            ParentTable = "")]
		[DisplayName("Page")]
		public virtual int? Page
        {
			get { return _page; }
			set
			{
				if (value == _page) return;
				_page = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Neither Page nor PageSize has a range check here, so zero or negative values are stored
        /// as given.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Page Size",
			Description = "",
			Hint = "",
            ParentTable = "")]
		[DisplayName("Page Size")]
		public virtual int? PageSize
        {
			get { return _pageSize; }
			set
			{
				if (value == _pageSize) return;
				_pageSize = value;
				OnPropertyChanged(value);
			}
		}
        #endregion
    }
}
