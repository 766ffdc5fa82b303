/*
 * Groups what the life-insurance contracting flow carries to its summary screen: policy details,
 * beneficiaries, and account name and number.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppItemViewModel : ParcialBaseViewModel
    {
        public DatosSeguroItemViewModel DatosSeguro { get; set; }
        public IList<BeneficiarioItemViewModel> Beneficiarios { get; set; }
        public string NombreCuenta { get; set; }
        public string NumeroCuenta { get; set; }

    }
}
