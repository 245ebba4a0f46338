/*
 * Builds DxFormLayoutItem fragments that wrap a DxTextBox for one string property. One overload
 * finds the model and the property by name through reflection when it is called, and writes
 * changes back with PropertyInfo.SetValue. The other takes a getter and a setter directly and adds
 * a validation message under the box.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using System.Linq.Expressions;
using System.Reflection;

#pragma warning disable BL0005
namespace TorsaNia.UI.Code.Controls.Editors
{
	public static class LayoutHelper
	{
		public static RenderFragment MakeTextBox(ComponentBase component, string modelName, string propertyName, Expression<Func<string>> propertyExpression, int colSpanMd = 3)
		{
			//Find property name
			if (component == null)
			{
				throw new ArgumentException("comp cannot be null.");
			}

			if (modelName == null)
			{
				throw new ArgumentException("modelName cannot be null.");
			}

			if (propertyName == null)
			{
				throw new ArgumentException("propertyName cannot be null.");
			}

			// The model is looked up on the component's runtime type, but propertyName is looked
			// up on that member's declared type, so a property that exists only on a derived model
			// type is not found.
			PropertyInfo modelPropInfo = component.GetType().GetProperty(modelName);

			if (modelPropInfo == null)
			{
				throw new Exception("Could not find property " + modelName + " on parameter component");
			}

			Type? modelType = modelPropInfo?.PropertyType;
			PropertyInfo? propPropInfo = modelType?.GetProperty(propertyName);

			if (propPropInfo == null)
			{
				throw new Exception("Could not find property " + propertyName + " on parameter " + modelName);
			}

			// The model object is read once here, and the fragment keeps writing to this instance
			// even if the component's property later points elsewhere. A null model makes the
			// GetValue inside the template throw.
			var model = modelPropInfo?.GetValue(component);

			return (builder1) =>
			{
				builder1.OpenComponent<DxFormLayoutItem>(1);
				builder1.AddAttribute(2, "Caption", @"test");
				builder1.AddAttribute(3, "ColSpanXs", 3);
				builder1.AddAttribute(4, "Template", (RenderFragment<object>)((context) => (builder2) =>
				{
					builder2.OpenComponent<DxTextBox>(5);
					builder2.AddAttribute(9, "Text", propPropInfo?.GetValue(model)?.ToString());
					builder2.AddAttribute(14, "TextChanged", EventCallback.Factory.Create<string>(component, (newVal) =>
					{
						propPropInfo.SetValue(model, newVal);
					}));
					builder2.AddAttribute(15, "TextExpression", propertyExpression);
					builder2.CloseComponent();
				}));
				builder1.CloseComponent();
			};
		}



        public static RenderFragment MakeTextBox(object comp, Func<string> getter, Action<string> setter, 
			Expression<Func<string>> propertyExpression, int colSpanMd = 3)
        {

            return (builder1) =>
            {
                builder1.OpenComponent<DxFormLayoutItem>(1);
                builder1.AddAttribute(2, "Caption", ComponentHelper.CaptionFor<string>(propertyExpression));
                builder1.AddAttribute(3, "ColSpanXs", 3);
                builder1.AddAttribute(4, "Template", (RenderFragment<object>)((context) => (builder2) =>
                {
                    builder2.OpenComponent<DxTextBox>(5);
                    // getter runs each time the template renders, so the box shows the current
                    // value rather than one captured when the fragment was built.
                    builder2.AddAttribute(9, "Text", getter.Invoke());
                    builder2.AddAttribute(10, "TextChanged", EventCallback.Factory.Create<string>(comp, setter));
                    builder2.AddAttribute(11, "TextExpression", propertyExpression);
                    builder2.CloseComponent();
					// The message uses the same expression as TextExpression, so it reports on the
					// bound field. ValidationMessage needs a cascading EditContext, so this
					// overload must render inside an edit form.
					builder2.OpenComponent<Microsoft.AspNetCore.Components.Forms.ValidationMessage<string>>(12);
					builder2.AddAttribute(13, "For", propertyExpression);
					builder2.CloseComponent();
				}));
                builder1.CloseComponent();
            };
        }
    }
}
