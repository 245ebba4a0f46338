using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Editors;

namespace __Blazor.TorsaNia.UI.Pages.Patient.Sport.ExposureFinder
{
    /// <summary>
    /// The editor ExposureFinder's render tree opens through this helper, with the parameters its
    /// call passes (type inference for the generic check box).
    /// </summary>
    internal static class TypeInference
    {
        public static void CreatePhsCheckBox_0<T>(RenderTreeBuilder __builder, int seq, int __seq0, T __arg0, int __seq1, EventCallback<T> __arg1, int __seq2, Expression<Func<T>> __arg2)
        {
            __builder.OpenComponent<PhsCheckBox<T>>(seq);
            __builder.AddAttribute(__seq0, "Checked", __arg0);
            __builder.AddAttribute(__seq1, "CheckedChanged", __arg1);
            __builder.AddAttribute(__seq2, "CheckedExpression", __arg2);
            __builder.CloseComponent();
        }
    }
}
