/*
 * Builds Blazor editor fragments on the fly. Each Get method captures a current value, a setter
 * and the owning component, and returns a RenderFragment that opens one editor and wires its value
 * and change pair. The change event is created with the owning component as receiver, so the
 * setter runs in that component's event handling. Most methods also pass a lambda expression over
 * the captured value as the editor's expression parameter. A static list of appointment lengths is
 * filled once in the type initializer and shared by every tag box built here.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using System.Linq.Expressions;
using System.Drawing;
using TorsaNia.UI.Pages.Plan;

namespace TorsaNia.UI.Code.Controls.Editors
{
	public static class DynamicControlHelper
	{
		/// <summary>
		/// Appointment lengths in minutes offered by the tag box editor. The static constructor
		/// fills it, and all callers share it, so changing it changes every such editor.
		/// </summary>
		public static List<int> WebSchedulingApptLengths;


		static DynamicControlHelper()
		{
			//Get possible web scheduling appointment lengths, this can be static
			WebSchedulingApptLengths = new List<int>();
			// Steps by 5 from 5 up to and including 24 * 60 = 1440, giving 288 entries: 5, 10,
			// ..., 1435, 1440.
			for (int i = 5; i <= 24 * 60; i = i + 5)
			{
				WebSchedulingApptLengths.Add(i);
			}
		}

		public static RenderFragment GetDateEdit(
			ComponentBase target,
			DateTime? value,
			Action<DateTime?> setter,
			string CssClass = "")
		{
			// The fragment closes over value, so it renders the value as it was when this method
			// ran; showing a newer value takes a new fragment.
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PhsDateEdit>(0);
				builder.AddAttribute(1, "Date", value);
				// Creating the callback with target as receiver lets the owning ComponentBase
				// handle the event and re-render after setter stores the new date.
				builder.AddAttribute(2, "DateChanged", EventCallback.Factory.Create(target, setter));
				// The expression wraps the captured parameter rather than a model member; it fills
				// the expression parameter that goes with Date and DateChanged.
				builder.AddAttribute(3, "DateExpression", (Expression<Func<DateTime?>>)(() => value));
				builder.AddAttribute(4, "InputCssClass", CssClass);
				builder.CloseComponent();
			});
		}


		public static RenderFragment GetCheckBox<T>(
			ComponentBase target,
			T value,
			Action<T> setter,
			bool allowIndeterminate = false,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PhsCheckBox<T>>(0);
				builder.AddAttribute(1, "Checked", value);
				builder.AddAttribute(2, "CheckedChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "CheckedExpression", (Expression<Func<T>>)(() => value));
				// Passed explicitly, so the false default here replaces the true default that
				// PhsCheckBox declares for AllowIndeterminate.
				builder.AddAttribute(4, "AllowIndeterminate", allowIndeterminate);
				builder.AddAttribute(5, "CssClass", CssClass);
				builder.CloseComponent();
			});
		}

		public static RenderFragment GetTextBox(
			ComponentBase target,
			string value,
			Action<string> setter,
			int? maxLength = 0,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PhsTextBox>(0);
				builder.AddAttribute(1, "Text", value);
				builder.AddAttribute(2, "TextChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "TextExpression", (Expression<Func<string>>)(() => value));
				builder.AddAttribute(4, "CssClass", CssClass);
				// maxLength is nullable, and a lifted comparison with null is false, so both null
				// and the default 0 leave MaxLength off.
				if (maxLength > 0)
				{
					builder.AddAttribute(5, "MaxLength", maxLength);
				}
				builder.CloseComponent();
			});
		}

		public static RenderFragment GetDxTextBox(
			ComponentBase target,
			string value,
			Action<string> setter,
			int? maxLength = 0,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<DxTextBox>(0);
				builder.AddAttribute(1, "Text", value);
				builder.AddAttribute(2, "TextChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "TextExpression", (Expression<Func<string>>)(() => value));
				builder.AddAttribute(4, "CssClass", CssClass);
				// Same rule as GetTextBox, but this opens DxTextBox instead of PhsTextBox.
				if (maxLength > 0)
				{
					builder.AddAttribute(5, "MaxLength", maxLength);
				}
				builder.CloseComponent();
			});
		}

		public static RenderFragment GetColorPicker(
			ComponentBase target,
			int? value,
			Action<string> setter)
		{
			return new RenderFragment(builder =>
			{
				// A null value shows Color.Empty; otherwise Color.FromArgb reads the int as a
				// packed ARGB value before ColorHelper turns it into the picker's string value.
				Color theColor = value.HasValue ? Color.FromArgb(value.Value) : Color.Empty;

				builder.OpenComponent<Syncfusion.Blazor.Inputs.SfColorPicker>(0);
				builder.AddAttribute(1, "Value", ColorHelper.ConvertToHex(theColor));
				// The picker reports changes as a string, so the setter receives that string and
				// not an int like the incoming value.
				builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "EnableOpacity", false);
				builder.CloseComponent();
			});
		}


		public static RenderFragment GetWebSchedulingApptLengthsList(
			ComponentBase target,
			IEnumerable<int>? value,
			Action<IEnumerable<int>> setter)
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<DxTagBox<int, int>>(0);
				// The choices come from the shared WebSchedulingApptLengths list, with each int
				// acting as both item and value.
				builder.AddAttribute(1, "Values", value);
				builder.AddAttribute(2, "ValuesChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "ValuesExpression", (Expression<Func<IEnumerable<int>>>)(() => value));
				builder.AddAttribute(4, "Data", WebSchedulingApptLengths);
				builder.CloseComponent();
			});
		}

		public static RenderFragment GetPlanFinder(
			ComponentBase target,
			int? value,
			Action<int?> setter,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PlanFinderControl>(0);
				builder.AddAttribute(1, "PlanId", value);
				builder.AddAttribute(2, "PlanIdChanged", EventCallback.Factory.Create(target, setter));
				// The tooltip text is fixed, so every plan finder built here shows the same
				// wording.
				builder.AddAttribute(4, "Tooltip", @"The Plan associated with the Eligibility.");
				builder.AddAttribute(5, "InputCssClass", CssClass);
				builder.CloseComponent();
			});
		}

		public static RenderFragment GetMemo(
			ComponentBase target,
			string value,
			Action<string> setter,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PhsMemo>(0);
				builder.AddAttribute(1, "Text", value);
				builder.AddAttribute(2, "TextChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "TextExpression", (Expression<Func<string>>)(() => value));
				// The memo always gets five rows; callers cannot change its height through this
				// method.
				builder.AddAttribute(4, "Rows", 5);
				builder.AddAttribute(5, "TextAreaCssClass", CssClass);
				builder.CloseComponent();
			});
		}

		public static RenderFragment GetSpinEdit<T>(
			ComponentBase target,
			T value,
			Action<T> setter,
			string displayFormat = "",
			bool showSpinButtons = true,
			string cssClass = "", int? minValue = default(int?), int? maxValue= default(int?))
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PhsSpinEdit<T>>(0);
				// Sequence numbers come from a counter. Value gets 1 and InputCssClass gets 6.
				// MinValue takes 7 when set, and MaxValue then takes 8, or 7 when MinValue is
				// absent.
				int i = 1;
				builder.AddAttribute(i++, "Value", value);
				builder.AddAttribute(i++, "ValueChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(i++, "ValueExpression", (Expression<Func<T>>)(() => value));
				builder.AddAttribute(i++, "DisplayFormat", displayFormat);
				builder.AddAttribute(i++, "ShowSpinButtons", showSpinButtons);
				builder.AddAttribute(i++, "InputCssClass", cssClass);
				// Min and max are passed only when present, so a null bound leaves the spin
				// editor's own setting in place.
				if(minValue.HasValue)
					builder.AddAttribute(i++, "MinValue", minValue);
				if (maxValue.HasValue)
					builder.AddAttribute(i++, "MaxValue", maxValue);

				builder.CloseComponent();
			});
		}

		    

		public static RenderFragment GetMaskedInput<T>(
			ComponentBase target,
			T value,
			Action<T> setter,
			string regex = "",
			string displayFormat = "",
			bool showSpinButtons = true,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<DxMaskedInput<T>>(0);
				builder.AddAttribute(1, "Value", value);
				builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "ValueExpression", (Expression<Func<T>>)(() => value));
				// regex is handed over as the mask, and MaskMode.RegEx makes the input read it as
				// a regular expression.
				builder.AddAttribute(4, "Mask", regex);
				builder.AddAttribute(5, "MaskMode", MaskMode.RegEx);
				builder.AddAttribute(6, "DisplayFormat", displayFormat);
				builder.AddAttribute(7, "InputCssClass", CssClass);
				builder.CloseComponent();
			});
		}

		public static RenderFragment GetComboEnum(
			ComponentBase target,
			Enum value,
			Action<Enum> setter,
			Type enumType,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				// Opens the combo over the base Enum type so one method serves any enum; the
				// concrete type goes across separately as EnumType.
				builder.OpenComponent<PhsComboEnum<Enum>>(0);
				builder.AddAttribute(1, "Value", value);
				builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "ValueExpression", (Expression<Func<Enum>>)(() => value));
				builder.AddAttribute(4, "EnumType", enumType);
				builder.AddAttribute(5, "InputCssClass", CssClass);
				builder.CloseComponent();
			});
		}



		public static RenderFragment GetComboLookup<T>(
			ComponentBase target,
			T value,
			Action<T> setter,
			LookupResult data,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PhsComboLookup>(0);
				// Binds the Value pair with the caller's T, while the lookup rows arrive as one
				// LookupResult through Data.
				builder.AddAttribute(1, "Value", value);
				builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "ValueExpression", (Expression<Func<T>>)(() => value));
				builder.AddAttribute(4, "Data", data);
				builder.AddAttribute(5, "InputCssClass", CssClass);
				builder.CloseComponent();
			});
		}
		public static RenderFragment GetTextComboLookup(
			ComponentBase target,
			string value,
			Action<string> setter,
			LookupResult data,
			int maxLength,
			string CssClass = "")
		{
			return new RenderFragment(builder =>
			{
				builder.OpenComponent<PhsComboLookup>(0);
				builder.AddAttribute(1, "Text", value);
				builder.AddAttribute(2, "TextChanged", EventCallback.Factory.Create(target, setter));
				builder.AddAttribute(3, "TextExpression", (Expression<Func<string>>)(() => value));			
				builder.AddAttribute(4, "Data", data);
				builder.AddAttribute(5, "InputCssClass", CssClass);
				// Unlike GetComboLookup, this binds the Text pair and turns on BindToText and
				// AllowUserInput, so the string setter receives the combo's text.
				builder.AddAttribute(6, "BindToText", true);
				builder.AddAttribute(7, "AllowUserInput", true);
				// maxLength here is a plain int with no default, so every caller must pass it;
				// zero or below leaves MaxLength off.
				if (maxLength > 0)
				{
					builder.AddAttribute(8, "MaxLength", maxLength);
				}
				builder.CloseComponent();
			});
		}
	}
}
