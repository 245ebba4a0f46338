/*
 * Gives a model a string identifier, exposed as ModelId.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    public interface IModelId
    {
        string ModelId { get; }
    }
}
