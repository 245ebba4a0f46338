/*
 * Carries the criteria for a medication code folder search: a single MedicationType value and a
 * list of division IDs, each setter calling the inherited OnPropertyChanged only when the stored
 * value actually changes.
 */
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TorsaNia.UI.Code;


namespace TorsaNia.UI.Code.Data
{
	public class MedicationViewCodeFolderSearchArgsModelBase : ModelBase
	{

        #region Model Properties
        private MedicationType _medicationType;
        /// <summary>
        /// Model object property for MedicationType
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Medication Type")]
        public virtual MedicationType MedicationType
        {
            get { return _medicationType; }
            set
            {
                // The field starts at the type's default value, so assigning that same default to
                // a new instance returns here silently.
                if (value == _medicationType) return;

                _medicationType = value;
                OnPropertyChanged(value, "MedicationType");
            }
        }
        #endregion

        #region List Types 
        private List<int> _divisionIds = new List<int>();
        /// <summary>
        /// Model collection property for DivisionIds
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Ids", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Division Ids")]
        public virtual List<int> DivisionIds
        {
            get { return _divisionIds; }
            set
            {
                // List == compares references: assigning a different list holding the same IDs
                // notifies, while Add or Remove on the current list bypasses the setter and raises
                // nothing.
                if (value == _divisionIds) return;

                _divisionIds = value;
                OnPropertyChanged(value, "DivisionIds");
            }
        }
        #endregion
    }
}
