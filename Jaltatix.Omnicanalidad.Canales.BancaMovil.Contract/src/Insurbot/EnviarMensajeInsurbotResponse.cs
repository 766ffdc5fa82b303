/*
 * Models the reply to a message sent to the chatbot: an optional Action to run, the Message to
 * show (text lines, audio source, attachments and quick replies), the Recipient, and request
 * metadata. Serialisers bind these properties by name, so renaming ones such as Request_id or
 * Quick_replies can break the mapping.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Insurbot
{
    public class EnviarMensajeInsurbotResponse : BaseApiResponse
    {
        public Action Action { get; set; }
        public Message MessageResponse { get; set; }

        public Recipient Recipient { get; set; }

        public string Request_id { get; set; }

        public string Messaging_type { get; set; }
    }

    public class Params
    {
        public string Param1 { get; set; }
    }
    /// <summary>
    /// Inside this namespace this class takes precedence over System.Action, so the Action property
    /// above binds here; moving the class to another namespace would change that.
    /// </summary>
    public class Action
    {
        public string Command { get; set; }

        public Params Parametros { get; set; }

        public string OnComplete { get; set; }
    }

    public class Payload
    {
        public string Url { get; set; }
    }

    public class AttachmentsItem
    {
        public string Type { get; set; }

        public Payload Payload { get; set; }
    }

    public class Quick_repliesItem
    {
        public string Content_type { get; set; }

        public string Title { get; set; }

        public string Payload { get; set; }
    }

    public class Message
    {
        public List<string> Text { get; set; }

        public string Audio_src { get; set; }

        public IEnumerable<AttachmentsItem> Attachments { get; set; }
        public IEnumerable<Quick_repliesItem> Quick_replies { get; set; }
    }

    public class Recipient
    {
        public string Id { get; set; }
    }
}
