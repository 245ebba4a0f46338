/*
 * Defines a tree node contract with an id, a has-children flag and a settable list of child nodes
 * of the same type.
 */
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data.Encounter;

public interface IServicesOrdersTreeItem
{
    string ItemId { get; }
    bool HasChildren { get; }
    List<IServicesOrdersTreeItem> Children { get; set; }
}
