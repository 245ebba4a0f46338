/*
 * Turns a click on chart note HTML into a command object. The clicked element's HTML is parsed and
 * the cmd attribute of its first node is read. The form object factory is asked first, and only if
 * it returns nothing does the switch map the cmd value to a chart command. Commands that act on
 * one record also parse an integer from the Arg attribute. The lock command instead reads the
 * enclosing part's HTML. An unknown cmd shows an info message and yields null.
 */
using HtmlAgilityPack;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Forms.Commands;
using TorsaNia.UI.Code.Html;
using TorsaNia.UI.Code.Messages;
using System.Linq;
using System.Reflection.Metadata;

namespace TorsaNia.UI.Code.Encounter.Charting
{
    public class ChartNoteCommandFactory
    {
        private readonly HtmlHelper htmlHelper;
        private readonly IMessageSvc msgSvc;
        private readonly FormObjectCommandFactory formObjectCommandFactory;

        public ChartNoteCommandFactory(HtmlHelper htmlHelper, IMessageSvc msgSvc, FormObjectCommandFactory formObjectCommandFactory)
        {
            this.htmlHelper = htmlHelper;
            this.msgSvc = msgSvc;
            this.formObjectCommandFactory = formObjectCommandFactory;
        }

        public CommandBase? GetCommand(string chartEventType, string html, FormObjectCmdContextInfo contextInfo, string parentElementHtml, string partId)
        {
            HtmlDocument subDocument = htmlHelper.Parse(html);
            // Only the first child node is examined. If the HTML starts with whitespace, that node
            // is text, its cmd reads as "" and the call ends in the default branch unless the form
            // factory claims it.
            HtmlNode node = subDocument.DocumentNode.ChildNodes[0];
            string cmd = node.GetAttributeValue(ChartAttributeNames.Cmd, "");

            // Form object commands take priority, so a cmd value that both factories recognise
            // produces the generic form command.
            FormObjectCommandBase? genericFormCommand = formObjectCommandFactory.GetCommand(chartEventType, cmd, node, contextInfo);
            if (genericFormCommand != null)
            {
                return genericFormCommand;
            }
            switch (cmd)
            {
                case ChartAttributeValues.ManageDiag:
                    return new ManageDiagsCommand(); 
                case ChartAttributeValues.ManageMedications:
                    return new ManageMedsCommand(); 
                case ChartAttributeValues.ManageHealthReource:
                    return new ManageHealthResourcesCommand(); 
                case ChartAttributeValues.ManageProcedures:
                    return new ManageProceduresCommand(); 
                case ChartAttributeValues.ManageImmunizations:
                    return new ManageImmunizationsCommand();
                case ChartAttributeValues.ManageRadiology:
                    return new ManageRadiologiesCommand();
                case ChartAttributeValues.ManageLabs:
                    return new ManageLabsCommand(); 
                case ChartAttributeValues.ChangeProvider:
                    return new ChangeProviderCommand(); 
                case ChartAttributeValues.NewVital:
                    return new AddVitalCommand(); 
                case ChartAttributeValues.EditVital:
                    // The Arg attribute holds the record number. For example, arg="12" gives
                    // EditVitalCommand(12), while a missing Arg makes int.Parse("") throw
                    // FormatException. The same holds for every other Arg-based case.
                    return new EditVitalCommand(int.Parse(node.GetAttributeValue(ChartAttributeNames.Arg, ""))); 
                case ChartAttributeValues.DeleteVital:
                    return new DeleteVitalCommand(int.Parse(node.GetAttributeValue(ChartAttributeNames.Arg, ""))); 
                case ChartAttributeValues.LockEntryArea:
                    // Uses parentElementHtml and partId rather than the clicked node, because the
                    // lock message and associate tag sit on the enclosing element.
                    return GetLockNoteCommand(parentElementHtml, partId);                 
                    case ChartAttributeValues.ManageAllergies:
                    return new ManageAllergiesCommand(); 
                case ChartAttributeValues.ManageCurrentMedications:
                    return new ManageOutsideMedsCommand();
                case ChartAttributeValues.AddPPD:
                    return new AddPpdCommand();
                case ChartAttributeValues.EditPPD:
                    return new EditPpdCommand(int.Parse(node.GetAttributeValue(ChartAttributeNames.Arg, ""))); 
                case ChartAttributeValues.ResultPPD:
                    return new ResultPpdCommand();                     
                    case ChartAttributeValues.DeletePPD:
                    return new DeletePpdCommand(int.Parse(node.GetAttributeValue(ChartAttributeNames.Arg, ""))); 
                case ChartAttributeValues.ManageProblemHistory:
                    return new ReviewProblemCommand();
                case ChartAttributeValues.ManageOutboundReferrals:
                    return new ManageOutboundReferralsCommand();
                case ChartAttributeValues.AssociateInjury:
                    return new AssociateInjuryCommand();
                case ChartAttributeValues.RemoveInjury:
                    return new RemoveInjuryCommand(int.Parse(node.GetAttributeValue(ChartAttributeNames.Arg, "")));
                default:
                    // Callers receive null here and must treat it as no command.
                    msgSvc.ShowInfo($"Command not available yet.", "Info");
                    return null;
            }
        }

        /// <summary>
        /// Builds the lock command from the enclosing element. The original lock message is the
        /// inner HTML of the first LockMsgHolder match, or null if there is none. The associate tag
        /// comes from the first top-level node: it is null when there are no nodes and "" when the
        /// attribute is absent.
        /// </summary>
        private CommandBase GetLockNoteCommand(string parentElement, string partId)
        {
            LockNotePartCommand command = new LockNotePartCommand();
            HtmlDocument document = htmlHelper.Parse(parentElement);
            command.OriginalLockMsg = htmlHelper.SearchAllNodes(document.DocumentNode, ChartAttributeNames.Class, ChartAttributeValues.LockMsgHolder).FirstOrDefault()?.InnerHtml;
            command.PartId = partId;
            command.AssociateTag = document.DocumentNode.ChildNodes.FirstOrDefault()?.GetAttributeValue(ChartAttributeNames.AssoicateTag, "");
            return command;
        }
    }

    



}
