/*
 * Conversation message kinds, where NINGUNO is the default zero value, followed by text and
 * document states.
 */
namespace TorteZa.Core.ViewModels;

public enum MiGestorConversacionTipoMensaje
{
    NINGUNO,
    TEXTO,
    DOCUMENTO_DESCARGAR,
    DOCUMENTO_ABRIR,
    DOCUMENTO_VALIDANDO,
    DOCUMENTO_ERROR,
    DOCUMENTO_ELIMINADO,
    MensajeAlias
}
