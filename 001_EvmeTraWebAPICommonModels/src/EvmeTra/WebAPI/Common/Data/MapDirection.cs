/*
 * Names the two ways a mapping can copy values: into the model from the entity, or into the entity
 * from the model. Every other member is an alias holding one of those two values, so comparisons
 * treat them alike, and Enum.ToString on such a value may return any of its names.
 */
namespace EvmeTra.WebAPI.Common.Data
{
    public enum MapDirection
    {
        ToModel,
        ToEntity,

        // The other names the callers give the two directions.
        FromEntity = ToModel,
        FromEntityToModel = ToModel,
        EntityToModel = ToModel,
        FromObject = ToModel,
        Back = ToModel,
        Read = ToModel,
        ToDestination = ToModel,
        ToSource = ToModel,
        GetAll = ToModel,
        FROM_ENTITY_TO_MODEL = ToModel,
        ModelToEntity = ToEntity,
        FromModelToEntity = ToEntity,
        MapFromThisToEntity = ToEntity,
        FromModel = ToEntity,
        FromParent = ToEntity,
        FromSource = ToEntity,
        ModelToBll = ToEntity,
        UIToBLL = ToEntity,
        ToObject = ToEntity,
        Front = ToEntity,
        LhsToRhs = ToEntity,
        Write = ToEntity
    }
}
