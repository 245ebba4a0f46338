/*
 * Builds the default layout of extra demographic fields: a fixed first container of numbered text,
 * date, money, decimal, integer and check items, then removable image and memo groups, with each
 * item bound to a data property by PropertyName. The constructor runs Reset, so a new form already
 * holds this layout. Each later Reset discards any edits and rebuilds the layout from scratch.
 */
using System.Collections.ObjectModel;

namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics
{
    public class AddDemoForm
    {
        /// <summary>
        /// Caption of the fixed first container; because it is a static field, a change to it
        /// applies to every form built or reset afterwards.
        /// </summary>
        public static string AllFieldsCaption = "All Fields";
        public AddDemoForm()
        {
            Reset();
        }

        public ObservableCollection<LayoutContainer> LayoutContainers { get; set; } = new();

        public void Reset()
        {
            // Clearing first keeps a repeated Reset from appending a second copy of every
            // container.
            LayoutContainers.Clear();

            // One counter runs through all six loops, so Order keeps rising across types: texts
            // get 0–14, dates 15–25, money 26–30, decimals 31–33, integers 34–42 and checks 43–47.
            int order = 0;

            // canRemove false keeps this container fixed; the initializer runs after the
            // constructor, so DisplayAsGroup = false overrides the true that the constructor sets.
            var allFields = new LayoutContainer(false)
            {
                Caption = AllFieldsCaption,
                DisplayAsGroup = false,
                Order = 0
            };

            // Each item spans 3 instead of the base default of 12.
            for (int i = 1; i <= 15; i++)
            {
                allFields.Children.Add(new TextLayoutItem
                {
                    Caption = $"Text {i}",
                    PropertyName = $"Text{i}",
                    ColSpanXL = 3,
                    Order = order++
                });
            }
            for (int i = 1; i <= 11; i++)
            {
                allFields.Children.Add(new DateLayoutItem
                {
                    Caption = $"Date {i}",
                    PropertyName = $"Date{i}",
                    ColSpanXL = 3,
                    Order = order++
                });
            }
            for (int i = 1; i <= 5; i++)
            {
                allFields.Children.Add(new MoneyLayoutItem
                {
                    Caption = $"Money {i}",
                    PropertyName = $"Money{i}",
                    ColSpanXL = 3,
                    Order = order++
                });
            }
            for (int i = 1; i <= 3; i++)
            {
                allFields.Children.Add(new DecimalLayoutItem
                {
                    Caption = $"Decimal {i}",
                    PropertyName = $"Decimal{i}",
                    ColSpanXL = 3,
                    Order = order++
                });
            }
            for (int i = 1; i <= 9; i++)
            {
                allFields.Children.Add(new IntegerLayoutItem
                {
                    Caption = $"Integer {i}",
                    PropertyName = $"Integer{i}",
                    ColSpanXL = 3,
                    Order = order++
                });
            }
            for (int i = 1; i <= 5; i++)
            {
                // Captions say Check while property names keep Boolean, so Check 2 binds Boolean2.
                allFields.Children.Add(new BooleanLayoutItem
                {
                    Caption = $"Check {i}",
                    PropertyName = $"Boolean{i}",
                    ColSpanXL = 3,
                    Order = order++
                });
            }

            // Removable groups whose items restart Order at 0 and span 6, half the default.
            var imageFields = new LayoutContainer(true)
            {
                Caption = "Images",
                DisplayAsGroup = true,
                Order = 1
            };

            imageFields.Children.Add(new ImageLayoutItem
            {
                Caption = $"Image 1",
                PropertyName = "Image1",
                ColSpanXL = 6,
                Order = 0,
                Height = "200px"
            });
            imageFields.Children.Add(new ImageLayoutItem
            {
                Caption = $"Image 2",
                PropertyName = "Image2",
                ColSpanXL = 6,
                Order = 1,
                Height = "200px"
            });

            var memoFields = new LayoutContainer(true)
            {
                Caption = "Memos",
                DisplayAsGroup = true,
                Order = 2
            };

            memoFields.Children.Add(new MemoLayoutItem
            {
                Caption = $"Memo 1",
                PropertyName = $"Memo1",
                ColSpanXL = 6,
                Order = 0,
                Rows = 4
            });
            memoFields.Children.Add(new MemoLayoutItem
            {
                Caption = $"Memo 2",
                PropertyName = $"Memo2",
                ColSpanXL = 6,
                Order = 1,
                Rows = 4
            });

            // Containers are added in the same sequence as their Order values 0, 1 and 2.
            LayoutContainers.Add(allFields);
            LayoutContainers.Add(imageFields);
            LayoutContainers.Add(memoFields);
        }
    }
}
