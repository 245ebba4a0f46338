/*
 * Renders one field of a patient's additional demographics form as a DevExpress form layout item,
 * choosing the editor from the runtime type of LayoutItem. The layout item supplies the caption,
 * span, visibility and row break, plus PropertyName, which names the model property that each
 * editor reads and writes through GetPropValue and SetPropValue. Image items differ: their base64
 * data is copied from Image1 or Image2 once at initialization and shown as a read-only PNG.
 */
namespace TorsaNia.UI.Pages.Patient.Demographics
{
    using DevExpress.Blazor;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using TorsaNia.UI.Code.Controls.Editors;
    using TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;
    using System;

    public class AdditionalDemographicsItem : ComponentBase
    {

        public AdditionalDemographicsItem()
        {
        }
        [Parameter]
        public LayoutItemBase LayoutItem { get; set; }

        [Parameter]
        public EventCallback<LayoutItemBase> LayoutItemChanged { get; set; }

        [Parameter]
        public PatientAddlDemoModel AddlDemoModel { get; set; } = new PatientAddlDemoModel();

        [Parameter]
        public EventCallback<PatientAddlDemoModel> AddlDemoModelChanged { get; set; }

        private string Base64String { get; set; }
        private string FileType { get; set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // Only the PropertyName values Image1 and Image2 fill Base64String. For any other
            // property it stays null, so the image branch in RenderEditor draws nothing.
            // OnInitialized runs once per instance, so this copy is taken only then.
            if (LayoutItem.PropertyName == "Image1")
            {
                Base64String = AddlDemoModel.Image1;
                FileType = "image/png";
            }
            if (LayoutItem.PropertyName == "Image2")
            {
                Base64String = AddlDemoModel.Image2;
                FileType = "image/png";
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "Caption", LayoutItem.Caption);
            builder.AddComponentParameter(2, "ColSpanXL", LayoutItem.ColSpanXL);
            builder.AddComponentParameter(3, "Visible", LayoutItem.Display);
            builder.AddComponentParameter(4, "BeginRow", LayoutItem.BeginRow);
            builder.AddAttribute(5, "ChildContent", (RenderFragment<object>)(context => content => RenderEditor(content)));
            // Keying on Caption means a changed caption makes Blazor treat the layout item as a
            // new element and recreate it, rather than patching it in place.
            builder.SetKey(LayoutItem.Caption);
            builder.CloseComponent();
        }

        private void RenderEditor(RenderTreeBuilder builder)
        {
            // With no PropertyName there is nothing to bind, so the layout item renders with an
            // empty body and no wrapper divs.
            if (LayoutItem.PropertyName == null)
            {
                return;
            }

            // Editors are chosen by exact runtime type equality, so a subclass of one of these
            // types matches no branch and leaves the wrapper divs empty. The types are distinct,
            // so at most one branch fires.
            var itemType = LayoutItem.GetType();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "d-flex");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "text-elide");
            builder.AddAttribute(10, "style", "flex: 1");

            if (itemType == typeof(TextLayoutItem))
            {
                builder.AddContent(11, DynamicControlHelper.GetDxTextBox(this,
                    AddlDemoModel.GetPropValue<string>(LayoutItem.PropertyName),
                    new Action<string>(val => AddlDemoModel.SetPropValue(val, LayoutItem.PropertyName)),
                    250, ""));
            }
            if (itemType == typeof(MoneyLayoutItem))
            {
                // The mask allows an optional minus sign, up to nine whole digits and up to two
                // decimals, so 1234.5 is accepted and 1234.567 is not. The c format displays the
                // value as currency.
                builder.AddContent(12, DynamicControlHelper.GetMaskedInput<string>(this,
                    AddlDemoModel.GetPropValueAsString(LayoutItem.PropertyName),
                    new Action<string>(val => AddlDemoModel.SetPropValue(val, LayoutItem.PropertyName)),
                    "-?[0-9]{0,9}(\\.[0-9]{0,2})?", "c", true, ""));
            }
            if (itemType == typeof(DecimalLayoutItem))
            {
                // Same mask shape as money, but capped at eight whole digits and with no display
                // format: 12345678.99 fits and 123456789 does not.
                builder.AddContent(13, DynamicControlHelper.GetMaskedInput<string>(this,
                    AddlDemoModel.GetPropValueAsString(LayoutItem.PropertyName),
                    new Action<string>(val => AddlDemoModel.SetPropValue(val, LayoutItem.PropertyName)),
                    "-?[0-9]{0,8}(\\.[0-9]{0,2})?", "", true, ""));
            }
            if (itemType == typeof(IntegerLayoutItem))
            {
                // Whole numbers only: an optional minus sign and at most nine digits, for example
                // -123456789.
                builder.AddContent(14, DynamicControlHelper.GetMaskedInput<string>(this,
                    AddlDemoModel.GetPropValueAsString(LayoutItem.PropertyName),
                    new Action<string>(val => AddlDemoModel.SetPropValue(val, LayoutItem.PropertyName)),
                    "-?[0-9]{0,9}", "", true, ""));
            }
            if (itemType == typeof(DateLayoutItem))
            {
                builder.AddContent(15, DynamicControlHelper.GetDateEdit(this,
                    AddlDemoModel.GetPropValue<DateTime?>(LayoutItem.PropertyName),
                    new Action<DateTime?>(val => AddlDemoModel.SetPropValue(val, LayoutItem.PropertyName)),
                    ""));
            }
            if (itemType == typeof(BooleanLayoutItem))
            {
                builder.AddContent(16, DynamicControlHelper.GetCheckBox<bool?>(this,
                    AddlDemoModel.GetPropValue<bool?>(LayoutItem.PropertyName),
                    new Action<bool?>(val => AddlDemoModel.SetPropValue(val, LayoutItem.PropertyName)),
                    true, ""));
            }
            if (itemType == typeof(MemoLayoutItem))
            {
                builder.AddContent(17, DynamicControlHelper.GetMemo(this,
                    AddlDemoModel.GetPropValue<string>(LayoutItem.PropertyName),
                    new Action<string>(val => AddlDemoModel.SetPropValue(val, LayoutItem.PropertyName)),
                    ""));
            }
            // The data URI is built as data:image/png;base64, followed by the stored string. The
            // item's Height string goes unchanged into the height attribute.
            if (itemType == typeof(ImageLayoutItem) && !string.IsNullOrEmpty(Base64String))
            {
                builder.OpenElement(18, "img");
                builder.AddAttribute(19, "src", "data:" + FileType + ";base64," + Base64String);
                builder.AddAttribute(20, "alt", "uploaded image");
                builder.AddAttribute(21, "height", ((ImageLayoutItem)LayoutItem).Height);
                builder.CloseElement();
            }

            // Closes the inner flex:1 div and then the outer d-flex div, matching the two
            // OpenElement calls above.
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
