/*
 * Runs a save and turns known failures into response error objects instead of exceptions. The
 * Action overload wraps the action in a function that returns null and reuses the Func overload.
 * That overload returns the function's own error if there is one. It returns an
 * EditConflictConcurrency after a concurrency exception and ValidationErrors for unique constraint
 * or validation errors. Other exceptions propagate, and a clean save yields null.
 */
using System;
using SelveMex.Common.BLL.Error;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Common.BLL.ResponseError
{
    public static class ResponseErrorHelper
    {
        public static ResponseErrorBase HandleSaveErrors(Action saveAction, EntityBase entity)
        {
            return HandleSaveErrors(() => {
                                        saveAction();
                                        return null;
                                   }, entity);
        }
        
        public static ResponseErrorBase HandleSaveErrors(Func<ResponseErrorBase> saveFunc, EntityBase entity)
        {
            try
            {
                ResponseErrorBase res = saveFunc();
                if (res != null)
                {
                    return res;
                }
            }
            catch (System.Data.DBConcurrencyException)
            {
                // The entity is refreshed and its child collections reloaded before the message is
                // built, so the message names the newer row's user and the caller keeps current
                // data.
                entity.Refresh(false);
                entity.ReloadAllChildCollections();

                return new EditConflictConcurrency(entity);
            }
            catch (UniqueConstraintException uce)
            {
                // The constraint name is cut from the database message and used as an
                // error-message key; when no message is defined for it, a generic text is used.
                string constraint = ConstraintNameExtractor.GetConstraintShortName(uce.Message);
                var message = ErrorMgr.IsErrorMsgDefined(constraint) ? ErrorMgr.GetErrorMessage(constraint)
                                 : "A unique constraint has been violated.";
                return new ValidationErrors(message);
            }
            catch (SelveMex.Common.Shared.Validation.BaseValidationError ex)
            {
                return new ValidationErrors(ex.Message);
            }

            return null;
        }
    }
}
