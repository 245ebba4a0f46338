/*
 * Maps a command name from chart markup to a form-object command, reading its target from the
 * node's Arg attribute and attaching the given context info.
 */
using HtmlAgilityPack;
using System;
using TorsaNia.UI.Code.Encounter.Charting;

namespace TorsaNia.UI.Code.Forms.Commands;

public class FormObjectCommandFactory
{
    public FormObjectCommandBase GetCommand(string chartEventType, string cmd, HtmlNode html, FormObjectCmdContextInfo formObjectCmdContextInfo)
    {
        switch (cmd)
        {
            case "edit_object":
                // Missing attributes become empty strings; chartEventType is not used for
                // edit_object.
                return new EditFormObjectCommand
                {
                    UniqueContextString = html.GetAttributeValue(ChartAttributeNames.Arg, ""),
                    ContextInfo = formObjectCmdContextInfo,
                };
            case "set_object_value":
                // Enum.Parse throws if chartEventType is null or not a ChartEventType name, so
                // this command needs a valid event type.
                return new SetFormObjectCommand
                {
                    UniqueContextString = html.GetAttributeValue(ChartAttributeNames.Arg, ""),
                    Arg2 = html.GetAttributeValue(ChartAttributeNames.Arg2, ""),
                    ContextInfo = formObjectCmdContextInfo,
                    ChartEventType = (ChartEventType)Enum.Parse(typeof(ChartEventType), chartEventType)
                };
            default:
                // Unknown names give null, so callers must check.
                return null;
        }
    }
}
