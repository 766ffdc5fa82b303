/*
 * Starts an SCA-checked GDPR update, sending each clause as an identifier with its accepted flag,
 * plus the creator name and validation type.
 */
using System.Collections.Generic;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class IniciarScaActualizarGdprUsuarioPseRequest
    {
        public IEnumerable<ClausulaDto> Clausulas { get; set; }

        public string NombreCreador { get; set; }

        public TipoCampoSca TipoValidacion { get; set; }
    }
}
