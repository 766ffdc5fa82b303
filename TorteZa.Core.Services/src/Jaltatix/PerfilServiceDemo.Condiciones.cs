/*
 * Builds fixed profile-service responses in memory for two operations of the IPerfilService
 * contract: fetching the read-only-mode conditions document, and adding or modifying a profile
 * photo. Each method follows the same sequence. It creates its response object first, then awaits
 * the PreExecute step inherited from BaseServiceDemo, and then hands back the object it already
 * built. Neither method keeps state between calls, so every call yields a freshly allocated
 * response with identical content. Because the class is declared partial, these members combine
 * with any other declarations of PerfilServiceDemo into one type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class PerfilServiceDemo : BaseServiceDemo,IPerfilService
    {
        /// <summary>
        /// Takes no input and always produces the same document. The response carries a PDF link in
        /// EnlacePDF and an HTML body in TextoAMostrar, and it is marked as not rejected. Callers
        /// get the result only after PreExecute has completed.
        /// </summary>
        public async Task<GetDocumentoCondicionesModoConsultaResponse> GetDocumentoCondicionesModoConsulta()
        {

            // TextoAMostrar is a verbatim string, so each doubled quote becomes a single quote in
            // the resulting markup. For example, class=""strong"" in source yields class="strong"
            // at runtime, and that class marks every section heading paragraph. The source tabs
            // and line breaks are kept inside the string as well. HTML rendering collapses that
            // whitespace, but any consumer that shows the text raw will see it. Rejected is set to
            // false with an empty RejectedMessage, so callers that check Rejected treat the result
            // as accepted.
            var response = new GetDocumentoCondicionesModoConsultaResponse
            {
                EnlacePDF = "https://docs.bank.example/htmanuncio/do000065c.pdf",
                TextoAMostrar = @"<p class=""strong"">1. Objeto</p>
		<p>Las presentes cláusulas tienen por objeto establecer las condiciones de uso del Servicio de Talvotix
		  Directo-Solo consultas, en virtud del cual el titular de cualquier tarjeta de crédito, débito o prepago de
		  Talvotix o el partícipe de un Plan de Pensiones de Empleo, gestionado por Talvotix Pensión, al que se le
		  hubiera facilitado una clave de acceso (en adelante, el Usuario), podrá, a través Internet, u otros medios
		  electrónicos que Talvotix tenga establecidos en cada momento, efectuar consultas y solicitar información
		  de cualquier cuenta, depósito u operación en la que el mismo figure como interviniente.
		</p>
		<p class=""strong"">2. Identificación y acceso</p>
		<p>Para asegurar en todo momento la privacidad y confidencialidad de la información y los datos accesibles
		  a través de este sistema telemático, el usuario de este servicio deberá identificarse y autenticarse de
		  alguna de estas dos formas:
		</p>
		<p>· Mediante indicación de su NIF y del Número de Identificación Personal –PIN de cualquiera de las tarjetas
		  de crédito, débito o prepago de las que él sea titular en Talvotix y que se encuentren en vigor y en
		  situación de activas y no bloqueadas.
		  El PIN es un código numérico compuesto por cuatro dígitos que facilita la Entidad al emitir cualquiera de
		  sus tarjetas, de crédito o débito, que permite la identificación personal de su Titular en cualquiera de
		  los medios de pago automatizados, cajeros automáticos, a través de Internet y otros medios electrónicos
		  que Talvotix establezca. El usuario podrá modificar este código en cualquier cajero automático de la red
		  de Talvotix.
		</p>
		<p>· Mediante indicación de su DNI (sin letra) y de la clave de acceso facilitada.
		  La clave de acceso es un código numérico compuesto por seis dígitos que facilita Talvotix al titular del
		  carné de partícipe de un Plan de Pensiones de Empleo de Promoción Conjunta, gestionado por Talvotix
		  Pensión, que permite la identificación personal de su Titular a través de Internet, cajeros automáticos y
		  otros medios electrónicos que Talvotix establezca. El usuario podrá modificar este código en cualquier
		  cajero automático de la red de Talvotix.
		</p>
		<p>Cualquier incidencia relacionada con el PIN ó la clave de acceso (pérdida, error, ...) podrá ser
		  comunicada por el Usuario a Talvotix, bien en cualquiera de sus oficinas (durante su horario de apertura
		  al público) bien al Centro de Gestión Talvotix Directo a través del teléfono 900 00 00 00 ó (+34) 900 00
		  00 00 para llamadas desde el extranjero (con servicio telefónico de 8 horas a 20 horas de lunes a viernes
		  y de 9 horas a 14 horas los sábados), y en el que Talvotix podrá grabar la conversación telefónica para
		  que pueda ser utilizada, en caso de discrepancia, ante cualquier órgano, administrativo, jurisdiccional o
		  de cualquier otro género, a lo cual presta su consentimiento el Usuario).
		</p>
		<p>El usuario de este procedimiento acepta, sin reserva alguna, como válidas y propias todas las consultas
		  que sean realizadas empleando las claves o códigos previstos en este Servicio. Las partes acuerdan otorgar
		  pleno valor jurídico a las consultas y operaciones que el Usuario efectúe con su firma autógrafa,
		  electrónica o realizada mediante cualquier tipo de claves y/o códigos que permitan la identificación
		  personal del mismo.
		</p>
		<p class=""strong"">3. Seguridad</p>
		<p>El Usuario queda obligado a tomar las debidas precauciones para garantizar la seguridad y
		  confidencialidad de la tarjeta, claves y códigos proporcionados. En particular, y como mínimo, el usuario
		  deberá:
		</p>
		<p>a) Conservar y utilizar correctamente la Tarjeta, adoptando cuantas precauciones sean convenientes para
		  evitar el conocimiento o la utilización de las claves personales secretas por terceras personas, en
		  particular, y como mínimo, cambiar los códigos y claves tanto en el primer acceso como periódicamente, no
		  anotando su composición en la propia Tarjeta o en cualquier otro objeto que lleve con ella, y evitando, en
		  todo caso, que terceros puedan observar el marcaje de los mismos.
		</p>
		<p>b) Solicitar la anulación inmediata de la Tarjeta en caso de sustracción o extravío.
		</p>
		<p>c) Destruir el impreso de notificación tanto del PIN como de la clave de acceso a su recepción una vez
		  memorizado
		</p>
		<p>d) Comunicar cualquier incidencia relacionada tanto con el PIN como con la clave de acceso (pérdida,
		  sustracción, error, u otras anomalías......) a Talvotix, en la forma establecida para cada caso en la
		  cláusula segunda de estas condiciones de uso.
		</p>
		<p>Hasta que no se hayan efectuado dichas comunicaciones Talvotix quedará exonerada de cualquier
		  responsabilidad derivada de las consultas u operaciones realizadas. A partir del momento de la
		  comunicación el Usuario quedará exento de responsabilidad, salvo que procediera con negligencia o
		  fraudulentamente.
		</p>
		<p>e) Adoptar cuantas precauciones sean convenientes para evitar el conocimiento o la utilización tanto de
		  la clave personal (PIN) como de la clave de acceso por terceras personas, en particular, y como mínimo,
		  cambiar los códigos y claves tanto en el primer acceso como periódicamente. En todo caso se evitará que
		  terceros puedan observar el marcaje del PIN o clave de acceso.
		</p>
		<p>f) No anotar el PIN o clave de acceso en la propia Tarjeta o en cualquier otro objeto que guarde o lleve
		  con ella.
		</p>
		<p>g) Evitar asignar un PIN o clave de acceso con números fácilmente deducibles por terceros (fechas de
		  nacimiento, boda o similares, números de DNI, matrícula de vehículo, número de teléfono, etc.).
		</p>
		<p>h) Revisar y consultar sus cuentas, al menos semanalmente, con el objeto de comprobar el saldo y los
		  movimientos realizados, notificando inmediatamente a Talvotix cualquier error o irregularidad que pudiera
		  apreciar en aquéllas.
		</p>
		<p>Por seguridad, Talvotix podrá solicitar del Usuario la confirmación por escrito de determinadas
		  operaciones cuando, a juicio razonable de esta Entidad, existieren dudas sobre la identidad del ordenante.
		</p>
		<p>El Usuario asume la obligación de adoptar cuantas medidas sean convenientes para tomar conocimiento lo
		  antes posible de las circunstancias antes referidas.
		</p>
		<p class=""strong"">4. Autorizaciones y medios de prueba</p>
		<p>El Usuario autoriza de forma expresa a Talvotix para que en cualquier momento contacte con él por vía
		  telefónica, correo electrónico, telemática, o por cualquier otro medio y pueda recabar su opinión respecto
		  a cualquiera de los servicios que Talvotix presta.
		  El Usuario consiente que, respecto de las consultas realizadas telemáticamente, Talvotix mantenga un
		  registro informático de todas ellas.</p>
		<p>El Usuario otorga a los registros precitados la consideración de prueba suficiente para dirimir cualquier
		  controversia que pudiese surgir con Talvotix.
		</p>
		<p class=""strong"">5. Responsabilidad de Talvotix</p>
		<p>Talvotix se responsabiliza únicamente de los perjuicios directos sufridos por el Usuario y que tengan su
		  causa inmediata en el mal funcionamiento de los Sistemas de Banca a Distancia de Talvotix. Por tanto, esta
		  Entidad queda exenta de los perjuicios que se pudieran derivar de interferencias, omisiones,
		  interrupciones, averías telefónicas o desconexiones en el funcionamiento operativo del sistema elegido
		  (teléfono, Internet, etc.), motivadas por causas ajenas a Talvotix; de retrasos o bloqueos en el uso del
		  sistema elegido causados por deficiencias o sobrecargas de líneas telefónicas, o sobrecargas en el sistema
		  de Internet o en otros sistemas electrónicos, así como de daños que puedan ser causados por terceras
		  personas mediante intromisiones ilegítimas en el sistema elegido, fuera del control de Talvotix. Asimismo
		  Talvotix queda exenta de responsabilidad ante cualquier daño o perjuicio que pudiera sufrir el Usuario
		  como consecuencia de errores, defectos u omisiones en la información de Talvotix, siempre que proceda de
		  fuentes ajenas a la misma.</p>
		<p class=""strong"">6. Modificación del contrato</p>
		<p>Talvotix se reserva el derecho de modificar estas Condiciones de uso. Estas modificaciones serán
		  comunicadas al Usuario previamente a su aplicación, por cualquiera de los procedimientos siguientes:
		</p>
		<p>a) Notificación por escrito o, en su caso, por correo electrónico dirigida a la persona y domicilio o
		  dirección de correo electrónico que el Usuario haya designado, con antelación mínima de dos meses
		  anteriores a su aplicación.
		</p>
		<p>b) Anuncio, en lugar bien visible, en la página web y en todas las Oficinas de Talvotix durante los dos
		  meses anteriores a su aplicación.
		</p>
		<p>Se entenderá que el Usuario está conforme con las nuevas condiciones si en los mencionados plazos no
		  manifiesta lo contrario, en cuyo caso podrá optar por resolver el contrato.
		</p>
		<p class=""strong"">7. Vigencia</p>
		<p>Las presentes condiciones de uso tendrán duración indefinida, si bien a instancia de cualquiera de las
		  partes mediando un preaviso de quince días podrá resolverse la contratación de este servicio. Si el
		  Usuario incumpliera cualquiera de sus obligaciones, Talvotix podrá ignorar dicho plazo de preaviso.
		</p>
		<p class=""strong"">Condición General de Contratación Adicional: Información básica sobre protección de datos
		</p>
		<p>(Puede consultar información adicional y detallada sobre protección de datos en
		  www.bank.example/privacidad “Información adicional de protección de datos” o contactando con el Delegado de
		  protección de datos del Grupo Talvotix en dpo@bank.example, así como en cualquiera de nuestras oficinas).
		</p>
		<p class=""strong"">1. Responsable, Finalidad principal del tratamiento y su legitimación</p>
		<p>Le informamos que TALVOTIX BANCO SA (en adelante “Talvotix”) es la entidad responsable del tratamiento de
		  sus datos personales necesarios para la formalización, mantenimiento, desarrollo y ejecución de este
		  contrato.</p>
		<p class=""strong"">2. Otras finalidades y su legitimación</p>
		<p>Además, si nos ha autorizado, se le enviará, por cualquier medio, automatizado o no, publicidad y ofertas
		  de los productos comercializados en Talvotix, de las entidades de su Grupo, de la Fundación Bancaria
		  Talvotix, así como de los programas de fidelización, eventos y sorteos en las que cualquiera de ellas
		  participen, o de los productos de terceras empresas con las que Talvotix pueda firmar acuerdos de
		  colaboración. Estas ofertas serán personalizadas en base a perfiles de comportamiento con arreglo a las
		  fuentes internas y externas de Talvotix, en particular de las empresas de su grupo y de la Fundación
		  Bancaria Talvotix, datos de navegación y/o internet, fuentes públicas y redes sociales.
		  También, si nos lo ha autorizado, se comunicarán sus datos a las entidades del Grupo Talvotix, a la
		  Fundación Bancaria Talvotix y a terceras empresas con las que se puedan firmar acuerdos de colaboración,
		  para que las mismas le realicen publicidad y ofertas de sus productos. </p>
		<p class=""strong"">3. Finalidades adicionales y su legitimación</p>
		<p>Otras finalidades para las que se tratarán sus datos, como las necesarias para cumplir la ley o la
		  comunicación de datos a las demás entidades del grupo Talvotix con fines administrativos internos, están
		  detalladas en la “Información adicional de Protección de Datos” que usted puede consultar en
		  www.bank.example/privacidad o solicitar en cualquiera de nuestras oficinas.
		</p>
		<p class=""strong"">4. Destinatarios</p>
		<p>Para cumplir con nuestras obligaciones legales podemos tener que comunicar sus datos a entidades de
		  supervisión y control bancario, organismos oficiales o autoridades públicas, situados tanto dentro como
		  fuera de la Unión Europea, tales como la Comisión Nacional del Mercado de Valores, la Agencia Tributaria,
		  el Banco de España o al Fichero de Titularidades Financieras. Además con fines administrativos internos,
		  contables y de control sus datos podrán ser comunicados a las empresas del grupo Talvotix.
		  Por otro lado, si nos lo ha autorizado, también se destinarán sus datos a las entidades del Grupo
		  talvoTix, que figuran todas ellas relacionadas en el tablón de anuncios de nuestras oficinas y en
		  www.bank.example, la Fundación Bancaria Talvotix, así como a terceras empresas con las que hayamos
		  formalizado acuerdos de colaboración y cuyos sectores se detallan en la “Información Adicional de
		  Protección de Datos”.
		  Al margen de las anteriores comunicaciones de datos, Talvotix contará con la colaboración de terceros
		  proveedores de servicios que pueden tener acceso a sus datos personales y que tratarán los referidos datos
		  en nombre y por cuenta de Talvotix como consecuencia de su prestación de servicios y siguiendo nuestras
		  instrucciones. </p>
		<p class=""strong"">5. Derechos</p>
		<p>Le informamos que usted podrá acceder, rectificar, suprimir sus datos o limitar algunos tratamientos,
		  oponerse a determinados usos de los mismos, así como ejercer otros derechos adicionales que se detallan en
		  “la Información Adicional de Protección de Datos”, aportando copia de su DNI, mediante un escrito dirigido
		  al Servicio de Atención al Cliente del Grupo Talvotix (Calle Ejemplo, 1-00000 Ciudad) o mediante
		  un correo electrónico dirigido al e-mail dpo@bank.example. También podrá reclamar ante la Agencia Española
		  de Protección de Datos cuando no haya obtenido satisfacción en el ejercicio de sus derechos a través de la
		  web www.agpd.es. </p>
		<p class=""strong"">6. Información Adicional de protección de datos</p>
		<p>Podrá consultar más información sobre sus derechos y cualquiera de estas cuestiones en el documento de
		  “Información adicional de protección de datos” en www.bank.example/privacidad “Información adicional de
		  protección de datos” o contactando con el Delegado de protección de datos del Grupo Talvotix en
		  dpo@bank.example, así como en cualquiera de nuestras oficinas.
		</p>
		",
                Rejected = false,
                RejectedMessage = string.Empty
            };
            // Runs after the response is fully built, so the work inside PreExecute cannot alter
            // the values above. If PreExecute throws, the built response is discarded and the
            // exception flows to the caller through the returned task. The method only resolves
            // once this await completes.
            await PreExecute();
            // Task.FromResult returns an already completed task, so awaiting it yields the
            // response immediately without a further asynchronous wait. Inside an async method
            // this gives the same result as returning response directly.
            return await Task.FromResult(response);
        }


        /// <summary>
        /// The Refit [Body] attribute marks the parameter as the HTTP request body when Refit
        /// generates a client from an interface method. On this class method it is metadata only
        /// and does not change how the call runs. The result is a fixed acceptance response
        /// produced after PreExecute completes.
        /// </summary>
        public async Task<ModificarFotoResponse> AñadirModificarFoto([Body] ModificarFotoRequest request)
        {
            // Uses the same acceptance shape as the conditions method: Rejected is false and
            // RejectedMessage is empty. No other fields are set, so any other members of
            // ModificarFotoResponse keep their default values.
            var response = new ModificarFotoResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty
            };
            // Runs the shared PreExecute step after the response is built, so its ordering matches
            // the conditions method. An exception here propagates to the caller instead of the
            // acceptance response.
            await PreExecute();
            // Wrapping the response in an already completed task returns it as soon as PreExecute
            // has finished.
            return await Task.FromResult(response);
        }
    }
}
