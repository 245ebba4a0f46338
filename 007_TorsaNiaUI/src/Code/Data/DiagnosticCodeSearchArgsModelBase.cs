/*
 * Holds the inputs for a diagnostic-code search: the text to search for, a
 * DiagnosticCodeSearchField choice, an optional code type, and paging values. Each setter skips
 * equal values; otherwise it stores the value and calls the inherited OnPropertyChanged with it
 * and the property name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Data;

public partial class DiagnosticCodeSearchArgsModelBase : ModelBase
{
    /// <summary>
    /// SearchText is required, so null, empty and whitespace-only text fail validation; no length
    /// limit is set.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Search Text", Description = "", Hint = "Search Text", ParentTable = "")]
    [DisplayName("Search Text")]
    [Required(ErrorMessage = "Search Text is required")]
    public virtual string SearchText 
    { 
        get
        {
            return _searchText;
        } 
        set
        {
            if (value == _searchText) return;
            _searchText = value;
            OnPropertyChanged(value, "SearchText");
        }
    }

    private string _searchText;

    /// <summary>
    /// SearchField is a non-nullable enum, so it is never null, and a new instance holds the enum's
    /// default, zero-valued member until something assigns a value.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Search Field", Description = "", Hint = "Search Field", ParentTable = "")]
    [DisplayName("Search Field")]
    public virtual DiagnosticCodeSearchField SearchField 
    { 
        get
        {
            return _searchField;
        } 
        set
        {
            if (value == _searchField) return;
            _searchField = (DiagnosticCodeSearchField)value;
            OnPropertyChanged(value, "SearchField");
        }
    }

    private DiagnosticCodeSearchField _searchField;

    /// <summary>
    /// CodeType is nullable and has no [Required], so leaving it null passes validation.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Type", Description = "", Hint = "Code Type", ParentTable = "")]
    [DisplayName("Code Type")]
    public virtual DiagnosticCodeType? CodeType 
    { 
        get
        {
            return _codeType;
        } 
        set
        {
            if (value == _codeType) return;
            _codeType = (DiagnosticCodeType?)value;
            OnPropertyChanged(value, "CodeType");
        }
    }

    private DiagnosticCodeType? _codeType;

    /// <summary>
    /// Page and PageSize carry no range attributes, so null, zero and negative values all pass
    /// validation in this class.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Page")]
    public virtual int? Page 
    { 
        get
        {
            return _page;
        } 
        set
        {
            if (value == _page) return;
            _page = (int?)value;
            OnPropertyChanged(value, "Page");
        }
    }

    private int? _page;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Page Size")]
    public virtual int? PageSize 
    { 
        get
        {
            return _pageSize;
        } 
        set
        {
            if (value == _pageSize) return;
            _pageSize = (int?)value;
            OnPropertyChanged(value, "PageSize");
        }
    }

    private int? _pageSize;
}
