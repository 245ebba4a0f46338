/*
 * Transform lab view data, defined entirely by TransformLabViewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class TransformLabViewModel : TransformLabViewModelBase { }
