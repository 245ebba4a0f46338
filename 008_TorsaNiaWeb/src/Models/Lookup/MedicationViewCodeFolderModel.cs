using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Encounter.Medication;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

// Model definition file for accessing the MedicationView data from Code Folders.
// Add definitions to remove data sets from the API output, define any additional lookup model behavior, etc.

namespace TorsaNia.Web.Models.Lookup
{
    /// <summary>
    /// A code folder with its medications. The list starts empty, so a folder with no medications
    /// serialises as an empty array, not null.
    /// </summary>
    [TypeScriptCodeGen]
    public class MedicationViewCodeFolderModel : CodeFolderModel
    {
        public MedicationViewCodeFolderModel()
        { }

        public MedicationViewCodeFolderModel(CodeFolderBLL bllObj)
            : base(bllObj)
        { }

        [TypeScriptCodeGenReference("MedicationFinderViewModel", "")]
        [PropertyDescription(Label = "Medications")]
        public List<MedicationFinderViewModel> Medications { get; set; }
            = new List<MedicationFinderViewModel>();
    }

    [TypeScriptCodeGen]
    public class MedicationViewCodeFolderSearchArgs : SearchArgsBase
    {
        /// <summary>
        /// MedicationType is an enum, so an omitted value takes its default. DivisionIds starts
        /// empty rather than null.
        /// </summary>
        [PropertyDescription(Label = "Medication Type")]
        public MedicationType MedicationType { get; set; }

        [PropertyDescription(Label = "Division Ids")]
        public List<int> DivisionIds { get; set; } = new List<int>();
    }
}
