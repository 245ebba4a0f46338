/*
 * Where an element's label sits in a two-column layout, each value with a display Description.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.Shared.Models.Forms
{
    public enum LabelPlacement
    {
        [Description("Span Both Columns")]
        BothColumns,
        [Description("Left Column")]
        LeftColumn,
        [Description("Right Column")]
        RightColumn
    }
}
