// Stand-in for Blazored.Modal: the modal service, the reference a shown modal returns, and its result.
using Microsoft.AspNetCore.Components;

namespace Blazored.Modal.Services
{
    public class ModalResult
    {
        public object Data { get; private init; }
        public Type DataType { get; private init; }
        public bool Cancelled { get; private init; }
        public bool Confirmed => !Cancelled;

        public static ModalResult Ok<T>(T result) => new() { Data = result, DataType = typeof(T) };
        public static ModalResult Ok() => new() { DataType = typeof(object) };
        public static ModalResult Cancel() => new() { Cancelled = true };
    }

    public interface IModalReference
    {
        Task<ModalResult> Result { get; }
        void Close();
        void Close(ModalResult result);
    }

    /// <summary>
    /// Only the four titled Show&lt;T&gt; overloads exist in this stub. The Blazored.Modal service
    /// also offers overloads without a title and overloads that take the component as a Type.
    /// </summary>
    public interface IModalService
    {
        IModalReference Show<T>(string title) where T : IComponent;
        IModalReference Show<T>(string title, ModalOptions options) where T : IComponent;
        IModalReference Show<T>(string title, ModalParameters parameters) where T : IComponent;
        IModalReference Show<T>(string title, ModalParameters parameters, ModalOptions options) where T : IComponent;
    }

    internal sealed class ModalReference : IModalReference
    {
        private readonly TaskCompletionSource<ModalResult> result = new();
        private readonly Action<ModalReference> dismiss;

        public ModalReference(Type component, string title, ModalParameters parameters, ModalOptions options, Action<ModalReference> dismiss)
        {
            Component = component;
            Title = title;
            Parameters = parameters ?? new ModalParameters();
            Options = options ?? new ModalOptions();
            this.dismiss = dismiss;
        }

        public Type Component { get; }
        public string Title { get; set; }
        public ModalParameters Parameters { get; }
        public ModalOptions Options { get; }
        public Task<ModalResult> Result => result.Task;

        public void Close() => Close(ModalResult.Ok());

        public void Close(ModalResult modalResult)
        {
            dismiss(this);
            result.TrySetResult(modalResult);
        }
    }

    // Keeps the open modals; CascadingBlazoredModal shows them.
    internal sealed class ModalService : IModalService
    {
        internal readonly List<ModalReference> Open = new();
        internal event Action Changed;

        public IModalReference Show<T>(string title) where T : IComponent => Show<T>(title, null, null);
        public IModalReference Show<T>(string title, ModalOptions options) where T : IComponent => Show<T>(title, null, options);
        public IModalReference Show<T>(string title, ModalParameters parameters) where T : IComponent => Show<T>(title, parameters, null);

        public IModalReference Show<T>(string title, ModalParameters parameters, ModalOptions options) where T : IComponent
        {
            var reference = new ModalReference(typeof(T), title, parameters, options, Dismiss);
            Open.Add(reference);
            Changed?.Invoke();
            return reference;
        }

        private void Dismiss(ModalReference reference)
        {
            if (Open.Remove(reference)) Changed?.Invoke();
        }
    }
}
