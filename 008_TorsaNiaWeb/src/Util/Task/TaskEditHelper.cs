/*
 * Holds the task permission checks and follow-up creation used when tasks are edited. CanEdit
 * decides edit rights from the task and user alone. CanProcess checks access in layers: divisional
 * access, then restricted-patient access, then a per-type preference flag or image-type
 * permission. It returns null when access is granted and an error response otherwise.
 * CreateFollowUps maps requested follow-ups onto new entities that it does not save, and
 * CanCreateTaskType tests a type against the creatable types the preferences allow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.Task;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Util.Task
{
    public class TaskEditHelper
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IPrefMgr prefMgr;
        private readonly ImgTypeFinder imgTypeFinder;
        private readonly IEntityFinder finder;

        public TaskEditHelper(IHTTPResponseMaker responseMaker, IPrefMgr prefMgr, ImgTypeFinder imgTypeFinder,
            IEntityFinder finder)
        {
            this.responseMaker = responseMaker;
            this.prefMgr = prefMgr;
            this.imgTypeFinder = imgTypeFinder;
            this.finder = finder;
        }

        /// <summary>
        /// A new task is always editable; an existing one is editable by a user who may process it
        /// or by its creator.
        /// </summary>
        public bool CanEdit(TaskBLL task, DravivelUserBLL user)
        {
            if (task.IsNew)
            {
                return true;
            }
            else
            {
                if (task.UserCanProcess(user))
                {
                    return true;
                }
                else
                {
                    return task.CreatedByUserId == user.DravivelUserId;
                }
            }
        }


        /// <summary>
        /// Only follow-ups with DoNotCreate false are created; each gets a fresh entity from
        /// entityFactory filled by taskMapper, and the list keeps input order and is empty when
        /// nothing is requested.
        /// </summary>
        public List<TaskBLL> CreateFollowUps(TaskSaveModel model, IEntityFactory entityFactory, TaskModelMapper taskMapper)
        {
            var tasks = new List<TaskBLL>();
            foreach (var followUp in model.FollowUpTasks)
            {
                if (followUp.DoNotCreate == false)
                {
                    var task = entityFactory.Create<TaskBLL>();
                    taskMapper.MapToEntity(followUp, task);
                    tasks.Add(task);
                }
            }

            return tasks;
        }

        /// <summary>
        /// Returns null when the user may process the task, so callers treat a non-null result as
        /// the response to send back.
        /// </summary>
        public HttpResponseMessage CanProcess(HttpRequestMessage request, TaskBLL task, DravivelUserBLL user)
        {
            // Divisional access is checked before patient restriction, so a task outside the
            // user's division gets the forbidden response even when the patient is also
            // restricted.
            if (!task.HasDivisionalAccess)
            {
                return responseMaker.CreateForbiddenResponse(request,
                    $"You do not have divisional access to this task.  Id: {task.TaskId}.");
            }

            // Tasks with no patient skip the restricted-patient check.
            if (task.PatientId != null && !user.CanAccessRestrictedPatient(task.PatientId.Value))
            {
                return responseMaker.CreateRestrictedAccessResponse(request, "You do not have access to this patient.");
            }

            bool allowed;
            if (task.TaskType != null)
            {
                // Each type maps to one preference flag, and types sharing a case share a flag;
                // for example incoming and outgoing referrals both need ReferralsView.
                switch (task.TaskType.Value)
                {
                    // A general task is about no record, so there is no source document to check.
                    case TaskType.General:
                    case TaskType.PatientAlerts:
                        allowed = true;
                        break;
                    case TaskType.PatientDemographics:
                        allowed = prefMgr.PatientWorkPlace.PatientDemoView;
                        break;
                    case TaskType.PatientProcedures:
                        allowed = prefMgr.Clinical.PatientProcedureView;
                        break;
                    case TaskType.PatientLabs:
                        allowed = prefMgr.Clinical.LabView;
                        break;
                    case TaskType.PatientAddNewLabForm:
                        allowed = prefMgr.Clinical.PatientLabResultAdd;
                        break;
                    case TaskType.PatientEncounter:
                        allowed = prefMgr.Clinical.EncounterView;
                        break;
                    case TaskType.PatientImage:
                        // A missing linked image yields not found for the linked id rather than
                        // forbidden.
                        PatientImageBLL patientImage = finder.SafeLoad<PatientImageBLL>(task.LinkedObjectId.Value);
                        if (patientImage == null)
                        {
                            return responseMaker.CreateNotFoundResponse<PatientImageBLL>(request, task.LinkedObjectId.Value);
                        }
                        // Permission comes from the user's effective image-type access entry whose
                        // type matches the image; if no entry matches, access is denied, and the
                        // entry's CanEdit rather than a view flag decides.
                        allowed = imgTypeFinder
                                    .GetEffectiveAccess(user.DravivelUserId.Value)
                                    .FirstOrDefault(p => p.ImgTypeId == patientImage.ImgTypeId)?
                                    .CanEdit ?? false;
                        break;
                    case TaskType.PatientImmunizations:
                        allowed = prefMgr.PatientWorkPlace.PatientImmunizationView;
                        break;
                    case TaskType.PatientReferralsIncoming: //     15, 8
                    case TaskType.PatientReferralsOutgoing: //     15, 8
                        allowed = prefMgr.PatientWorkPlace.ReferralsView;
                        break;
                    case TaskType.PatientMedicationsInpatient: //  17, 6
                    case TaskType.PatientMedicationsOutpatient: // 17, 6
                        allowed = prefMgr.Clinical.MedicationView;
                        break;
                    case TaskType.PatientMedicationsOutpatientFill: // 16
                        allowed = prefMgr.Clinical.MedicationFillView;
                        break;
                    case TaskType.PatientForms:
                        allowed = prefMgr.PatientWorkPlace.PatientFormView;
                        break;
                    case TaskType.PatientRadiology:
                        allowed = prefMgr.Clinical.PatientRadiologyView;
                        break;
                    case TaskType.Notifications: //// This should never happen from PA, but let's just handle it anyway.
                        allowed = true;
                        break;
                    // An enum value with no case throws NotImplementedException instead of
                    // granting or denying access.
                    default:
                        throw new NotImplementedException($"Access check not implemented yet:  Task Type: {task.TaskType}.");
                }

                // One generic forbidden message covers every type-based denial.
                return allowed ? null : responseMaker.CreateForbiddenResponse(request, // If they don't have ANY of the permission bits
                    "You do not have permission to view the source document associated with this Task.  Please reassign the Task or contact an administrator to grant you the necessary permissions.");
            }
            else
            {
                // A task with no type throws as well, so every task reaching this point must have
                // a TaskType.
                throw new NotImplementedException(string.Format("Access check not implemented yet:  Task Type: {0}.", task.TaskType));
            }
        }

        /// <summary>
        /// Recomputes the creatable types from preferences on each call and tests membership.
        /// </summary>
        public bool CanCreateTaskType(TaskType taskType)
        {
            return TaskHelper.GetCreatableTaskTypes(prefMgr).Contains(taskType);
        }
    }
}
