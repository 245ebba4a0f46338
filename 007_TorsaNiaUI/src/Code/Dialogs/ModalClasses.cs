/*
 * Maps each ModalDlgSizes value to the CSS class string the modal uses, made of one shared base
 * class plus a size class.
 */
using System;

namespace TorsaNia.UI.Code.Dialogs;

public static class ModalClasses
{
    public static string XxlCss = "blazored-modal blazored-modal-xxl";
    public static string XlCss = "blazored-modal blazored-modal-xl";
    public static string LargeCss = "blazored-modal blazored-modal-lg";
    public static string MediumCss = "blazored-modal blazored-modal-md";
    public static string SmallCss = "blazored-modal blazored-modal-sm";

    public static string SizeToClass(ModalDlgSizes size)
    {
        // The five sizes from XXL to Small each have a string; any other value throws
        // NotImplementedException, so a new size needs a case here.
        switch (size)
        {
            case ModalDlgSizes.XXL:
                return ModalClasses.XxlCss;
            case ModalDlgSizes.XL:
                return ModalClasses.XlCss;
            case ModalDlgSizes.Large:
                return ModalClasses.LargeCss;
            case ModalDlgSizes.Medium:
                return ModalClasses.MediumCss;
            case ModalDlgSizes.Small:
                return ModalClasses.SmallCss;
            default:
                throw new NotImplementedException("size not implemented yet.");
        }
    }
}
