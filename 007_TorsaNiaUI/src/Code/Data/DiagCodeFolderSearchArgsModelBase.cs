/*
 * Carries a list of division IDs as search input and notifies only when the list reference itself
 * changes.
 */
using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data;

public partial class DiagCodeFolderSearchArgsModelBase : ModelBase
{
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Ids", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Division Ids")]
    public virtual List<int> DivisionIds 
    { 
        get
        {
            return _divisionIds;
        } 
        set
        {
            // List == compares references, so calling Add on the current list raises nothing,
            // while assigning a separate list with equal contents still notifies.
            if (value == _divisionIds) return;
            _divisionIds = (List<int>)value;
            OnPropertyChanged(value, "DivisionIds");
        }
    }

    private List<int> _divisionIds = new List<int>();
}
