/*
 * Holds static helpers that each open one generic editor in a render tree and add its attributes.
 * Every attribute value arrives with its own sequence number. Because the methods are generic over
 * the data and value types, those types are inferred from the arguments passed instead of being
 * named by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Editors;

namespace __Blazor.TorsaNia.UI.Pages.Patient.Medication.Outside.OutsidePharmacyFinder
{
    /// <summary>
    /// The editors OutsidePharmacyFinder's render tree opens through these helpers, each with the
    /// parameters its call passes (type inference for the generic editors).
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Opens a DxComboBox&lt;TData, TValue&gt;. TData is inferred from the item collection and
        /// TValue from the value, callback and expression, which must all agree on one type. seq
        /// numbers the component, and each __seqN numbers the attribute after it.
        /// </summary>
        public static void CreateDxComboBox_0<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, IEnumerable<TData> __arg0, int __seq1, string __arg1, int __seq2, string __arg2, int __seq3, string __arg3, int __seq4, DropDownTriggerMode __arg4, int __seq5, ListSearchMode __arg5, int __seq6, ListSearchFilterCondition __arg6, int __seq7, TValue __arg7, int __seq8, EventCallback<TValue> __arg8, int __seq9, Expression<Func<TValue>> __arg9)
        {
            __builder.OpenComponent<DxComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "Data", __arg0);
            __builder.AddAttribute(__seq1, "ValueFieldName", __arg1);
            __builder.AddAttribute(__seq2, "TextFieldName", __arg2);
            // Passed as a lowercase attribute name rather than a component parameter name.
            __builder.AddAttribute(__seq3, "autocomplete", __arg3);
            __builder.AddAttribute(__seq4, "DropDownTriggerMode", __arg4);
            __builder.AddAttribute(__seq5, "SearchMode", __arg5);
            __builder.AddAttribute(__seq6, "SearchFilterCondition", __arg6);
            __builder.AddAttribute(__seq7, "Value", __arg7);
            __builder.AddAttribute(__seq8, "ValueChanged", __arg8);
            // Value, ValueChanged and ValueExpression together make the two-way binding. The
            // expression identifies the bound field for validation messages.
            __builder.AddAttribute(__seq9, "ValueExpression", __arg9);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens a CyvirenComboEnum&lt;TValue&gt; over the enum type given in __arg0, with the same
        /// Value, ValueChanged and ValueExpression binding trio.
        /// </summary>
        public static void CreateCyvirenComboEnum_1<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, Type __arg0, int __seq1, TValue __arg1, int __seq2, EventCallback<TValue> __arg2, int __seq3, Expression<Func<TValue>> __arg3)
        {
            __builder.OpenComponent<CyvirenComboEnum<TValue>>(seq);
            __builder.AddAttribute(__seq0, "EnumType", __arg0);
            __builder.AddAttribute(__seq1, "Value", __arg1);
            __builder.AddAttribute(__seq2, "ValueChanged", __arg2);
            __builder.AddAttribute(__seq3, "ValueExpression", __arg3);
            __builder.CloseComponent();
        }
    }
}
