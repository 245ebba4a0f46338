/*
 * Request and response models for drug monograph lookups. MonographRequestModel carries an
 * optional numeric Medid and a string Pmid. MonographResultModel returns a list of
 * DrugMonographModel links, each built from a MonographItem's URL and title, along with a single
 * patient monograph URL.
 */
using System.Collections.Generic;

using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
    /// <summary>
    /// A single drug monograph link
    /// </summary>
    [TypeScriptCodeGen]
    public class DrugMonographModel : ModelBase
    {
        public DrugMonographModel() { }

        /// <summary>
        /// Url and Title are get-only, so this constructor is their only writer; a null
        /// monographItem throws, and the parameterless constructor leaves both null.
        /// </summary>
        public DrugMonographModel(MonographItem monographItem)
        {
            Url = monographItem.MonographUrl;
            Title = monographItem.MonographTitle;
        }

        
        [PropertyDescription(Label = "Url")]
        public string Url { get; }

        [PropertyDescription(Label = "Title")]
        public string Title { get; }
    }
    
    /// <summary>
    /// Request to Get DrugMonographs
    /// </summary>
    [TypeScriptCodeGen]
    public class MonographRequestModel : ModelBase
    {
        [PropertyDescription(Label = "Medid")] 
        public int? Medid { get; set; }
    
        [PropertyDescription(Label = "Pmid")] 
        public string Pmid { get; set; }
    }
    
    /// <summary>
    /// Required Response to Monograph Request
    /// </summary>
    [TypeScriptCodeGen]
    public class MonographResultModel : ModelBase
    {
        /// <summary>
        /// Starts the list empty rather than null so results can be added at once, though the
        /// public setter can still replace it, even with null.
        /// </summary>
        public MonographResultModel()
        {
            DrugMonographs = new List<DrugMonographModel>();
        }

        
        [PropertyDescription(Label = "Drug Monographs")]
        [TypeScriptCodeGenReference("DrugMonograph", "./medication/monograph/drugMonograph")]
        public List<DrugMonographModel> DrugMonographs { get; set; }

        [PropertyDescription(Label = "Patient Monograph")]
        public string PatientMonographUrl { get; set; }
    }
}
