namespace EvmeTra.WebAPI.Common.Util.Http
{
    /// <summary>
    /// Sub code sent with an edit conflict response to tell which kind of conflict occurred.
    /// </summary>
    public enum EditConflictSubCode
    {
        InUse = 1,
        Concurrency = 2,
        HasChildren = 3,

        // The names the Web API gives the same conflicts; the UI knows the codes above.
        Locked = InUse,
        Deleted = Concurrency,
        RowVersion = Concurrency,
        EditConflictLocking = InUse,
        OutOfDate = Concurrency,
        LocalCode = Concurrency
    }
}
