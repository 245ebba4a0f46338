/*
 * Base for the app's components. It injects the JS runtime and the processing service and wraps
 * calls to JavaScript functions on the page's PHS object for focusing, selecting, clicking,
 * navigating back, opening tabs and scrolling table rows. Screen-size flags are plain settable
 * properties, and the derived "down" flags combine them. Captions and default column spans are
 * forwarded to ComponentHelper.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.JSInterop;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.BaseComponent;

public class PhsComponentBase : ComponentBase
{
    [Inject] public IJSRuntime JSRuntime { get; set; }

    [Inject] public IProcessingSvc ProcessingSvc { get; set; }

    protected bool IsXSmallScreen { get; set; }

    protected bool IsSmallScreen { get; set; }

    protected bool IsMediumScreen { get; set; }

    /// <summary>
    /// True for small or extra-small screens.
    /// </summary>
    protected bool IsSmallDownScreen => IsSmallScreen || IsXSmallScreen;

    /// <summary>
    /// True when any of the medium, small or extra-small flags is set.
    /// </summary>
    protected bool IsMediumDownScreen => IsMediumScreen || IsSmallScreen || IsXSmallScreen;

    /// <summary>
    /// Without elementName, the JavaScript function is called with one argument instead of
    /// receiving a null second argument.
    /// </summary>
    protected ValueTask FocusByClassName(string className, string elementName = null) => elementName == null ?
        JSRuntime.InvokeVoidAsync("PHS.focusByClass", className) : JSRuntime.InvokeVoidAsync("PHS.focusByClass", className, elementName);

    protected ValueTask SelectByClassName(string className, string elementName = null) => elementName == null ?
        JSRuntime.InvokeVoidAsync("PHS.selectByClass", className) : JSRuntime.InvokeVoidAsync("PHS.selectByClass", className, elementName);

    protected ValueTask ClickById(string elementId) => JSRuntime.InvokeVoidAsync("PHS.clickById", elementId);

    protected ValueTask Back() => JSRuntime.InvokeVoidAsync("PHS.back");

    protected ValueTask OpenInTab(string url) => JSRuntime.InvokeVoidAsync("PHS.openInTab", url);

    /// <summary>
    /// row is passed to the script unchanged, together with the table selector.
    /// </summary>
    protected ValueTask ScrollTableIntoView(string selector, int row) => JSRuntime.InvokeVoidAsync("PHS.scrollTableIntoView", selector, row);

    protected static string CaptionFor<T>(Expression<Func<T>> propertyExpression) => ComponentHelper.CaptionFor(propertyExpression);

    protected static string CaptionFor(Type t, string name) => ComponentHelper.CaptionFor(t, name);

    protected static int DefColMdSpan => ComponentHelper.DefColMdSpan;

    protected static int DefColLgSpan => ComponentHelper.DefColLgSpan;

}
