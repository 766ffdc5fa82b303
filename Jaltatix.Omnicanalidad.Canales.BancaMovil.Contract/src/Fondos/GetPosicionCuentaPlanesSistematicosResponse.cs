/*
 * Lists fund positions for systematic plans on top of BaseApiResponse. Each entry gives the fund
 * id and name, a decimal balance, and its currency as text.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetPosicionCuentaPlanesSistematicosResponse: BaseApiResponse
    {
        public IEnumerable<GetPosicionCuentaPlanesSistematicosDto> Fondos { get; set; }
    }

    public class GetPosicionCuentaPlanesSistematicosDto
    {
		public string IdFondo { get; set; }
		public string NombreFondo { get; set; }
		public decimal Saldo { get; set; }
		public string Moneda { get; set; }
	}
}
