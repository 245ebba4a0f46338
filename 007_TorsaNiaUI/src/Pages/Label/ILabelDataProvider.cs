/*
 * Declares the label types a page offers and the source data id for each type.
 */
namespace TorsaNia.UI.Pages.Label {

    public interface ILabelDataProvider {

        public List<Code.Data.LabelType> LabelTypes { get; }

        public int? GetSourceDataId(Code.Data.LabelType labelType);

    }

}
