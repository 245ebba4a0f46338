/*
 * Base for report endpoints: subclasses implement Process and use these helpers to gate a request
 * on a boolean preference, read an integer query parameter, and return a report written to a
 * stream as a downloadable PDF. Each guard helper returns false and puts a ready forbidden or
 * bad-request response in its out parameter, which the caller can return as is.
 */
using SelveMex.Common.BLL.Prefs;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;

namespace TorsaNia.Web.Report
{
    public abstract class ReportAdapterBase
    {
        protected readonly IPrefMgr prefMgr;
        protected readonly IHTTPResponseMaker responseMaker;

        protected ReportAdapterBase(IPrefMgr prefMgr, IHTTPResponseMaker responseMaker)
        {
            this.prefMgr = prefMgr;
            this.responseMaker = responseMaker;
        }

        public abstract HttpResponseMessage Process(HttpRequestMessage request);

        /// <summary>
        /// The action writes the whole report into memory, and ToArray copies the bytes out before
        /// the stream is disposed, so the response content outlives the using block; with the
        /// default suffix the download is named file.pdf.
        /// </summary>
        protected HttpResponseMessage InternalPrint(Action<Stream> reportPrintAction, string fileNameSuffix = "file")
        {
            using (var stream = new MemoryStream())
            {
                reportPrintAction(stream);
                var response = new HttpResponseMessage(HttpStatusCode.OK);
                response.Content = new ByteArrayContent(stream.ToArray());
                response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
                response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment")
                {
                    FileName = fileNameSuffix + ".pdf"
                };
                return response;
            }
        }

        protected string GetAccessMsg(PrefName pref)
        {
            var forbiddenMessage = "You do not have the privileges to perform the requested action.";
            // Reads the display label declared on the enum member itself, falling back to the
            // member name when none is declared.
            PrefDisplayAttribute[] attributes = (PrefDisplayAttribute[])typeof(PrefName).GetField(pref.ToString())
                    .GetCustomAttributes(typeof(PrefDisplayAttribute), false);
            string prefDisplay = attributes.Length > 0 ? attributes[0].Label : pref.ToString();
            // A null Label keeps the generic message without a privilege name.
            if (prefDisplay != null)
            {
                forbiddenMessage = "You do not have the privilege to perform the requested action.  Privilege: " + prefDisplay;
            }
            return forbiddenMessage;
        }

        protected bool CheckPref(HttpRequestMessage request, PrefName pref, out HttpResponseMessage forbiddenResponse)
        {
            forbiddenResponse = null;
            // Only a stored boolean true passes; false, null or any non-boolean value yields the
            // forbidden response.
            if (prefMgr.FetchPrefValue(pref) as bool? != true)
            {
                forbiddenResponse = responseMaker.CreateForbiddenResponse(request,
                            GetAccessMsg(pref));
                return false;
            }
            return true;
        }

        protected bool ValidateParameter(HttpRequestMessage request, string name, out int id,
            out HttpResponseMessage badRequestResponse)
        {
            badRequestResponse = null;
            id = 0;
            // A missing parameter gives null, which TryParse also rejects: with name "id", the
            // query ?id=abc produces "Invalid or missing id" and id stays 0.
            if (!int.TryParse(request.RequestUri.ParseQueryString()[name], out id))
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(request, "Invalid or missing " + name);
                return false;
            }
            return true;
        }
    }
}
