/*
 * Produces field captions from a property's DisplayName attribute and falls back to the raw
 * property name. It also holds the default column spans that PhsComponentBase re-exposes.
 */
using Microsoft.AspNetCore.Components.Forms;
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace TorsaNia.UI.Code.BaseComponent;

public static class ComponentHelper
{
    public static string CaptionFor<T>(Expression<Func<T>> propertyExpression)
    {
        if (propertyExpression == null)
            return "";

        // FieldIdentifier splits a lambda such as () => model.Name into the model object and
        // "Name". The property is then looked up on the model's runtime type.
        var fi = FieldIdentifier.Create(propertyExpression);

        var member = fi.Model.GetType().GetProperty(fi.FieldName);

        // A field or a missing property has no attribute to read, so the bare name is returned.
        if (member == null)
            return fi.FieldName;

        var attributes = member.GetCustomAttributes(typeof(System.ComponentModel.DisplayNameAttribute), inherit: true);

        // Only the first DisplayName attribute found, including inherited ones, is used.
        if (attributes != null && attributes.Length > 0)
            return ((System.ComponentModel.DisplayNameAttribute)attributes[0]).DisplayName;

        return fi.FieldName;
    }

    public static string CaptionFor(Type t, string name)
    {
        var member = t.GetProperty(name);

        if (member == null)
            return name;

        var attributes = member.GetCustomAttributes(typeof(System.ComponentModel.DisplayNameAttribute), inherit: true);

        if (attributes != null && attributes.Length > 0)
            return ((System.ComponentModel.DisplayNameAttribute)attributes[0]).DisplayName;

        return name;
    }

    public static int DefColMdSpan => 4;
    public static int DefColLgSpan => 3;
}
