/*
 * Groups one account's summary in DatosCuenta with the figures for each of its plans in
 * DatosPlanes.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class PlanesCuentaDto
    {
        public DatosCuentaDto DatosCuenta { get; set; }
        public IEnumerable<DatosPlanesDto> DatosPlanes { get; set; }
    }
}
