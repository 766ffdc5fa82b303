/*
 * Sends client trace and exception reports to the probe endpoints of the web API. ErrorService
 * posts each request through HttpCall, or through SecureHttpCall when a HeaderSecurity with a
 * non-empty Ticket is given. It then attaches LogExceptions to the returned task. ErrorServiceDemo
 * implements the same interface but fails every call with a BackendException after PreExecute.
 * AppError is a small JSON shape with an event type and an event message.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using Newtonsoft.Json;

namespace TorteZa.Core.Services
{
	public class AppError
	{
		/// <summary>
		/// JsonProperty fixes the serialized keys as eventType and eventMessage, whatever the C#
		/// property names are.
		/// </summary>
		[JsonProperty("eventType")]
		public string EventType { get; set; }

		[JsonProperty("eventMessage")]
		public string EventMessage { get; set; }
	}

    public class ErrorService : WebApiBaseService, IErrorService
    {
        public ErrorService()
        {
        }

        public Task ReportError(ClientTraceRequest request)
        {
            var url = "api/probe/ReportEvent";
            // LogExceptions returns the same task, so a failed post still faults the task the
            // caller awaits.
            return HttpCall(url, request, HttpMethodEnum.POST)
                .LogExceptions();
        }

        public Task ReportError(ClientTraceRequest request, HeaderSecurity headerSecurity)
        {
            // A null or empty ticket falls back to the plain overload, so the report is still sent
            // without security headers. A null headerSecurity throws here, synchronously.
            if (string.IsNullOrEmpty(headerSecurity.Ticket))
                return ReportError(request);

            var url = "api/probe/ReportEvent";
            return SecureHttpCall(url, HttpMethodEnum.POST, request, headerSecurity)
                 .LogExceptions();
        }

        public Task ReportException(ClientExceptionRequest request)
        {
            
            var url = "api/probe/ReportEventException";
            return HttpCall(url, request, HttpMethodEnum.POST)
                .LogExceptions();
        }

        public Task ReportException(ClientExceptionRequest request, HeaderSecurity headerSecurity)
        {
            // This uses the same fallback as ReportError: without a ticket, the plain POST is
            // used.
            if (string.IsNullOrEmpty(headerSecurity.Ticket))
                return ReportException(request);

            var url = "api/probe/ReportEventException";
            return SecureHttpCall(url, HttpMethodEnum.POST, request, headerSecurity)
                .LogExceptions();
        }
    }

    public class ErrorServiceDemo : BaseServiceDemo, IErrorService
    {
        public async Task ReportError(ClientTraceRequest request, HeaderSecurity headerSecurity)
        {
            await PreExecute();
            // The throw comes after an await inside an async method, so callers see a faulted task
            // rather than a synchronous exception.
            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task ReportError(ClientTraceRequest request)
        {
            await PreExecute();
            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task ReportException(ClientExceptionRequest request, HeaderSecurity headerSecurity)
        {
            await PreExecute();
            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task ReportException(ClientExceptionRequest request)
        {
            await PreExecute();
            throw new BackendException(new DemoNotSupportedResult());
        }
    }
}
