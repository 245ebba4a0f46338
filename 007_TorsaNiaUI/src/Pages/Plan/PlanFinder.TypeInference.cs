/*
 * Lets PlanFinder's render tree place generic editors without naming their type argument. Each
 * helper takes the bound value, its change callback and its expression as typed arguments, so C#
 * infers T, TValue or TItem from them. It then opens the editor, adds one attribute per argument
 * at the sequence number passed beside it, and closes the editor. The sequence numbers come from
 * the call site, so each editor is diffed against the one at the same place in the previous
 * render. The two grid check box helpers share one private builder.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Editors;

namespace __Blazor.TorsaNia.UI.Pages.Plan.PlanFinder
{
    /// <summary>
    /// The editors PlanFinder's render tree opens through these helpers, each with the parameters
    /// its call passes (type inference for the generic editors).
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Binds an enum combo: EnumType is the System.Type whose values the combo lists, and
        /// Value, ValueChanged and ValueExpression form the two-way binding over TValue.
        /// </summary>
        public static void CreateCyvirenComboEnum_0<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, Type __arg0, int __seq1, TValue __arg1, int __seq2, EventCallback<TValue> __arg2, int __seq3, Expression<Func<TValue>> __arg3)
        {
            __builder.OpenComponent<CyvirenComboEnum<TValue>>(seq);
            __builder.AddAttribute(__seq0, "EnumType", __arg0);
            __builder.AddAttribute(__seq1, "Value", __arg1);
            __builder.AddAttribute(__seq2, "ValueChanged", __arg2);
            __builder.AddAttribute(__seq3, "ValueExpression", __arg3);
            __builder.CloseComponent();
        }

        // The first value is the editor's type default, which the check box starts from anyway.
        public static void CreateCyvirenCheckBox_1<T>(RenderTreeBuilder __builder, int seq, int __seq0, T __arg0, int __seq1, T __arg1, int __seq2, EventCallback<T> __arg2, int __seq3, Expression<Func<T>> __arg3)
        {
            // Checked, CheckedChanged and CheckedExpression are the binding triple. __seq0 stays
            // unused, so nothing is written at that sequence number.
            __builder.OpenComponent<CyvirenCheckBox<T>>(seq);
            __builder.AddAttribute(__seq1, "Checked", __arg1);
            __builder.AddAttribute(__seq2, "CheckedChanged", __arg2);
            __builder.AddAttribute(__seq3, "CheckedExpression", __arg3);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Uses the same binding triple as the combo, plus BindValueMode, which sets when the
        /// DevExpress spin editor pushes its value back, and MinValue, the lower bound given in
        /// TItem itself.
        /// </summary>
        public static void CreateCyvirenSpinEdit_2<TItem>(RenderTreeBuilder __builder, int seq, int __seq0, DevExpress.Blazor.BindValueMode __arg0, int __seq1, TItem __arg1, int __seq2, TItem __arg2, int __seq3, EventCallback<TItem> __arg3, int __seq4, Expression<Func<TItem>> __arg4)
        {
            __builder.OpenComponent<CyvirenSpinEdit<TItem>>(seq);
            __builder.AddAttribute(__seq0, "BindValueMode", __arg0);
            __builder.AddAttribute(__seq1, "MinValue", __arg1);
            __builder.AddAttribute(__seq2, "Value", __arg2);
            __builder.AddAttribute(__seq3, "ValueChanged", __arg3);
            __builder.AddAttribute(__seq4, "ValueExpression", __arg4);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Differs from the first combo helper only by the ReadOnly flag, which is added between
        /// EnumType and the value binding.
        /// </summary>
        public static void CreateCyvirenComboEnum_3<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, Type __arg0, int __seq1, bool __arg1, int __seq2, TValue __arg2, int __seq3, EventCallback<TValue> __arg3, int __seq4, Expression<Func<TValue>> __arg4)
        {
            __builder.OpenComponent<CyvirenComboEnum<TValue>>(seq);
            __builder.AddAttribute(__seq0, "EnumType", __arg0);
            __builder.AddAttribute(__seq1, "ReadOnly", __arg1);
            __builder.AddAttribute(__seq2, "Value", __arg2);
            __builder.AddAttribute(__seq3, "ValueChanged", __arg3);
            __builder.AddAttribute(__seq4, "ValueExpression", __arg4);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Both grid check box helpers forward to the same read-only builder with identical
        /// arguments.
        /// </summary>
        public static void CreateCyvirenCheckBox_4<T>(RenderTreeBuilder __builder, int seq, int __seq0, T __arg0, int __seq1, Expression<Func<T>> __arg1, int __seq2, bool __arg2)
            => CreateReadOnlyCheckBox(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2);

        public static void CreateCyvirenCheckBox_5<T>(RenderTreeBuilder __builder, int seq, int __seq0, T __arg0, int __seq1, Expression<Func<T>> __arg1, int __seq2, bool __arg2)
            => CreateReadOnlyCheckBox(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2);

        // A grid cell's check box: shows the value, not enabled.
        static void CreateReadOnlyCheckBox<T>(RenderTreeBuilder __builder, int seq, int __seq0, T __arg0, int __seq1, Expression<Func<T>> __arg1, int __seq2, bool __arg2)
        {
            // Only Checked and its expression are set and no CheckedChanged is passed, so the box
            // displays the value with nothing to report a change to; Enabled comes from the
            // caller.
            __builder.OpenComponent<CyvirenCheckBox<T>>(seq);
            __builder.AddAttribute(__seq0, "Checked", __arg0);
            __builder.AddAttribute(__seq1, "CheckedExpression", __arg1);
            __builder.AddAttribute(__seq2, "Enabled", __arg2);
            __builder.CloseComponent();
        }
    }
}
