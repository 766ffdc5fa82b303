using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// General data for a portfolio account: holders, correspondence settings and MiFID profile.
    /// Intervinientes has no initializer, so it can be null.
    /// </summary>
    public class GetInformacionCuentaResponse :BaseApiResponse
    {
        /// <summary>
        /// Código de cuenta
        /// Código de cuenta con formato: OOOO-0000-C-NNNNNNNNNN (sin guiones).
        /// OOOO=Código de oficina que abrió la cuenta.
        /// A partir del 01/01/2016 siempre será 3059
        /// C=Dígito de control
        /// NNNNNNNNNN=Número de cuenta
        /// </summary>
        public string CuentaCartera { get; set; }

        /// <summary>
        /// Indica el código de la Cartera Modelo a la que está asociada la cuenta.
        /// ‘200’ Cartera Modelo sin riesgo.
        /// ‘030’ Cartera Modelo CT08.
        /// ‘100’ Cartera Modelo moderado ES0154.
        /// ‘210’ Cartera Modelo Prudente.
        /// ‘220’ Cartera Modelo Moderado ES0370.
        /// ‘230’ Cartera Modelo Tradicional.
        /// ‘040’ Cartera Modelo Arriesgado ES0630.
        /// ‘050’ Cartera Modelo Agresivo RV.
        /// ‘001’ Cartera Modelo PP Tradicional.
        /// ‘020’ Cartera Modelo PP Benchmark.
        /// ‘300’ 0 Cartera No Válida be
        /// </summary>
        public CarteraModelo CarteraModelo { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo para la cuenta que se consulta
        /// </summary>
        public string DescripcionCarteraModelo { get; set; }

        /// <summary>
        /// Código de cuenta con formato: OOOO-0000-C-NNNNNNNNNN (sin guiones).
        /// OOOO=Código de oficina que abrió la cuenta.
        /// A partir del 01/01/2016 siempre será 3059
        /// C=Dígito de control
        /// NNNNNNNNNN=Número de cuenta
        /// </summary>
        public string CuentaFondos { get; set; }

        /// <summary>
        /// Indica como están los titulares en la cuenta de carteras
        /// Indicador de tipo de titularidad de la cartera de valores. Valores posibles:
        /// 1 Indistinta 2 Conjunta 3 No asignada 4 Indistinta – Fallecimiento
        /// 5 Conjunta – Fallecimiento
        /// </summary>
        public string CondicionesTitularidad { get; set; }

        /// <summary>
        /// Ventana de correspondencia para el modelo 145, enviado en 6 líneas de caracter X(35) cada una.
        /// </summary>
        public string VentanaCorrespondencia1 { get; set; }

        /// <summary>
        /// Ventana de correspondencia para el modelo 145, enviado en 6 líneas de caracter X(35) cada una.
        /// </summary>
        public string VentanaCorrespondencia2 { get; set; }

        /// <summary>
        /// Ventana de correspondencia para el modelo 145, enviado en 6 líneas de caracter X(35) cada una.
        /// </summary>
        public string VentanaCorrespondencia3 { get; set; }

        /// <summary>
        /// Ventana de correspondencia para el modelo 145, enviado en 6 líneas de caracter X(35) cada una.
        /// </summary>
        public string VentanaCorrespondencia4 { get; set; }

        /// <summary>
        /// Ventana de correspondencia para el modelo 145, enviado en 6 líneas de caracter X(35) cada una
        /// </summary>
        public string VentanaCorrespondencia5 { get; set; }

        /// <summary>
        /// Ventana de correspondencia para el modelo 145, enviado en 6 líneas de caracter X(35) cada una
        /// </summary>
        public string VentanaCorrespondencia6 { get; set; }

        /// <summary>
        /// NUMERO DE TITULARES DE LA CUENTA
        /// </summary>
        public int? NumeroTitulares { get; set; }

        /// <summary>
        /// NUMERO DE REPRESENTANTES DE LA CUENTA
        /// </summary>
        public int? NumeroRepresentantes { get; set; }

        /// <summary>
        /// NUMERO DE USUARIOS DE LA CUENTA
        /// </summary>
        public int? NumeroUsufructuarios { get; set; }

        /// <summary>
        /// Número de receptores de correspondencia de envío electrónico
        /// </summary>
        public int? NumeroReceptoresCorreo { get; set; }

        /// <summary>
        /// Vía de envío de la correspondencia a cliente.
        /// E: indica que la correspondencia se envía vía InterCorreo en E_MAIL.
        /// P: indica que la correspondencia se envía por correo postal.
        /// Blanco: Agencias antiguos aplicativos.
        /// </summary>
        public string ViaCorreo { get; set; }

        /// <summary>
        /// Fecha de apertura de la cartera con formato aaaa-mm--dd
        /// </summary>
        public DateTime? FechaAlta { get; set; }

        /// <summary>
        /// Los posibles códigos en carteras devueltos son:
        /// 1’ DO con la misma titularidad
        /// ‘2’ DO adherido a otra cuenta de carteras
        /// ‘3’ DO no adherido a ninguna otra cuenta.
        /// </summary>
        public string CuentaAsociadaCargosCCC { get; set; }

        /// <summary>
        /// Credit counterpart of CuentaAsociadaCargosCCC; it has no documentation of its own.
        /// </summary>
        public string CuentaAsociadaAbonosCCC { get; set; }

        /// <summary>
        /// Descripción del Tipo de Titularidad de la Cartera.
        /// </summary>
        public string DescripcionCondicionesTitularidad { get; set; }

        /// <summary>
        /// Indica los intervinientes de la cuenta (titulares, representantes,usufructuario, autorizados y susceptibles). Se incluyen también
        /// los datos de la cuenta bancaria de la cuenta de carteras si estuviera domiciliada.
        /// </summary>
        public IEnumerable<IntervinienteDto> Intervinientes { get; set; }

        /// <summary>
        /// Indica el perfil de riesgo asociado al cliente principal del contrato
        /// </summary>
        public PerfilMifidDto PerfilMifidTitular { get; set; }
    }
}
