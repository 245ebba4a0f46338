/*
 * Wraps a DevExpress memo for string text, adding line-break normalization, a length limit taken
 * from a PropertyDescriptionAttribute on the bound property, and an optional validation message.
 * OnInitialized reads the attribute once from TextExpression; BuildRenderTree forwards the
 * parameters to DxMemo and appends a ValidationMessage inside an edit form; each edit passes
 * through OnTextChanged, which normalizes the text, keeps it locally and reports it to the parent.
 */
using System;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Controls.Editors;

public class CyvirenMemo : ComponentBase
{
    [Parameter]
    public int Rows { get; set; } = 2;

    [Parameter]
    public string? Text { get; set; }

    [Parameter]
    public EventCallback<string> TextChanged { get; set; }

    [Parameter]
    public Expression<Func<string?>>? TextExpression { get; set; }

    [Parameter]
    public int MaxLength { get; set; } = Int32.MaxValue;
        
    [Parameter]
    public bool ShowValidation { get; set; } = true;
        
    [Parameter]
    public string? TextAreaCssClass { get; set; }
        
    [Parameter]
    public MemoResizeMode ResizeMode { get; set; } = MemoResizeMode.Vertical;
        
    [Parameter]
    public BindValueMode BindValueMode { get; set; }
        
    [Parameter]
    public bool ReadOnly { get; set; }
        
    [Parameter]
    public string? CssClass { get; set; }

    [CascadingParameter]
    private EditContext? CurrentEditContext { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxMemo>(0);
        builder.AddComponentParameter(1, "T", typeof(string));
        builder.AddComponentParameter(2, "Text", Text);
        builder.AddComponentParameter(3, "autocomplete", "nope");
        // With the default Int32.MaxValue no practical length cap applies unless OnInitialized
        // replaces it from the attribute.
        builder.AddComponentParameter(4, "maxlength", MaxLength);
        builder.AddComponentParameter(5, "BindValueMode", BindValueMode);
        builder.AddComponentParameter(6, "TextExpression", TextExpression);
        builder.AddComponentParameter(7, "TextChanged", EventCallback.Factory.Create<string>(this, OnTextChanged));
        builder.AddComponentParameter(8, "Rows", Rows);
        builder.AddComponentParameter(9, "TextAreaCssClass", TextAreaCssClass);
        builder.AddComponentParameter(10, "ReadOnly", ReadOnly);
        builder.AddComponentParameter(11, "CssClass", CssClass);
        builder.AddComponentParameter(12, "ResizeMode", ResizeMode);
        builder.CloseComponent();

        // The message needs both the field expression and a cascading EditContext to find
        // validation results, and ShowValidation lets a caller switch it off.
        if (TextExpression != null && CurrentEditContext != null && ShowValidation)
        {
            builder.OpenComponent<ValidationMessage<string?>>(13);
            builder.AddComponentParameter(14, "For", TextExpression);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Parameters are assigned before this runs, so a positive MaxLength on the attribute replaces
    /// a MaxLength passed by the parent; zero, negative or missing values leave it unchanged.
    /// </summary>
    protected override void OnInitialized()
    {
        if (TextExpression != null)
        {
            PropertyDescriptionAttribute? attribute = PropertyDescriptionAttribute.GetFromPropertyExpression(TextExpression);
            if (attribute?.MaxLength is > 0)
                MaxLength = attribute.MaxLength;
        }
    }

    private void OnTextChanged(string value)
    {
        // Each CRLF, lone CR or lone LF becomes CRLF, so "a\nb" is stored as "a\r\nb".
        value = Regex.Replace(value, @"\r\n|\r|\n", "\r\n");  // cleanup LF/CR
                        
        // Text is updated locally so the component renders the normalized value even if the parent
        // does not bind TextChanged.
        Text = value;
        TextChanged.InvokeAsync(Text);
    }
}
