namespace EvmeTra.WebAPI.Common.Data
{
    /// <summary>
    /// Direction of a mapping between an API model and an entity.
    /// </summary>
    public enum MapDirection
    {
        ToModel,
        ToEntity
    }
}
