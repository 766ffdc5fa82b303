using System;
using MvvmCross;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// The part of Extensions that reports for the signed-in user.
    /// </summary>
    public static partial class Extensions
    {
        /// <summary>Sends the exception to the error service, without waiting for it.</summary>
        public static void ReportException(this Exception ex)
        {
            var error = new ClientExceptionRequest
            {
                ClientException = ex,
                NombreOperacion = "Client Operation",
                User = App.Usuario?.CodigoUsuario,
            };
            Mvx.IoCProvider.Resolve<IErrorService>().ReportException(error).LogExceptions();
        }
    }
}
