/*
 * Drug detail levels numbered 0 to 3, where each label adds one attribute to the previous one.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum FDBDrugType
{
    [Description("Name only")]
    DrugName,
    [Description("Name and Form")]
    RoutedDoseFormDrug,
    [Description("Name, Form, and Strength")]
    DispensableDrug,
    [Description("Name, Form, Strength, and Package")]
    PackagedDrug
}
