/*
 * Builds the application's navigation paths as strings. Top-level pages hang directly off root,
 * while the nested PatientWP classes build paths of the form
 * "{root}/patient/{patientId}/{segment}" for each patient panel, adding View, Add or other routes
 * where a panel needs them. Item views that may carry a task go through PatientWP.ViewWithTask,
 * which appends the item id and a task query. The nested classes copy root into their own static
 * fields when their statics are initialized, no later than first use, so a later change to root
 * reaches Home and LogOut but not them.
 */
namespace TorsaNia.UI.Code.Navigation
{
    public static class UrlMgr
    {
        /// <summary>
        /// With an empty root, Home is "/" and LogOut is "/home/logout"; a root of "/app" gives
        /// "/app/" and "/app/home/logout".
        /// </summary>
        public static string root = "";

        public static string Home {  get { return root + "/"; } }

        public static string LogOut { get { return root + "/home/logout"; } }

        /// <summary>
        /// The query name ViewWithTask writes the task id under, so code reading it back, e.g.
        /// through TryGetFromQueryString, should use this key.
        /// </summary>
        public static string TaskQueryKey { get { return "targetTaskId"; } }

        public static class Appointment
        {
            /// <summary>
            /// Interpolated once, so with an empty root List returns "/appointments".
            /// </summary>
            private static string apptRoot = $"{UrlMgr.root}/appointments";
            public static string List() => apptRoot ?? "";
        }

        /// <summary>
        /// Inside UrlMgr the simple name Task refers to this class and hides
        /// System.Threading.Tasks.Task, so async code placed here would need the full name.
        /// </summary>
        public static class Task
        {
            private static string taskRoot = $"{UrlMgr.root}/tasks";
            public static string List() => taskRoot ?? "";
        }

        public static class SecureMessage
        {
            private static string secMessageRoot = $"{UrlMgr.root}/securemessages";
            public static string List() => secMessageRoot ?? "";
            public static string New() => $"{secMessageRoot}/new";
            /// <summary>
            /// The bool is written as its text, e.g. New(true) gives "/securemessages/new/True"
            /// with an empty root.
            /// </summary>
            public static string New(bool isBatch) => $"{secMessageRoot}/new/{isBatch}";
            /// <summary>
            /// Conversation(12) gives "/securemessages/12".
            /// </summary>
            public static string Conversation(int conversationId) => $"{secMessageRoot}/{conversationId}";
        }

        public static class ClientListWP
        {
            private static string clientRoot = $"{UrlMgr.root}/clientlist";
            public static string List() => clientRoot ?? "";

        }

        public static class Whiteboard
        {
            /// <summary>
            /// This segment keeps its capital W as written, unlike the other top-level segments.
            /// </summary>
            private static string whiteboardRoot = $"{UrlMgr.root}/Whiteboard";
            public static string List() => whiteboardRoot ?? "";
        }

        public static class SchedulingWP
        {
            private static string schedRoot = $"{UrlMgr.root}/scheduling";
            /// <summary>
            /// Schedule and ImageIndexing below are properties rather than List methods, but they
            /// too return the string captured at initialization.
            /// </summary>
            public static string Schedule => schedRoot ?? "";
        }

        public static class ImageIndexinggWP
        {
            private static string imageIndexingRoot = $"{UrlMgr.root}/imageindexing";
            public static string ImageIndexing => imageIndexingRoot ?? "";
        }

        public static class PatientWP
        {
           /// <summary>
           /// Builds "{patientRoot}/{patientId}/{root}", then adds "/{selectedId}" when an id is
           /// given and "?targetTaskId={taskId}" when a task is given; root here is the panel
           /// segment, not UrlMgr.root. With an empty UrlMgr.root, ("labs", 5, 12, 40) gives
           /// "/patient/5/labs/12?targetTaskId=40" and ("labs", 5) gives "/patient/5/labs".
           /// </summary>
           private  static string ViewWithTask(string root, int patientId, int? selectedId = null, int? taskId = null)
            {
                var vw = $"{patientRoot}/{patientId}/{root}";

                if ( selectedId.HasValue)
                    vw += $"/{selectedId}";

                // With a task but no item id the query follows the segment directly, e.g. ("labs",
                // 5, null, 40) gives "/patient/5/labs?targetTaskId=40".
                if (taskId.HasValue)
                    vw += $"?{UrlMgr.TaskQueryKey}={taskId}";

                return vw;
            }

             /// <summary>
             /// Private, yet visible to the nested patient classes, which all build on it through
             /// UrlMgr.PatientWP.patientRoot or ViewWithTask.
             /// </summary>
             private static string  patientRoot = $"{UrlMgr.root}/patient";

