
/*
 * Carries a CertificadoCuentaFiltroItemViewModel holding filters as navigation arguments.
 */
namespace TorteZa.Core.ViewModels
{
    public class ConsultarCertificadoCuentaFiltroViewModelArgs : BaseViewModelArgs
    {
        public CertificadoCuentaFiltroItemViewModel Filtros { get; set; }
    }

}
