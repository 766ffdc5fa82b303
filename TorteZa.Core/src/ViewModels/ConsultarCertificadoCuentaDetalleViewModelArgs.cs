/*
 * Carries the operation identifier handed to the certificate detail screen.
 */
using System;

namespace TorteZa.Core.ViewModels;

public class ConsultarCertificadoCuentaDetalleViewModelArgs : BaseViewModelArgs
{
    public Guid IdOperacion { get; set; }
}