            public static class Demo
            {
                public static string Find
                {
                    get
                    {
                        // Find carries no patient id at all.
                        return $"{UrlMgr.PatientWP.patientRoot}/finder";
                    }
                }

                public static string Add
                {
                    get
                    {
                        // Add writes 0 where the patient id goes, giving "/patient/0/demographics"
                        // with an empty root.
                        return $"{UrlMgr.PatientWP.patientRoot}/0/demographics";
                    }
                }

                public static string ViewAddtional(int? patientId)
                {
                    // A null patientId interpolates as empty text, e.g.
                    // "/patient//additionaldemographics"; the same holds for every int? patientId
                    // used in the List methods below.
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/additionaldemographics";
                }

                public static string View(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/demographics";
                }

                public static string View(int? patientId, int? taskId)
                {
                    // Unlike View(int?), this overload reads patientId.Value, so a null patientId
                    // throws InvalidOperationException, while a null taskId only leaves out the
                    // query.
                    return UrlMgr.PatientWP.ViewWithTask("demographics", patientId.Value, null, taskId);
                }
            }

            public static class Address
            {
                /// <summary>
                /// The segment is relative; List joins it under the patient, e.g. List(5) gives
                /// "/patient/5/addresses".
                /// </summary>
                private static string addressRoot = "addresses";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{addressRoot}";
                }
            }

            /// <summary>
            /// Like Address, this class and the Guarantor, Plan, Eligibility, Contact and Alerts
            /// classes below offer only List over their own segment.
            /// </summary>
            public static class HealthResources
            {
                private static string hrRoot = "healthResources";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{hrRoot}";
                }
            }

