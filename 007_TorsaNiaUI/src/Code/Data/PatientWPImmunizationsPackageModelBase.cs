/*
 * Groups a patient's immunization-related records into one model. It holds lists of immunizations,
 * disease incidences, exemptions, exposures, tuberculosis information and titers, plus the names
 * of visible additional demographic fields. Every list starts empty, so a fresh instance can be
 * enumerated without null checks. Only VisibleAddlDemoFieldNames calls OnPropertyChanged, and only
 * when a different list instance is assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.Shared;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data;
namespace TorsaNia.UI.Code.Data
{
	/// <summary>
    ///The base class for PatientWPImmunizationsPackageModel.
    /// </summary>
	public class PatientWPImmunizationsPackageModelBase : ModelBase
	{

		#region public properties

		/// <summary>
		/// The field starts as an empty list, so the getter returns a usable list until someone
		/// assigns null.
		/// </summary>
		private List<string> _visibleAddlDemoFieldNames = new List<string>();

		///<summary>
		///Addl. Demo Field Names
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Addl. Demo Field Names", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Addl. Demo Field Names")]
		public virtual List<string> VisibleAddlDemoFieldNames
		{
			get { return _visibleAddlDemoFieldNames; }
			set
			{
				// List == compares references. Assigning a new list with the same contents still
				// notifies, while Add or Remove on the current list never reaches this setter and
				// raises nothing.
				if (value == _visibleAddlDemoFieldNames) return;
				_visibleAddlDemoFieldNames = value;
				OnPropertyChanged(value, "VisibleAddlDemoFieldNames");
			}
		} // property VisibleAddlDemoFieldNames

		///<summary>
		///Immunizations
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunizations", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Immunizations")]
		public virtual List<TorsaNia.UI.Code.Data.Encounter.Immunizations.ImmunizationModel> Immunizations
		{
			// This is an auto-property with no change notification. Replacing or mutating the list
			// is not reported, and assigning null replaces the initial empty list. The same holds
			// for the other record lists below.
			get;
			set;
		} = new List<TorsaNia.UI.Code.Data.Encounter.Immunizations.ImmunizationModel>();

		///<summary>
		///Disease Incidences
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Disease Incidences", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Disease Incidences")]
		public virtual List<ImmDiseaseIncidenceModel> DiseaseIncidences
		{
			get;
			set;
		} = new List<ImmDiseaseIncidenceModel>();

		///<summary>
		///Exemptions
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exemptions", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Exemptions")]
		public virtual List<ImmExemptionModel> Exemptions
		{
			get;
			set;
		} = new List<ImmExemptionModel>();

		///<summary>
		///Exposures
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exposures", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Exposures")]
		public virtual List<ImmExposureModel> Exposures
		{
			get;
			set;
		} = new List<ImmExposureModel>();

		///<summary>
		///Tuberculosis Infos
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tuberculosis Infos", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Tuberculosis Infos")]
		public virtual List<ImmTBInfoModel> TBInfos
		{
			// Holds ImmTBInfoModel entries, the derived form of the tuberculosis record model, for
			// this patient.
			get;
			set;
		} = new List<ImmTBInfoModel>();

		///<summary>
		///Titers
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Titers", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Titers")]
		public virtual List<ImmTiterModel> Titers
		{
			get;
			set;
		} = new List<ImmTiterModel>();
		#endregion //public properties
	} // class PatientWPImmunizationsPackageModelBase
} // namespace TorsaNia.UI.Code.Data
