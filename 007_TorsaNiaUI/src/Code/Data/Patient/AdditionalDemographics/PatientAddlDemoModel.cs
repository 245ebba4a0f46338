/*
 * Patient additional-demographics model with a fixed set of generic slots that are read and
 * written by property name. The getters and the setter use reflection, so a name with no matching
 * property yields null or a silent no-op rather than an error. The setter converts incoming values
 * by the kind of slot, which it judges from a substring of the name. GetFormattedPropValue and
 * GetLayoutItemType both switch over the same fifty slot names: Text1–15, Date1–11, Money1–5,
 * Memo1–2, Decimal1–3, Integer1–9 and Boolean1–5. Any other name gives null. For display, dates
 * use the short date format, money gets a "$" prefix, and a null money value becomes "" while
 * other null slots stay null.
 */
namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;

public sealed class PatientAddlDemoModel : PatientAddlDemoModelBase
{
    /// <summary>
    /// Get the value of a property by name.
    /// </summary>
    public T GetPropValue<T>(string propName)
        => (T)GetType().GetProperty(propName)?.GetValue(this);

    /// <summary>
    /// Get the value of a property by name; return the property value as a string.
    /// </summary>
    public string GetPropValueAsString(string propName)
        => GetType().GetProperty(propName)?.GetValue(this)?.ToString();

    /// <summary>
    /// Sets the value of a property by name.
    /// </summary>
    public void SetPropValue(object value, string propName)
    {
        // The slot kind is picked by case-insensitive substring, tested in order: money or
        // decimal, then integer, date and boolean. Names matching none of them, such as Text3 or
        // Memo1, pass the value through unchanged.
        if (propName.Contains("money", StringComparison.OrdinalIgnoreCase) || 
            propName.Contains("decimal", StringComparison.OrdinalIgnoreCase))
        {
            // Only string input is converted here; a value of any other type is replaced by null
            // before the set.
            if (value is string theValue)
            {
                // Parsed with the current culture's number format, so "12.50" becomes 12.50m in an
                // invariant-style culture.
                if (decimal.TryParse(theValue, out var decimalValue))
                {
                    value = decimalValue;
                }
                else
                {
                    // Unparseable text such as "abc" or an empty string clears the slot to null
                    // instead of throwing.
                    value = null;
                }
            }
            else
            {
                value = null;
            }
        }
        else if (propName.Contains("integer", StringComparison.OrdinalIgnoreCase))
        {
            // Integer slots follow the same rule as money: string input is parsed, and any other
            // type becomes null.
            if (value is string theValue)
            {
                // int.TryParse rejects fractions and out-of-range text, so "42" gives 42 while
                // "3.5" or "3000000000" both fall through to null.
                if (int.TryParse(theValue, out var intValue))
                {
                    value = intValue;
                }
                else
                {
                    value = null;
                }
            }
            else
            {
                value = null;
            }
        }
        else if (propName.Contains("decimal", StringComparison.OrdinalIgnoreCase))
        {
            if (value is string theValue)
            {
                if (decimal.TryParse(theValue, out var decimalValue))
                {
                    value = decimalValue;
                }
                else
                {
                    value = null;
                }
            }
            else
            {
                value = null;
            }
        }
        else if (propName.Contains("date", StringComparison.OrdinalIgnoreCase))
        {
            // Date slots accept either text or a DateTime; a DateTime is kept as it is.
            if (value is string theValue)
            {
                // DateTime.TryParse uses the current culture, so the same text can parse
                // differently, or fail, depending on where the UI runs.
                if (DateTime.TryParse(theValue, out var dateValue))
                {
                    value = dateValue;
                }
                else
                {
                    value = null;
                }
            }
            else if (value is not DateTime)
            {
                // Any value that is neither a string nor a DateTime, for example an int, clears
                // the slot.
                value = null;
            }
        }
        else if (propName.Contains("boolean", StringComparison.OrdinalIgnoreCase))
        {
            // Boolean slots accept text or a bool; a bool is kept unchanged.
            if (value is string theValue)
            {
                // bool.TryParse accepts only "true" or "false", ignoring case and surrounding
                // spaces. "True " gives true, while "yes" or "1" become null.
                if (bool.TryParse(theValue, out var boolValue))
                {
                    value = boolValue;
                }
                else
                {
                    value = null;
                }
            }
            else if (value is not bool)
            {
                // Non-string, non-bool input such as the integer 1 clears the slot.
                value = null;
            }
        }

        // GetProperty matches case-sensitively, although the checks above ignore case. So "money1"
        // is parsed and then dropped because no property matches. PropertyInfo.SetValue throws
        // ArgumentException when the value's type does not fit the property, for example an int
        // passed for a Text slot.
        GetType().GetProperty(propName)?.SetValue(this, value);
    }

