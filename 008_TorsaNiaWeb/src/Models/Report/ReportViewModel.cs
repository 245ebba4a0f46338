/*
 * Shapes report data for the client. ParameterPromptModel copies a query parameter prompt's
 * settings and pairs them with the lookup items to show. ReportViewModel turns flat lists of
 * folders and reports into a tree. Build picks the root folders, and each folder constructor
 * recursively adds its child folders and then its reports, with each group sorted by name.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Query;
using SelveMex.Common.BLL.Report;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Web.Models.Lookup;
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Report
{
    [TypeScriptCodeGen]
    public class ParameterPromptModel
    {
        /// <summary>
        /// Copies the prompt settings as they are; the lookup list is stored by reference, so later
        /// changes to that list show through this model.
        /// </summary>
        public ParameterPromptModel(ParameterPrompt pp, List<LookupItem> lookupItems)
        {
            this.Label = pp.Label;
            this.DataType = pp.DataType;
            this.LogicalFieldType = pp.LogicalFieldType;
            this.ShowLogicalFieldType = pp.ShowLogicalFieldType;
            this.ReadOnly = pp.ReadOnly;
            this.DefaultValue = pp.DefaultValue;
            this.DefaultExpression = pp.DefaultExpression;
            this.SupportsDefaultExpression = pp.SupportsDefaultExpression;
            this.SupportsLookup = pp.SupportsLookup;
            // The editor starts from the prompt's ParameterValue rather than from DefaultValue, so
            // the current value and the default reach the client separately.
            this.InitialEditorValue = pp.ParameterValue;
            this.LookupItems = lookupItems;
        }
        [PropertyDescription(Label = "Label", Hint = "The label presented to the user when the query is run.", Required = true)]
        public string Label { get; set; }

        [PropertyDescription(Label = "Data Type", Hint = "The type of the data for this parameter.", Required = true)]
        public DataType DataType { get; set; }

        [PropertyDescription(Label = "Label", Hint = "The Logical Field Type for the Data Type selected.")]
        public LogicalFieldType LogicalFieldType { get; set; }

        [PropertyDescription(Label = "Show Logical Field Type", Hint = "Show the Logical Field Type for the Data Type selected.")]
        public bool ShowLogicalFieldType { get; set; }

        [PropertyDescription(Label = "Read Only", Hint = "When true the prompt cannot be modified by the user although it is displayed.")]
        public bool ReadOnly { get; set; }

        [PropertyDescription(Label = "Default Value", Hint = "The default value presented when the prompt is displayed.")]
        public object DefaultValue { get; set; }

        [PropertyDescription(Label = "Default Expression", Hint = "Evaluates to a default value.")]
        public DefaultExpression? DefaultExpression { get; set; }

        [PropertyDescription(Label = "Supports Default Expression", Hint = "When true the prompt supports a default expression.")]
        public bool SupportsDefaultExpression { get; set; }

        [PropertyDescription(Label = "Supports Lookup", Hint = "When true the prompt supports a lookup.")]
        public bool SupportsLookup { get; set; }

        //will either be null, the expression or the default value
        [PropertyDescription(Label = "Initial Editor Value", Hint = "Will either be null, the default expression or default value")]
        public object InitialEditorValue { get; set; }

        [PropertyDescription(Label = "Lookup Items", Hint = "The list of items to display in a lookup.")]
        [TypeScriptCodeGenReference("LookupItem", "")]
        public List<LookupItem> LookupItems { get; set; }
    }

    [TypeScriptCodeGen]
    public class ReportViewModel : ModelBase
    {
        [TypeScriptCodeGenReference("ReportViewModel", "")]
        [PropertyDescription(Label = "Items")]
        public List<ReportViewModel> Items { get; set; } = new List<ReportViewModel>();

        /// <summary>
        /// Leaf node for a single report; IsFolder stays false and Items stays the empty list from
        /// its initializer.
        /// </summary>
        public ReportViewModel(ReportBLL report)
        {
            Id = report.ReportId;
            Name = report.Name;
            // A null IsPublished is shown as unpublished.
            IsPublished = report.IsPublished ?? false;
            PublishContext = report.PublishContext;
            Description = report.Description;
        }

        /// <summary>
        /// Folder node. Its Id is taken from FolderId, which must have a value, or reading .Value
        /// throws InvalidOperationException.
        /// </summary>
        public ReportViewModel(ReportFolderBLL folder, List<ReportFolderBLL> allFolders, List<ReportBLL> allReports)
        {
            Id = folder.FolderId.Value;
            Name = folder.Name;
            IsFolder = true;

            // Child folders are those whose ParentFolderId equals this FolderId. Each child
            // recurses with the full lists, so the parent links must form a tree for the recursion
            // to end.
            foreach (var f in allFolders.Where(f => f.ParentFolderId == folder.FolderId).OrderBy(f => f.Name))
            {
                Items.Add(new ReportViewModel(f, allFolders, allReports));
            }

            // Reports are matched on ReportFolderId, a different property from the FolderId used
            // for child folders. They are added after the folders. Example: a folder holding
            // subfolder B and report A gives Items [B, A]. A report whose ReportFolderId matches
            // no folder is never placed in the tree.
            foreach (var f in allReports.Where(f => f.ReportFolderId == folder.ReportFolderId).OrderBy(f => f.Name))
            {
                Items.Add(new ReportViewModel(f));
            }
        }

        /// <summary>
        /// Roots are folders with no ParentFolderId, and they keep the order of the input list
        /// instead of being sorted by name. Empty input gives an empty list.
        /// </summary>
        public static List<ReportViewModel> Build(List<ReportFolderBLL> allFolders, List<ReportBLL> allReports)
        {
            var result = new List<ReportViewModel>();

            foreach (var f in allFolders.Where(f => !f.ParentFolderId.HasValue))
            {
                result.Add(new ReportViewModel(f, allFolders, allReports));
            }

            return result;
        }

        [PropertyDescription(Label = "Folder or Report Id")]
        public int? Id { get; set; }


        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }


        [PropertyDescription(Label = "Is Folder")]
        public bool IsFolder { get; set; }


        [PropertyDescription(Label = "Is Published")]
        public bool IsPublished { get; set; }


        [PropertyDescription(Label = "Publish Context")]
        public ReportPublishContext? PublishContext { get; set; }


        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }


    }

}
