// Stand-in for SoloX.BlazorJsBlob: makes browser Blobs from streams and hands out their object URLs.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;

namespace SoloX.BlazorJsBlob
{
    public interface IBlob : IAsyncDisposable
    {
        Uri Uri { get; }
        string Type { get; }
    }

    public interface IBlobService
    {
        Task<IBlob> CreateBlobAsync(Stream stream, string type = "application/octet-stream", CancellationToken cancellationToken = default);
    }

    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddBlob(this IServiceCollection services) =>
            services.AddScoped<IBlobService, BlobService>();
    }

    internal sealed class BlobService : IBlobService, IAsyncDisposable
    {
        private readonly IJSRuntime js;
        private IJSObjectReference module;

        public BlobService(IJSRuntime js) => this.js = js;

        public async Task<IBlob> CreateBlobAsync(Stream stream, string type = "application/octet-stream", CancellationToken cancellationToken = default)
        {
            using var buffer = new MemoryStream();
            await stream.CopyToAsync(buffer, cancellationToken);
            module ??= await js.InvokeAsync<IJSObjectReference>("import", cancellationToken, "./_content/SoloX.BlazorJsBlob/blob.js");
            var url = await module.InvokeAsync<string>("createObjectUrl", cancellationToken, buffer.ToArray(), type);
            return new Blob(module, new Uri(url), type);
        }

        public async ValueTask DisposeAsync()
        {
            try { if (module != null) await module.DisposeAsync(); }
            catch (JSDisconnectedException) { }
        }

        private sealed class Blob : IBlob
        {
            private readonly IJSObjectReference module;

            public Blob(IJSObjectReference module, Uri uri, string type)
            {
                this.module = module;
                Uri = uri;
                Type = type;
            }

            public Uri Uri { get; }
            public string Type { get; }

            public async ValueTask DisposeAsync()
            {
                try { await module.InvokeVoidAsync("revokeObjectUrl", Uri.ToString()); }
                catch (JSDisconnectedException) { }
            }
        }
    }
}
