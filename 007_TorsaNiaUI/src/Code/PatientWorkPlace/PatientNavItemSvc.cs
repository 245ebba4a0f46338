/*
 * Builds the patient workplace navigation list and adjusts it to the current user's preferences.
 * The constructor creates one NavItem per section, each with its route maker, preference name and
 * a default Order equal to its declaration position. ApplyPrefs is a separate awaited call that
 * loads preferences once. It sets each item's CanView from that item's own preference and derives
 * Log and Alerts visibility from several category access preferences. It then calls OrderNavItems,
 * which replaces the default Order values with the user's saved sequence. GetNavItems returns the
 * same list instance, so callers see these changes in place.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.DataSource.Extensions;

namespace TorsaNia.UI.Code.PatientWorkPlace {
    public class PatientNavItemSvc {

        /// <summary>
        /// Cached preference source for both visibility and the saved section order.
        /// </summary>
        private readonly ICachedPrefRepo prefRepo;
        /// <summary>
        /// Single list built in the constructor; ApplyPrefs and OrderNavItems mutate its items
        /// rather than replacing it.
        /// </summary>
        private readonly NavItems navItems;
        /// <summary>
        /// Guards ApplyPrefs so preferences are loaded and applied at most once per service
        /// instance.
        /// </summary>
        private bool prefsApplied = false;

        public PatientNavItemSvc(ICachedPrefRepo prefRepo) {

            this.prefRepo = prefRepo;

            // Declaration order gives the default Order values 0 to 24; Encounters, the last item,
            // uses count without incrementing. Log and Alerts have no PrefName and get visibility
            // from category prefs in ApplyPrefs. Addl. Demographics shares PatientDemoView with
            // Demographics, so both always get the same visibility from the per-item preference.
            var count = 0;
            navItems = new NavItems {
                new NavItem{ PanelId = PatientWorkPlacePanelId.Demographics, Description = "Demographics", RouteMaker = UrlMgr.PatientWP.Demo.View, PrefName = PrefName.PatientDemoView, WPNavItemId = PatientWPNavItemId.Demographics, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.AddlDemographics, Description = "Addl. Demographics", RouteMaker = UrlMgr.PatientWP.Demo.ViewAddtional, PrefName = PrefName.PatientDemoView, WPNavItemId = PatientWPNavItemId.AddlDemographics, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Addresses, Description = "Addresses", RouteMaker = UrlMgr.PatientWP.Address.List, PrefName = PrefName.PatientAddressView, WPNavItemId = PatientWPNavItemId.Addresses, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Guarantors, Description = "Guarantors", RouteMaker = UrlMgr.PatientWP.Guarantor.List, PrefName = PrefName.PatientGuarantorView, WPNavItemId = PatientWPNavItemId.Guarantors, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Plans, Description = "Plans", RouteMaker = UrlMgr.PatientWP.Plan.List, PrefName = PrefName.PatientPlanView, WPNavItemId = PatientWPNavItemId.Plans, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Eligibilities, Description = "Eligibilities", RouteMaker = UrlMgr.PatientWP.Eligibility.List, PrefName = PrefName.PatientEligibilityView, WPNavItemId= PatientWPNavItemId.Eligibilities, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Contacts, Description = "Contacts", RouteMaker = UrlMgr.PatientWP.Contact.List, PrefName = PrefName.PatientContactView, WPNavItemId = PatientWPNavItemId.Contacts, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Immunization, Description = "Immunizations", RouteMaker = UrlMgr.PatientWP.Immunization.List, PrefName = PrefName.PatientImmunizationView, WPNavItemId = PatientWPNavItemId.Immunization, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Appointments, Description = "Appointments", RouteMaker = UrlMgr.PatientWP.Appointments.List, PrefName = PrefName.PatientAppointmentView, WPNavItemId = PatientWPNavItemId.Appointments, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Logs, Description = "Log", RouteMaker = UrlMgr.PatientWP.Logs.List, WPNavItemId = PatientWPNavItemId.Log, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Alerts, Description = "Alerts", RouteMaker = UrlMgr.PatientWP.Alerts.List, WPNavItemId = PatientWPNavItemId.Alerts, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Forms, Description = "Forms", RouteMaker = UrlMgr.PatientWP.Forms.List, PrefName = PrefName.PatientFormView, WPNavItemId = PatientWPNavItemId.Forms, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.SecureMessages, Description = "Secure Messages", RouteMaker = UrlMgr.PatientWP.SecureMessages.List, PrefName = PrefName.PatientSecureMessageView, WPNavItemId = PatientWPNavItemId.SecureMessages, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Sports, Description = "Sports", RouteMaker = UrlMgr.PatientWP.Sports.List, PrefName = PrefName.PatientSportView, WPNavItemId = PatientWPNavItemId.Sports, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.SportsInjuries, Description = "Sports Injuries", RouteMaker = UrlMgr.PatientWP.SportsInjuries.List, PrefName = PrefName.SportInjuryView, WPNavItemId = PatientWPNavItemId.SportsInjuries, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.HealthResources, Description = "Health Resources", RouteMaker = UrlMgr.PatientWP.HealthResources.List, PrefName = PrefName.EncounterPatientHealthResourceView, WPNavItemId = PatientWPNavItemId.HealthResources, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Images, Description = "Images", RouteMaker = UrlMgr.PatientWP.Images.List, PrefName = PrefName.PatientImageView, WPNavItemId = PatientWPNavItemId.Images, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Allergies, Description = "Allergies", RouteMaker = UrlMgr.PatientWP.Allergies.List, PrefName = PrefName.PatientAllergyView, WPNavItemId = PatientWPNavItemId.Allergies, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Medications, Description = "Medications", RouteMaker = UrlMgr.PatientWP.Medications.List, PrefName = PrefName.MedicationView, WPNavItemId = PatientWPNavItemId.Medications, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Referrals, Description = "Referrals", RouteMaker = UrlMgr.PatientWP.Referrals.List, PrefName = PrefName.ReferralsView, WPNavItemId = PatientWPNavItemId.Referrals, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Problems, Description = "Problem List", RouteMaker = UrlMgr.PatientWP.Problems.List, PrefName = PrefName.ProblemListView, WPNavItemId = PatientWPNavItemId.ProblemList, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Labs, Description = "Labs", RouteMaker = UrlMgr.PatientWP.Labs.List, PrefName = PrefName.LabView, WPNavItemId = PatientWPNavItemId.LabHistory, Order = count++},
                new NavItem{ PanelId = PatientWorkPlacePanelId.Radiologies, Description = "Radiology History", RouteMaker = UrlMgr.PatientWP.Radiologies.List, PrefName = PrefName.PatientRadiologyView, WPNavItemId = PatientWPNavItemId.RadiologyHistory, Order = count++ },
                new NavItem{ PanelId = PatientWorkPlacePanelId.Procedures, Description = "Procedures", RouteMaker = UrlMgr.PatientWP.Procedures.List, PrefName = PrefName.PatientProcedureView, WPNavItemId = PatientWPNavItemId.Procedures, Order = count++ },
                new NavItem{ PanelId = PatientWorkPlacePanelId.Encounters, Description = "Encounters", RouteMaker = UrlMgr.PatientWP.Encounters.List, PrefName = PrefName.EncounterView, WPNavItemId = PatientWPNavItemId.Encounters, Order = count },
            };

        }

        /// <summary>
        /// cant be done in constructor, or it causes synchronous IO error
        /// </summary>
        public async Task ApplyPrefs() {

            // A repeat call returns without touching visibility or order.
            if(prefsApplied) { return; }

            // The flag is set before the first await. A second call made while the first is still
            // loading returns immediately, and a load that throws is not retried by later calls.
            prefsApplied = true;

            // Only items with a PrefName are requested here. PatientDemoView appears twice because
            // two items share it.
            var nonCustomPrefNames = navItems.Where(n => n.PrefName != null).Select(n => n.PrefName.Value).ToList();
            // Names are requested in batches of ten. The 23 names from the constructor list make
            // three GetMany calls, with 10, 10 and 3 names.
            var nonCustomPrefNameChunks = nonCustomPrefNames.ChunkBy(10);

            var prefs = new PrefDictionary();
            // Batches are awaited one after another, and every result is merged into one
            // PrefDictionary.
            foreach(var prefChunk in nonCustomPrefNameChunks) {
                prefs.AddRange((await prefRepo.GetMany(prefChunk.ToArray())).Result);
            }

            // If no preferences came back, the method stops here. CanView keeps its existing
            // values, Log and Alerts are not evaluated, and the saved order is not applied.
            if(!prefs.Any()) { return; }

            // Items without a PrefName, Log and Alerts, are skipped here and handled by the
            // category checks below.
            navItems.ForEach(n => {
                if(n.PrefName != null) {
                    n.CanView = prefs.GetBoolPref(n.PrefName.Value);
                }
            });

            //custom nav items (that dont have pref names b/c of the bit packing coming from the BE)
            var custPrefs = (await prefRepo.GetMany(
                PrefName.PatientLogClinicalView,
                PrefName.PatientLogCounselingView,
                PrefName.PatientLogFinancialView,
                PrefName.PatientLogGeneralView,
                PrefName.PatientLogImmunizationView,
                PrefName.PatientLogSchedulingView
                )).Result;

            // Log is shown when any one of the six log category access preferences grants access.
            // First cannot fail, because the constructor always adds a Logs item.
            navItems.First(x => x.PanelId == PatientWorkPlacePanelId.Logs).CanView =
                custPrefs.GetAccessPref(PrefName.PatientLogClinicalView) ||
                custPrefs.GetAccessPref(PrefName.PatientLogCounselingView) ||
                custPrefs.GetAccessPref(PrefName.PatientLogFinancialView) ||
                custPrefs.GetAccessPref(PrefName.PatientLogGeneralView) ||
                custPrefs.GetAccessPref(PrefName.PatientLogImmunizationView) ||
                custPrefs.GetAccessPref(PrefName.PatientLogSchedulingView);

            // Alerts follows the same rule over eight alert categories. It is visible if the user
            // has access to at least one of them.
            var alertsPrefs = (await prefRepo.GetMany(
               PrefName.PatientAlertClinicalView,
               PrefName.PatientAlertCounselingView,
               PrefName.PatientAlertFinancialView,
               PrefName.PatientAlertGeneralView,
               PrefName.PatientAlertSchedulingView,
               PrefName.PatientAlertSportsMedicineView,
               PrefName.PatientAlertCaseTrackingView,
               PrefName.PatientAlertAccommodationView
               )).Result;

            navItems.First(x => x.PanelId == PatientWorkPlacePanelId.Alerts).CanView =
                alertsPrefs.GetAccessPref(PrefName.PatientAlertClinicalView) ||
                alertsPrefs.GetAccessPref(PrefName.PatientAlertCounselingView) ||
                alertsPrefs.GetAccessPref(PrefName.PatientAlertFinancialView) ||
                alertsPrefs.GetAccessPref(PrefName.PatientAlertGeneralView) ||
                alertsPrefs.GetAccessPref(PrefName.PatientAlertSchedulingView) ||
                alertsPrefs.GetAccessPref(PrefName.PatientAlertSportsMedicineView) ||
                alertsPrefs.GetAccessPref(PrefName.PatientAlertCaseTrackingView) ||
                alertsPrefs.GetAccessPref(PrefName.PatientAlertAccommodationView);

            // Ordering comes last and only changes Order, so the visibility set above is
            // unaffected.
            await OrderNavItems();

        }

        /// <summary>
        /// Rewrites each item's Order from the saved PatientWPNav preference. With no saved value
        /// or an empty list, the constructor defaults stay. NavItems sorts visible items by Order,
        /// so these values decide the order of the visible sections.
        /// </summary>
        private async Task OrderNavItems() {
            var navOrderPref = await prefRepo.Get(PrefName.PatientWPNav);
            if(navOrderPref.Result != null) {
                // The saved preference holds a list of section ids with their positions, keyed by
                // WPNavItemId.
                var navOrder = navOrderPref.Result.GetObjectPref<List<PatientWPNavItemModel>>(PrefName.PatientWPNav);
                if(navOrder != null && navOrder.Count > 0) {
                    // demographics were able to be placed after allergies initially. 
                    //this was causing the add.. demographic tab to be placed before demogrpahics tab.
                    //this works on the premise that add demographics should always be after demographic tab.
                    var demoItem = navOrder.FirstOrDefault(p => p.WPNavItemId == PatientWPNavItemId.Demographics);
                    // If Demographics is in the saved list, every saved position is shifted up by
                    // one, which leaves Max+1 as the highest shifted value. A section missing from
                    // the saved list gets Max + 2 + its declaration order, so it always lands
                    // after every saved section. Example: saved Demographics 0, Addresses 1,
                    // Allergies 2 give 1, 2, 3. Sports (declared 13) is missing and gets 2 + 2 +
                    // 13 = 17.
                    foreach(var navItem in navItems) {
                        var prefItem = navOrder.FirstOrDefault(p => p.WPNavItemId == navItem.WPNavItemId);
                        if(prefItem != null) {
                            navItem.Order = demoItem != null ? prefItem.Order + 1 : prefItem.Order;
                        }
                        else if(navItem.WPNavItemId != PatientWPNavItemId.AddlDemographics) {
                            // A section missing from the saved order goes after all saved sections,
                            // keeping its declaration order among other missing ones.
                            navItem.Order = navOrder.Max(p => p.Order) + 2 + navItem.Order;
                        }
                    }
                    // Both Find calls always match, since the constructor adds Demographics and
                    // Addl. Demographics.
                    var demographicsNavOrder = navItems.Find(x => x.WPNavItemId == PatientWPNavItemId.Demographics).Order;
                    // Addl. Demographics is always placed at Demographics + 1. This can tie with
                    // another section; in the example above it ties with Addresses at 2. NavItems
                    // sorts with OrderBy, which keeps list order on ties, so Addl. Demographics,
                    // declared second, still comes right after Demographics.
                    navItems.Find(x => x.WPNavItemId == PatientWPNavItemId.AddlDemographics).Order = demographicsNavOrder + 1;
                }
            }
        }

        /// <summary>
        /// Returns the live list. Before ApplyPrefs completes, callers see the constructor
        /// defaults.
        /// </summary>
        public NavItems GetNavItems() {
            return navItems;
        }

    }
}
