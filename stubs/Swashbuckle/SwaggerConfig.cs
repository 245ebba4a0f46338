// Swashbuckle stand-in: EnableSwagger maps swagger/docs/{apiVersion} (Swagger 2.0 JSON of the API's routes); EnableSwaggerUi maps swagger/ui/index.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json.Linq;

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var docs = new SwaggerDocsConfig();
            configure(docs);
            // The {apiVersion} route value is never read, so any value returns the document for
            // Version; Swashbuckle answers 404 for a version it does not know.
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null,
                new PageHandler(request => docs.Build(httpConfig, request), "application/json"));
            return new SwaggerEnabledConfiguration(httpConfig, docs);
        }
    }

    public class SwaggerDocsConfig
    {
        internal string Version { get; private set; } = "v1";
        internal string Title { get; private set; } = "API";
        internal List<ApiKeySchemeBuilder> ApiKeys { get; } = new List<ApiKeySchemeBuilder>();

        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            Title = title;
        }

        public ApiKeySchemeBuilder ApiKey(string name)
        {
            var builder = new ApiKeySchemeBuilder(name);
            ApiKeys.Add(builder);
            return builder;
        }

        internal string Build(HttpConfiguration config, HttpRequestMessage request)
        {
            var paths = new JObject();
            foreach (var api in config.Services.GetApiExplorer().ApiDescriptions)
            {
                var path = "/" + api.RelativePath.Split('?')[0];
                var item = paths[path] as JObject ?? (JObject)(paths[path] = new JObject());
                // Parameters get only name, location and required flag, and every operation gets a
                // bare 200 response, with no types, body schemas or definitions; Swashbuckle
                // derives those from the action's parameter and return types.
                item[api.HttpMethod.Method.ToLowerInvariant()] = new JObject
                {
                    ["tags"] = new JArray(api.ActionDescriptor.ControllerDescriptor.ControllerName),
                    ["operationId"] = api.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + api.ActionDescriptor.ActionName,
                    ["parameters"] = new JArray(api.ParameterDescriptions.Select(p => new JObject
                    {
                        ["name"] = p.Name,
                        ["in"] = p.Source == ApiParameterSource.FromBody ? "body" : api.RelativePath.Contains("{" + p.Name + "}") ? "path" : "query",
                        ["required"] = !p.ParameterDescriptor.IsOptional
                    })),
                    ["responses"] = new JObject { ["200"] = new JObject { ["description"] = "OK" } },
                    ["security"] = new JArray(ApiKeys.Select(k => new JObject { [k.SchemeName] = new JArray() }))
                };
            }

            var doc = new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject { ["version"] = Version, ["title"] = Title },
                ["host"] = request.RequestUri.Authority,
                ["schemes"] = new JArray(request.RequestUri.Scheme),
                ["paths"] = paths,
                ["securityDefinitions"] = new JObject(ApiKeys.Select(k => new JProperty(k.SchemeName, new JObject
                {
                    ["type"] = "apiKey",
                    ["name"] = k.HeaderName,
                    ["in"] = k.Location,
                    ["description"] = k.Text
                })))
            };
            return doc.ToString();
        }
    }

    public class ApiKeySchemeBuilder
    {
        internal ApiKeySchemeBuilder(string schemeName)
        {
            SchemeName = schemeName;
        }

        internal string SchemeName { get; }
        internal string Text { get; private set; }
        internal string HeaderName { get; private set; }
        internal string Location { get; private set; }

        public ApiKeySchemeBuilder Description(string description)
        {
            Text = description;
            return this;
        }

        public ApiKeySchemeBuilder Name(string name)
        {
            HeaderName = name;
            return this;
        }

        public ApiKeySchemeBuilder In(string location)
        {
            Location = location;
            return this;
        }
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration httpConfig;
        private readonly SwaggerDocsConfig docs;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docs)
        {
            this.httpConfig = httpConfig;
            this.docs = docs;
        }

        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure)
        {
            var ui = new SwaggerUiConfig();
            configure(ui);
            // Only this single page is served: a plain list of operations built by Page, not
            // Swashbuckle's swagger-ui with its assets under swagger/ui.
            httpConfig.Routes.MapHttpRoute("swagger_ui", "swagger/ui/index", null, null,
                new PageHandler(request => ui.Page(docs.Version), "text/html"));
        }
    }

    public class SwaggerUiConfig
    {
        private string apiKeyName;
        private string apiKeyIn;

        public void EnableApiKeySupport(string name, string apiKeyIn)
        {
            apiKeyName = name;
            this.apiKeyIn = apiKeyIn;
        }

        /// <summary>Lists the operations of the docs; each can be sent, with the key in its header when key support is on.</summary>
        internal string Page(string version)
        {
            // A key input appears only for a header key; with "query" none is shown and no key is
            // sent, whereas Swashbuckle's UI can also send the key in the query string.
            var keyInput = apiKeyName != null && apiKeyIn == "header"
                ? $"<p>{WebUtility.HtmlEncode(apiKeyName)}: <input id=\"key\" size=\"80\"></p>"
                : "";
            return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>API</title></head><body>" + keyInput +
                   "<ul id=\"ops\"></ul><pre id=\"out\"></pre><script>" +
                   $"var keyName = {Newtonsoft.Json.JsonConvert.ToString(apiKeyName ?? "")};" +
                   $"fetch('../docs/{Uri.EscapeDataString(version)}').then(r => r.json()).then(doc => {{" +
                   "document.title = doc.info.title;" +
                   "for (const path in doc.paths) for (const verb in doc.paths[path]) {" +
                   " const li = document.createElement('li'); const b = document.createElement('button');" +
                   " b.textContent = verb.toUpperCase() + ' ' + path; li.appendChild(b); document.getElementById('ops').appendChild(li);" +
                   " b.onclick = () => { const url = prompt('Path', path); if (!url) return; const body = verb === 'get' ? null : prompt('JSON body', '{}');" +
                   "  const headers = {'Content-Type': 'application/json'}; const key = document.getElementById('key'); if (key && key.value) headers[keyName] = key.value;" +
                   "  fetch(url, {method: verb.toUpperCase(), headers: headers, body: body}).then(r => r.text().then(t => document.getElementById('out').textContent = r.status + '\\n' + t)); };" +
                   "}});</script></body></html>";
        }
    }

    internal class PageHandler : HttpMessageHandler
    {
        private readonly Func<HttpRequestMessage, string> content;
        private readonly string mediaType;

        public PageHandler(Func<HttpRequestMessage, string> content, string mediaType)
        {
            this.content = content;
            this.mediaType = mediaType;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(content(request), Encoding.UTF8, mediaType)
            });
        }
    }
}
