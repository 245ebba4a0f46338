#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Patient.Encounter
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    [global::Microsoft.AspNetCore.Components.LayoutAttribute(typeof(PatientWorkPlace))]
    public class EncounterSecureMessageList : global::TorsaNia.UI.Code.BaseComponent.PhsComponentBase
    {
        private global::TorsaNia.UI.Pages.SecureMessages.PatientMessageList listRef;
        private global::TorsaNia.UI.Pages.SecureMessages.ConversationThread conversationThread;
        private global::TorsaNia.UI.Code.Data.SecureMessage.MsgConversationViewModel selectedConvo;
        private bool showAll;

        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            if (encounter != null)
            {
                __builder.OpenElement(0, "div");
                __builder.AddAttribute(1, "class", "list-container");
                __builder.AddAttribute(2, "b-3x08r19sem");
                __builder.OpenComponent<global::TorsaNia.UI.Shared.CommandContainer>(3);
                __builder.AddComponentParameter(4, "CssClass", "my-1");
                __builder.AddComponentParameter(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<global::TorsaNia.UI.Code.Controls.NewSecureMessageControl>(6);
                    __builder2.AddComponentParameter(7, "PatientIds", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>>(new List<int?>(){ encounter.PatientId }));
                    __builder2.AddComponentParameter(8, "Encounter", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.Encounter.EncounterModel>(encounter));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(9, "\r\n            ");
                    __Blazor.TorsaNia.UI.Pages.Patient.Encounter.EncounterSecureMessageList.TypeInference.CreatePhsCheckBox_0(__builder2, 10, 11, "If checked, all Conversations will show and not just the ones associated with the selected Encounter.", 12, 
                             showAll
                    , 13, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.Boolean>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => showAll = __value, showAll)), 14, () => showAll, 15, (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddMarkupContent(16, "\r\n                Show All Conversations\r\n            ");
                    }
                    ));
                }
                ));
                __builder.CloseComponent();
                __builder.AddMarkupContent(17, "\r\n        ");
                __builder.OpenElement(18, "div");
                __builder.AddAttribute(19, "class", "list-container");
                __builder.AddAttribute(20, "b-3x08r19sem");
                __builder.OpenElement(21, "div");
                __builder.AddAttribute(22, "b-3x08r19sem");
                __builder.OpenComponent<
global::TorsaNia.UI.Pages.SecureMessages.PatientMessageList
                    >(23);
                __builder.AddComponentParameter(24, "PatientId", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Int32>(
                                                                 encounter.PatientId.Value
                ));
                __builder.AddComponentParameter(25, "EncounterId", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Nullable<global::System.Int32>>(
                                                                                                encounter.EncounterId
                ));
                __builder.AddComponentParameter(26, "FilterByEncounterId", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Boolean>(
                                                                                                                             !showAll
                ));
                __builder.AddComponentParameter(27, "ListRefreshed", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, 
                                         ListRefreshed
                )));
                __builder.AddComponentParameter(28, "SelectedConversation", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.SecureMessage.MsgConversationViewModel>(
                                                         selectedConvo
                ));
                __builder.AddComponentParameter(29, "SelectedConversationChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<
                                                                                             global::TorsaNia.UI.Code.Data.SecureMessage.MsgConversationViewModel
                >>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
                                                                                 global::TorsaNia.UI.Code.Data.SecureMessage.MsgConversationViewModel
                >(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedConvo = __value, selectedConvo))));
                __builder.AddComponentReferenceCapture(30, (__value) => {
                                                         listRef = (global::TorsaNia.UI.Pages.SecureMessages.PatientMessageList)__value;
                }
                );
                __builder.CloseComponent();
                __builder.CloseElement();
                 if (selectedConvo != null)
                {
                    __builder.OpenComponent<
    global::TorsaNia.UI.Pages.SecureMessages.ConversationThread
                    >(31);
                    __builder.AddComponentParameter(32, "ConversationId", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Nullable<global::System.Int32>>(
                                                                           selectedConvo.MsgConversationId
                    ));
                    __builder.AddComponentParameter(33, "RefreshMessageList", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, 
                                                 new global::System.Func<Task>(RefreshList)
                    )));
                    __builder.AddComponentReferenceCapture(34, (__value) => {
                                                                       conversationThread = (global::TorsaNia.UI.Pages.SecureMessages.ConversationThread)__value;
                    }
                    );
                    __builder.CloseComponent();
                }
                __builder.CloseElement();
                __builder.CloseElement();
            }
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Components.CascadingParameterAttribute()]
        private global::TorsaNia.UI.Code.Encounter.IEncounterSvc EncounterSvc { get; set; }

        private global::TorsaNia.UI.Code.Data.Encounter.EncounterModel encounter => EncounterSvc?.Encounter;
        [Microsoft.AspNetCore.Components.ParameterAttribute]
        public EventCallback ListRefreshed { get; set; }

        private async Task RefreshList()
        {
            if (listRef != null)
            {
                await listRef.SearchAndFilter();
            }
        }

        private async Task RefreshThreads()
        {
            if (conversationThread != null)
            {
                await conversationThread.FetchData();
            }
        }

        public List<global::TorsaNia.UI.Code.Data.SecureMessage.MsgConversationViewModel> GetVisibleMessages()
        {
            return listRef?.Messages;
        }
    }
}
#pragma warning restore 1591
namespace __Blazor.TorsaNia.UI.Pages.Patient.Encounter.EncounterSecureMessageList
{
    internal static class TypeInference
    {
        public static void CreatePhsCheckBox_0<TInitialValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, TInitialValue __arg1, int __seq2, global::Microsoft.AspNetCore.Components.EventCallback<TInitialValue> __arg2, int __seq3, global::System.Linq.Expressions.Expression<global::System.Func<TInitialValue>> __arg3, int __seq4, global::Microsoft.AspNetCore.Components.RenderFragment __arg4)
        {
        __builder.OpenComponent<global::TorsaNia.UI.Shared.PhsCheckBox<TInitialValue>>(seq);
        __builder.AddAttribute(__seq0, "Tooltip", __arg0);
        __builder.AddAttribute(__seq1, "InitialValue", __arg1);
        __builder.AddAttribute(__seq2, "InitialValueChanged", __arg2);
        __builder.AddAttribute(__seq3, "InitialValueExpression", __arg3);
        __builder.AddAttribute(__seq4, "ChildContent", __arg4);
        __builder.CloseComponent();
        }
    }
}
#pragma warning restore 1591