            public static class Guarantor
            {
                private static string guarantorRoot = "guarantors";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{guarantorRoot}";
                }        
            }

            public static class Plan
            {
                private static string planRoot = "plans";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{planRoot}";
                }
            }

            public static class Eligibility
            {
                private static string eligibilityRoot = "eligibilities";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{eligibilityRoot}";
                }
            }

            public static class Immunization
            {
                /// <summary>
                /// Segments keep their case as written, such as "Immunizations" here and
                /// "Appointments", "Logs" and "Procedures" below.
                /// </summary>
                private static string immunizationRoot = "Immunizations";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{immunizationRoot}";
                }

                /// <summary>
                /// immuId may be null, so View(5, null) gives the list path
                /// "/patient/5/Immunizations", and View(5, 2, 9) gives
                /// "/patient/5/Immunizations/2?targetTaskId=9".
                /// </summary>
                public static string View(int patientId, int? immuId, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(immunizationRoot, patientId, immuId, taskId);
                }
            }

            public static class Contact
            {
                private static string contactRoot = "contacts";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{contactRoot}";
                }
            }

            public static class Alerts
            {
                private static string alertRoot = "alerts";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{alertRoot}";
                }
            }

            public static class Images
            {
                private static string imagesRoot = "images";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{imagesRoot}";
                }

                public static string View(int patientId, int? imageId, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(imagesRoot, patientId, imageId, taskId);
                }
            }

            public static class Allergies
            {
                private static string allergiesRoot = "allergies";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{allergiesRoot}";
                }

                public static string View(int? patientId, int? allergyId)
                {
                    // Built directly rather than through ViewWithTask, so it takes no task and a
                    // null allergyId leaves a trailing slash, e.g. "/patient/5/allergies/".
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{allergiesRoot}/{allergyId}";
                }

                public static string Add(int? patientId)
                {
                    // Add writes 0 in the item id position, e.g. "/patient/5/allergies/0";
                    // Labs.AddResult and OutsideMedications.Add follow the same pattern.
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{allergiesRoot}/0";
                }
            }

            /// <summary>
            /// Appointments, Logs, Forms, SecureMessages, Sports, SportsInjuries and Problems also
            /// offer only List; their paths sit under the patient, apart from the top-level
            /// Appointment and SecureMessage routes.
            /// </summary>
            public static class Appointments
            {
                private static string appointmentsRoot = "Appointments";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{appointmentsRoot}";
                }
            }

            public static class Logs
            {
                private static string logsRoot = "Logs";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{logsRoot}";
                }
            }

            public static class Forms
            {
                private static string formsRoot = "forms";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{formsRoot}";
                }
            }

            public static class SecureMessages
            {
                private static string messagesRoot = "SecureMessages";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{messagesRoot}";
                }
            }

            public static class Sports
            {
                private static string messagesRoot = "Sports";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{messagesRoot}";
                }
            }
        
            public static class SportsInjuries
            {
                private static string messagesRoot = "SportsInjuries";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{messagesRoot}";
                }
            }
            public static class Labs
            {
                private static string labsRoot = "labs";
                /// <summary>
                /// Labs builds routes under two segments, "labs" for List and View and "labResults"
                /// for ViewResult and AddResult.
                /// </summary>
                private static string labResultsRoot = "labResults";


                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{labsRoot}";
                }

                /// <summary>
                /// labId defaults to null, so View(5) gives "/patient/5/labs", the same path as
                /// List(5).
                /// </summary>
                public static string View(int patientId, int? labId = null, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(labsRoot, patientId, labId, taskId);
                }

                public static string ViewResult(int patientId, int? labResultId, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(labResultsRoot, patientId, labResultId, taskId);
                }

                public static string AddResult(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{labResultsRoot}/0";
                }
            }

            public static class Referrals
            {
                private static string refRoot = "referrals";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{refRoot}";
                }

                public static string ViewOutbound(int patientId, int? outRefId, int? taskId = null)
                {
                    // The direction is folded into the segment, e.g. ViewOutbound(5, 3) gives
                    // "/patient/5/referrals/outbound/3".
                    return UrlMgr.PatientWP.ViewWithTask(refRoot + "/outbound", patientId, outRefId, taskId);
                }

                public static string ViewInbound(int patientId, int? inRefId, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(refRoot + "/inbound", patientId, inRefId, taskId);
                }
            }

            public static class Radiologies
            {
                private static string radRoot = "Radiologies";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{radRoot}";
                }

                /// <summary>
                /// With radId left null this is the list path, e.g. View(5) gives
                /// "/patient/5/Radiologies".
                /// </summary>
                public static string View(int patientId, int? radId = null, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(radRoot, patientId, radId, taskId);
                }
            }

            public static class Procedures
            {
                private static string procRoot = "Procedures";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{procRoot}";
                }

                public static string View(int patientId, int? procId, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(procRoot, patientId, procId, taskId);
                }
            }

            public static class Problems
            {
                private static string probRoot = "Problems";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{probRoot}";
                }
            }


            public static class Medications
            {
                private static string medsRoot = "medications";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{medsRoot}";
                }
             
                public static string ViewEditor(int patientId, int? medicationId, int? taskId = null)
                {
                    // The editor uses the singular "medication" segment while List and ViewList
                    // use "medications", e.g. ViewEditor(5, 9) gives "/patient/5/medication/9".
                    return UrlMgr.PatientWP.ViewWithTask("medication", patientId, medicationId, taskId);
                }

                public static string ViewList(int patientId, int? medicationId, int? taskId = null)
                {
                    return UrlMgr.PatientWP.ViewWithTask(medsRoot, patientId, medicationId, taskId);
                }

                public static string DispenseLocalInventory(int? patientId, Data.Encounter.Medications.DispenseParams dp)
                {
                    // The query comes from QueryStringHelper.ObjectToQueryString over dp's
                    // properties, and the "?" is written even when that returns an empty string,
                    // e.g. "/patient/5/medications/dispense?".
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{medsRoot}/dispense?{(Navigation.QueryStringHelper.ObjectToQueryString(dp))}";
                }

                public static string Discontinue(int? patientId, int? medicationId)
                {
                    // Discontinue(5, 9) gives "/patient/5/medications/9/discontinue"; a null
                    // medicationId leaves an empty segment, as in
                    // "/patient/5/medications//discontinue".
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{medsRoot}/{medicationId}/discontinue";
                }
            }

            public static class OutsideMedications
            {
                private static string outsideMedsRoot = "outsidemedication";

                public static string View(int? patientId, int? medicationId)
                {
                    // OutsideMedications has no List route; a null medicationId leaves a trailing
                    // slash here, as in Allergies.View.
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{outsideMedsRoot}/{medicationId}";
                }

                public static string Add(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{outsideMedsRoot}/0";
                }
            }

            public static class Encounters
            {
                private static string encsRoot = "encounters";

                public static string List(int? patientId)
                {
                    return $"{UrlMgr.PatientWP.patientRoot}/{patientId}/{encsRoot}";
                }

                public static string  View(int patientId, int? encounterId, int? taskId = null)
                {
                    // Goes through ViewWithTask like Labs.View, e.g. View(5, 8, 2) gives
                    // "/patient/5/encounters/8?targetTaskId=2".
                    return UrlMgr.PatientWP.ViewWithTask(encsRoot, patientId, encounterId, taskId);
                }

            }
        }
    }
}
