/*
 * Collects plain error messages for a response; every constructor funnels through AddError into
 * one list, which is exposed as Errors.
 */
using System.Collections.Generic;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.ResponseError
{
    public class ValidationErrors : ResponseErrorBase
    {
        readonly List<string> errors = new List<string>();

        public ValidationErrors()
        {
        }

        public ValidationErrors(string error)
        {
            AddError(error);
        }

        public ValidationErrors(IEnumerable<string> errors)
        {
            // A null sequence gives an empty error list instead of throwing.
            if (errors != null)
                errors.ForEach(AddError);
        }

        public ValidationErrors(IValidation baseSimple)
        {
            // Each validation error of the object contributes only its Message text.
            baseSimple.ValidationErrors.ForEach(v => AddError(v.Message));
        }

        public void AddError(string msg)
        {
            errors.Add(msg);
        }

        public IEnumerable<string> Errors { get { return errors; } }
    }
}
