/*
 * Lists one pending import with its id, file identifier, import type and creation date. It is
 * built either empty, for binding, or copied field by field from a PendingImportSearchResult.
 */
using SelveMex.Common.BLL.Services.Entities;
using SelveMex.Common.BLL.Services.Model;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class PendingImportModel : ModelBase
    {
        public PendingImportModel() { }

        public PendingImportModel(PendingImportSearchResult searchResult)
        {
            ImportId = searchResult.ImportId;
            FileIdentifier = searchResult.FileIdentifier;
            ImportType = searchResult.ImportType;
            CreateDate = searchResult.CreateDate;
        }

        /// <summary>
        /// The import id is non-nullable, so it reads 0 when not supplied.
        /// </summary>
        [PropertyDescription(Label = "Import Id")]
        public int ImportId { get; set; }

        [PropertyDescription(Label = "File Identifier")]
        public string FileIdentifier { get; set; }

        [PropertyDescription(Label = "Import Type")]
        public ImportType ImportType { get; set; }

        /// <summary>
        /// CreateDate is non-nullable, so an instance made with the parameterless constructor reads
        /// DateTime.MinValue until it is set.
        /// </summary>
        [PropertyDescription(Label = "Create Date")]
        public DateTime CreateDate { get; set; }
    }    
}
