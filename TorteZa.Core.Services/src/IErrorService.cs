/*
 * Reports client traces and exceptions; each has one overload that also sends a HeaderSecurity and
 * one that takes only the request.
 */
using TorteZa.Core.Models;
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface IErrorService
    {
        Task ReportError(ClientTraceRequest request, HeaderSecurity headerSecurity);

        Task ReportError(ClientTraceRequest request);

        Task ReportException(ClientExceptionRequest request, HeaderSecurity headerSecurity);

        Task ReportException(ClientExceptionRequest request);
    }
}
