/*
 * Wraps a backend call's HTTP status with either a result or error text. Constructors that take
 * only a status, or a status and a result, set Success true; constructors taking errorData set it
 * false. Result constructors mark the returned object, or each item of a returned list, as
 * unchanged through AcceptChanges. RepoServiceResultObject repeats this for untyped results.
 */
using System.Collections.Generic;
using System.Net;


namespace TorsaNia.UI.Code.Data
{
    public class RepoServiceResult<T> : RepoServiceResultBase
    {
        public RepoServiceResult(HttpStatusCode statusCode) : base(statusCode) { }
        public RepoServiceResult(HttpStatusCode statusCode, T result) : base(statusCode)
        {

            Result = result;
            if (Result == null)
                return;

            // The single-object check and the list check are separate if statements. An object
            // that is both IDirty and a list of IDirty therefore gets both calls.
            if ((Result as IDirty) is  IDirty idirty)
                        idirty.AcceptChanges();
            
            // IReadOnlyList<T> is covariant, so a List<X> matches here when X is a reference type
            // implementing IDirty; a list of value types does not.
            if ((Result as IReadOnlyList<IDirty>) is IReadOnlyList<IDirty> ilist)
            {
                foreach (var i in ilist)
                    i.AcceptChanges();
            }

        }
        /// <summary>
        /// When T is string, a call with a status and a string binds here, because C# prefers the
        /// non-generic parameter, so it yields Success false.
        /// </summary>
        public RepoServiceResult(HttpStatusCode statusCode, string errorData) : base(statusCode, errorData) { }

        public T Result { get; }

    }

    public abstract class RepoServiceResultBase
    {
        protected RepoServiceResultBase(HttpStatusCode statusCode)
        {
            Success = true;
            StatusCode = statusCode;
        }
        protected RepoServiceResultBase(HttpStatusCode statusCode, string errorData)
        {
            Success = false;
            StatusCode = statusCode;
            ErrorData = errorData;
        }
        public bool Success { get; }
        public HttpStatusCode StatusCode { get; }
        public string ErrorData { get; }

        /// <summary>
        /// Both are settable after construction, so error or conflict details can be attached to a
        /// result later.
        /// </summary>
        public TorsaNia.Shared.Models.Error.ErrorsModel ErrorsModel { get; set; }
        public EditConflictModel EditConflictModel { get; set; }
    }

    public class RepoServiceResultObject : RepoServiceResultBase
    {
        public RepoServiceResultObject(HttpStatusCode statusCode) : base(statusCode) { }
        public RepoServiceResultObject(HttpStatusCode statusCode, object result) : base(statusCode)
        {

            Result = result;
            if (Result == null)
                return;
            if ((Result as IDirty) is IDirty idirty)
                idirty.AcceptChanges();

            if ((Result as IReadOnlyList<IDirty>) is IReadOnlyList<IDirty> ilist)
            {
                foreach (var i in ilist)
                    i.AcceptChanges();
            }

        }
        public RepoServiceResultObject(HttpStatusCode statusCode, string errorData) : base(statusCode, errorData) { }

        public object Result { get; }
    }
}
