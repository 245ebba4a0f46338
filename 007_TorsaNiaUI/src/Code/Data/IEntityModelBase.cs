
/*
 * Contracts for change tracking, entity identity with a row version, and repositories whose async
 * calls return wrapped results.
 */
namespace TorsaNia.UI.Code.Data;

public interface IDirty
{
    void AcceptChanges();
    bool Dirty { get; }
}

public interface IEntityModelBase
{
    int? UniqueNumber { get; set; }
    bool IsNew { get; }
    string RowVersion { get; set; }
}

public interface IEntityRepoBase<T>
    where T : EntityModelBase
{
    Task<RepoServiceResult<T>> Get(int id);
    Task<RepoServiceResult<T>> Save(T entity);
    Task<RepoServiceResult<NoValueResponse>> Delete(int id);
}

/// <summary>
/// S is contravariant, so a repo built for broader search args also fits where narrower ones are
/// expected.
/// </summary>
public interface IPagedEntityRepoBase<T, in S> : IEntityRepoBase<T>
    where T : EntityModelBase
    where S : ModelBase
{
    Task<RepoServiceResult<List<T>>> Get(S searchArgs);
}
