/*
 * Implements IInsurbotService for demo use by answering every EnviarMensajeInsurbot call with the
 * same fixed greeting, without reading the request. The reply is built first, then the inherited
 * PreExecute is awaited, and the reply is returned only after that completes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Insurbot;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class InsurbotServiceDemo : BaseServiceDemo, IInsurbotService
    {
        public async Task<EnviarMensajeInsurbotResponse> EnviarMensajeInsurbot(EnviarMensajeInsurbotRequest request)
        {
            // The canned reply offers four quick replies, each with a Payload separate from its
            // display Title. The admin payload is lowercase while the other three are uppercase.
            // The reply is also marked as not rejected, with an empty RejectedMessage.
            EnviarMensajeInsurbotResponse response = new EnviarMensajeInsurbotResponse
            {
                Request_id = "39686813",
                Action = null,
                MessageResponse = new Message
                {
                    Text = new List<string>
                    {
                        "¡Buenos días asegurado! Soy Insurbot y he sido creado para resolver tus dudas y darte información sobre tu contratación de seguros.",
                        "Selecciona la modalidad de seguro que quieres consultar:",
                    },
                    Audio_src = null,
                    Attachments = null,
                    Quick_replies = new List<Quick_repliesItem>
                    {
                        new Quick_repliesItem { Content_type = "text", Title = "🏡 Hogar", Payload = "HOGAR"},
                        new Quick_repliesItem { Content_type = "text", Title = "💓 Salud", Payload = "SALUD"},
                        new Quick_repliesItem { Content_type = "text", Title = "🚘 Autos", Payload = "AUTOS"},
                        new Quick_repliesItem { Content_type = "text", Title = "⚙️ Admin", Payload = "admin"},
                    },
                },
                Recipient = new Recipient
                {
                    // Propiedad: El ID de quién recibe el mensaje.
                    Id = null,
                },
                // Propiedad: El tipo de mensaje que se envía
                Messaging_type = "RESPONSE",
                Rejected = false,
                RejectedMessage = string.Empty

            };
            // PreExecute runs after the response is built; if it throws, the exception propagates
            // and no response is returned.
            await PreExecute();

            // Task.FromResult wraps a value that is already available, so this await completes at
            // once and just yields response.
            return await Task.FromResult(response);
        }
    }
}
