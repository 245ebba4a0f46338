/*
 * Picks the concrete wrapper for a form element by its runtime type. BaseObjectWrapper calls it
 * for each child element.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Web.Models.Forms
{
    public static class FormElementWrapperFactory
    {
        public static FormElementWrapper LoadWrapper(FormElement formElement)
        {
            // Cases are tested top to bottom and the first match wins, so a type derived from
            // another listed type must be placed above it.
            switch (formElement)
            {
                case InfoFormObject iFo:
                    return new InfoFormObjectWrapper(iFo);
                case TextFormObject tFo:
                    return new TextFormObjectWrapper(tFo);
                case YesNoFormObject yNFo:
                    return new YesNoFormObjectWrapper(yNFo);
                case CheckBoxFormObject cbfo:
                    return new CheckBoxFormObjectWrapper(cbfo);
                case DropDownListFormObject ddFo:
                    return new DropDownListFormObjectWrapper(ddFo);
                case MultiEntryFormObject meFo:
                    return new MultiEntryFormObjectWrapper(meFo);
                case DateTimeFormObject dtFo:
                    return new DateTimeFormObjectWrapper(dtFo);
                case NumericFormObject nFo:
                    return new NumericFormObjectWrapper(nFo);
                case SubFormObject sFo:
                    return new SubFormObjectWrapper(sFo);
                case UploadFormObject uFo:
                    return new UploadFormObjectWrapper(uFo);
                // Any other type throws. A null element matches no type pattern and also lands
                // here, where calling GetType throws a NullReferenceException instead.
                default:
                    throw new DravivelException("Unexpected FormElement Type: " + formElement.GetType().Name);
            }
        }
    }
}
