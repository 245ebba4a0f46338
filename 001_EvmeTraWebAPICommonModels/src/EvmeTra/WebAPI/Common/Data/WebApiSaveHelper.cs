/*
 * Saves or deletes one entity under its record lock and turns each outcome into an HTTP reply
 * through IHTTPResponseMaker. The Save that owns its transaction creates it, runs the overload
 * that takes a transaction, commits only on a success reply, and frees any held lock in finally.
 * Delete locks and deletes without a transaction of its own. Concurrency, unique-key, child-record
 * and validation failures become edit-conflict or bad-request replies. Other exceptions propagate,
 * after the lock is freed when they come from either method that has a finally block.
 */
using System.Data;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Error;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Util.Http;

namespace EvmeTra.WebAPI.Common.Data
{
    public class WebApiSaveHelper
    {
        private readonly ITransFactory transFactory;
        private readonly IHTTPResponseMaker responseMaker;
        public const string DeleteErrorKey = "DeleteError";

        public WebApiSaveHelper(ITransFactory transFactory, IHTTPResponseMaker responseMaker)
        {
            this.transFactory = transFactory;
            this.responseMaker = responseMaker;
        }

        public HttpResponseMessage Save(EntityBase entity, HttpRequestMessage request,
            ResponseModelCreator modelCreator)
        {
            // When the reply is not a success, or an exception is thrown, Commit is skipped and
            // the transaction is disposed uncommitted.
            using (TransBLL trans = transFactory.CreateTrans())
            {
                try
                {
                    HttpResponseMessage response = Save(entity, trans, request, modelCreator);
                    if (response.IsSuccessStatusCode)
                        trans.Commit();
                    return response;
                }
                finally
                {
                    // The inner Save takes the lock but never releases it, so this finally frees
                    // it on every outcome.
                    if (entity.CurrentLock != null)
                        entity.ReleaseLock();
                }
            }
        }

        /// <summary>
        /// Callers that pass their own transaction must commit it and release the entity's lock
        /// themselves, as the overload above does.
        /// </summary>
        public HttpResponseMessage Save(EntityBase entity, TransBLL trans, HttpRequestMessage request,
            ResponseModelCreator modelCreator)
        {
            try
            {
                LockResult lockRes = entity.LockAndReport();
                // If another holder has the lock, nothing is written and the reply is built from
                // the LockResult.
                if (!lockRes.AcquiredLock)
                    return responseMaker.CreateEditConflictResponse(request, entity, lockRes);

                entity.Save(trans);
                // Reached only when Save does not throw; the reply model is then built from the
                // saved entity.
                entity.AcceptChanges();

                return responseMaker.CreateOkResponse(request, modelCreator());
            }
            catch (DBConcurrencyException)
            {
                // The entity is reloaded with its child collections, so UpdateUser in the message
                // comes from the stored row.
                entity.Refresh(false);
                entity.ReloadAllChildCollections();
                string msg = "Cannot save because " + entity.ObjectTypeFriendlyName +
                             " was updated by " + entity.UpdateUser + " prior to your save.";
                return responseMaker.CreateEditConflictResponse
                    (request, msg, EditConflictSubCode.Concurrency, entity.GetAPIName());
            }
            catch (UniqueConstraintException exception)
            {
                // The constraint's short name, taken from the exception message, selects an
                // ErrorMgr message when one is defined; otherwise a generic text is sent.
                string constraint = ConstraintNameExtractor.GetConstraintShortName(exception.Message);
                return responseMaker.CreateBadRequestResponse(request,
                    ErrorMgr.IsErrorMsgDefined(constraint)
                        ? ErrorMgr.GetErrorMessage(constraint)
                        : "A unique constraint has been violated.");
            }
            catch (BaseValidationError exception)
            {
                return responseMaker.CreateBadRequestResponse(request, exception.Message);
            }
        }

        /// <summary>
        /// No transaction is created here. The lock and the catch blocks mirror Save, with an extra
        /// case for child records.
        /// </summary>
        public HttpResponseMessage Delete(EntityBase entity, HttpRequestMessage request)
        {
            try
            {
                LockResult lockRes = entity.LockAndReport();
                if (!lockRes.AcquiredLock)
                {
                    string msg = entity.ObjectTypeFriendlyName + " currently in use by " + lockRes.LockingUserName + ".";
                    return responseMaker.CreateEditConflictResponse(request, msg, EditConflictSubCode.InUse, entity.GetAPIName());
                }
                entity.Delete();
                return responseMaker.CreateOkResponse(request);
            }
            catch (ChildrenExistException exception)
            {
                string constraint = ConstraintNameExtractor.GetConstraintShortName(exception.Message);
                string errMsg = ErrorMgr.IsErrorMsgDefined(constraint)
                    ? ErrorMgr.GetErrorMessage(constraint)
                    : "Cannot delete current record, because it is associated with other records.";
                return responseMaker.CreateEditConflictResponse(request, errMsg, EditConflictSubCode.HasChildren,
                    entity.GetAPIName());
            }
            catch (DBConcurrencyException)
            {
                string msg = "Cannot delete because " + entity.ObjectTypeFriendlyName +
                             " was delete or updated by another user prior to your save.";
                return responseMaker.CreateEditConflictResponse(request, msg, EditConflictSubCode.Concurrency,
                    entity.GetAPIName());
            }
            catch (BaseValidationError exception)
            {
                return responseMaker.CreateBadRequestResponse(request, exception.Message);
            }
            finally
            {
                // This runs after every return and catch, so the lock taken above is released on
                // each path out of this method.
                if (entity.CurrentLock != null)
                    entity.ReleaseLock();
            }
        }
    }
}
