/*
 * Identifies a message within a conversation and carries its integer state.
 */
namespace TorteZa.Core.Models
{
  public class MensajePostAnalisis
  {
    public string IdConversacion { get; set; }

    public string IdMensaje { get; set; }
    
    public int Estado { get; set; }
  }
}