    /// <summary>
    /// Gets the display value of the property with the specified name.
    /// </summary>
    public string GetFormattedPropValue(string propName) =>
        propName switch
        {
            "Text1" => Text1,
            "Text2" => Text2,
            "Text3" => Text3,
            "Text4" => Text4,
            "Text5" => Text5,
            "Text6" => Text6,
            "Text7" => Text7,
            "Text8" => Text8,
            "Text9" => Text9,
            "Text10" => Text10,
            "Date1" => Date1?.ToShortDateString(),
            "Date2" => Date2?.ToShortDateString(),
            "Date3" => Date3?.ToShortDateString(),
            "Date4" => Date4?.ToShortDateString(),
            "Date5" => Date5?.ToShortDateString(),
            "Date6" => Date6?.ToShortDateString(),
            "Money1" => Money1 == null ? "" : "$" + Money1.ToString(),
            "Money2" => Money2 == null ? "" : "$" + Money2.ToString(),
            "Money3" => Money3 == null ? "" : "$" + Money3.ToString(),
            "Money4" => Money4 == null ? "" : "$" + Money4.ToString(),
            "Money5" => Money5 == null ? "" : "$" + Money5.ToString(),
            "Memo1" => Memo1,
            "Memo2" => Memo2,
            "Decimal1" => Decimal1?.ToString(),
            "Decimal2" => Decimal2?.ToString(),
            "Decimal3" => Decimal3?.ToString(),
            "Integer1" => Integer1?.ToString(),
            "Integer2" => Integer2?.ToString(),
            "Integer3" => Integer3?.ToString(),
            "Integer4" => Integer4?.ToString(),
            "Text11" => Text11,
            "Text12" => Text12,
            "Text13" => Text13,
            "Text14" => Text14,
            "Text15" => Text15,
            "Integer5" => Integer5?.ToString(),
            "Integer6" => Integer6?.ToString(),
            "Integer7" => Integer7?.ToString(),
            "Integer8" => Integer8?.ToString(),
            "Integer9" => Integer9?.ToString(),
            "Date7" => Date7?.ToShortDateString(),
            "Date8" => Date8?.ToShortDateString(),
            "Date9" => Date9?.ToShortDateString(),
            "Date10" => Date10?.ToShortDateString(),
            "Date11" => Date11?.ToShortDateString(),
            "Boolean1" => Boolean1?.ToString(),
            "Boolean2" => Boolean2?.ToString(),
            "Boolean3" => Boolean3?.ToString(),
            "Boolean4" => Boolean4?.ToString(),
            "Boolean5" => Boolean5?.ToString(),
            _ => null
        };

    /// <summary>
    /// Gets the type of the layout item corresponding to the given property name.
    /// </summary>
    /// <param name="propName">The name of the property.</param>
    /// <returns>The type of the corresponding layout item.</returns>
    public static Type GetLayoutItemType(string propName) =>
        propName switch
        {
            "Text1" => typeof(TextLayoutItem),
            "Text2" => typeof(TextLayoutItem),
            "Text3" => typeof(TextLayoutItem),
            "Text4" => typeof(TextLayoutItem),
            "Text5" => typeof(TextLayoutItem),
            "Text6" => typeof(TextLayoutItem),
            "Text7" => typeof(TextLayoutItem),
            "Text8" => typeof(TextLayoutItem),
            "Text9" => typeof(TextLayoutItem),
            "Text10" => typeof(TextLayoutItem),
            "Date1" => typeof(DateLayoutItem),
            "Date2" => typeof(DateLayoutItem),
            "Date3" => typeof(DateLayoutItem),
            "Date4" => typeof(DateLayoutItem),
            "Date5" => typeof(DateLayoutItem),
            "Date6" => typeof(DateLayoutItem),
            "Money1" => typeof(MoneyLayoutItem),
            "Money2" => typeof(MoneyLayoutItem),
            "Money3" => typeof(MoneyLayoutItem),
            "Money4" => typeof(MoneyLayoutItem),
            "Money5" => typeof(MoneyLayoutItem),
            "Memo1" => typeof(MemoLayoutItem),
            "Memo2" => typeof(MemoLayoutItem),
            "Decimal1" => typeof(DecimalLayoutItem),
            "Decimal2" => typeof(DecimalLayoutItem),
            "Decimal3" => typeof(DecimalLayoutItem),
            "Integer1" => typeof(IntegerLayoutItem),
            "Integer2" => typeof(IntegerLayoutItem),
            "Integer3" => typeof(IntegerLayoutItem),
            "Integer4" => typeof(IntegerLayoutItem),
            "Text11" => typeof(TextLayoutItem),
            "Text12" => typeof(TextLayoutItem),
            "Text13" => typeof(TextLayoutItem),
            "Text14" => typeof(TextLayoutItem),
            "Text15" => typeof(TextLayoutItem),
            "Integer5" => typeof(IntegerLayoutItem),
            "Integer6" => typeof(IntegerLayoutItem),
            "Integer7" => typeof(IntegerLayoutItem),
            "Integer8" => typeof(IntegerLayoutItem),
            "Integer9" => typeof(IntegerLayoutItem),
            "Date7" => typeof(DateLayoutItem),
            "Date8" => typeof(DateLayoutItem),
            "Date9" => typeof(DateLayoutItem),
            "Date10" => typeof(DateLayoutItem),
            "Date11" => typeof(DateLayoutItem),
            "Boolean1" => typeof(BooleanLayoutItem),
            "Boolean2" => typeof(BooleanLayoutItem),
            "Boolean3" => typeof(BooleanLayoutItem),
            "Boolean4" => typeof(BooleanLayoutItem),
            "Boolean5" => typeof(BooleanLayoutItem),
            _ => null
        };
}
