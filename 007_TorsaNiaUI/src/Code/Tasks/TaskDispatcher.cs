/*
 * Opens a task. It loads the task by id, then either passes a renewal task to the renewal service
 * or builds a patient-workspace URL for the task's type and navigates there, in the current page
 * or in a new browser tab through a script call. The returned result tells the caller whether to
 * refresh: true when the load fails or a renewal is processed, false after navigation.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Medication.DradaRa;
using TorsaNia.UI.Code.Navigation;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Tasks;

public class TaskDispatcher
{
    ITaskRepo taskRepo;
    NavigationManager navMgr;
    IJSRuntime jsRuntime;
    IDradaRaRenewalSvc renewalSvc;
	
    public TaskDispatcher(ITaskRepo taskRepo, NavigationManager navMgr, IJSRuntime jsRuntime, IDradaRaRenewalSvc renewalSvc)
    {
        this.taskRepo = taskRepo;
        this.navMgr = navMgr;
        this.jsRuntime = jsRuntime;
        this.renewalSvc = renewalSvc;
    }		

    public async Task<TaskDispatcherResult> Dispatch(int taskId, int? patientId, bool openNewTab)
    {
        var baseResult = await taskRepo.Get(taskId);
        if (!baseResult.Success)
        {
            // A failed load navigates nowhere and asks for a refresh.
            return new TaskDispatcherResult(true);
        }

        var task = baseResult.Result;
        if (task.TaskType == TaskType.DradaraRenewal)
        {
            // Renewals are processed without building a URL.
            await renewalSvc.ProcessRenewal(baseResult.Result);
            return new TaskDispatcherResult(true);
        }
        
        // Each listed type needs patientId, and most also need their matching id on the task. The
        // ! operators do not check for null, so a missing value throws InvalidOperationException
        // at .Value. Lab and LabResult ids are passed as they are. Any other type, General
        // included, falls back to the demographics view with the nullable patientId.
        string url = task.TaskType switch
                {
                    TaskType.ImageIndexing => UrlMgr.PatientWP.Images.View(patientId!.Value, task.PatientImageId!.Value, task.TaskId),
                    TaskType.Encounter => UrlMgr.PatientWP.Encounters.View(patientId!.Value, task.EncounterId!.Value, task.TaskId),                
                    TaskType.Lab => UrlMgr.PatientWP.Labs.View(patientId!.Value, task.LabId, task.TaskId),                    
                    TaskType.LabResult => UrlMgr.PatientWP.Labs.ViewResult(patientId!.Value, task.LabResultId, task.TaskId),                          
                    TaskType.Medication => UrlMgr.PatientWP.Medications.ViewEditor(patientId!.Value, task.MedicationId!.Value, task.TaskId),                   
                    TaskType.Patient => UrlMgr.PatientWP.Demo.View(patientId!.Value, task.TaskId),
                    TaskType.Procedure => UrlMgr.PatientWP.Procedures.View(patientId!.Value, task.ProcedureId!.Value, task.TaskId),
                    TaskType.Radiology => UrlMgr.PatientWP.Radiologies.View(patientId!.Value, task.RadiologyId!.Value, task.TaskId),
                    TaskType.ReferralOutbound => UrlMgr.PatientWP.Referrals.ViewOutbound(patientId!.Value, task.ReferralOutboundId!.Value, task.TaskId),                    
                    TaskType.ReferralInbound => UrlMgr.PatientWP.Referrals.ViewInbound(patientId!.Value, task.ReferralInboundId!.Value,task.TaskId),                    
                    _ => UrlMgr.PatientWP.Demo.View(patientId),
                };
        if (url != null)
        {
            if (openNewTab)
            {
                // The new tab relies on a PHS.openInTab script function being loaded in the page.
                await jsRuntime.InvokeVoidAsync("PHS.openInTab", url);
            }
            else
            {
                navMgr.NavigateTo(url);
            }
        }

        return new TaskDispatcherResult(false);
    }
}
