namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Sample files that the demo-mode services hand back. Each value is base64, as the contracts
    /// carry documents and images.
    /// </summary>
    public static class DemoConstants
    {
        /// <summary>
        /// A one-page PDF: every demo receipt, contract and document returns it.
        /// </summary>
        public const string FicheroDemoBase64 = "JVBERi0xLjQKMSAwIG9iago8PCAvVHlwZSAvQ2F0YWxvZyAvUGFnZXMgMiAwIFIgPj4KZW5kb2JqCjIgMCBvYmoKPDwgL1R5cGUgL1BhZ2VzIC9LaWRzIFszIDAgUl0gL0NvdW50IDEgPj4KZW5kb2JqCjMgMCBvYmoKPDwgL1R5cGUgL1BhZ2UgL1BhcmVudCAyIDAgUiAvTWVkaWFCb3ggWzAgMCA1OTUgODQyXSAvUmVzb3VyY2VzIDw8IC9Gb250IDw8IC9GMSA1IDAgUiA+PiA+PiAvQ29udGVudHMgNCAwIFIgPj4KZW5kb2JqCjQgMCBvYmoKPDwgL0xlbmd0aCA1NSA+PgpzdHJlYW0KQlQgL0YxIDE4IFRmIDcyIDc3MCBUZCAoSnVzdGlmaWNhbnRlIC0gbW9kbyBkZW1vKSBUaiBFVAplbmRzdHJlYW0KZW5kb2JqCjUgMCBvYmoKPDwgL1R5cGUgL0ZvbnQgL1N1YnR5cGUgL1R5cGUxIC9CYXNlRm9udCAvSGVsdmV0aWNhID4+CmVuZG9iagp4cmVmCjAgNgowMDAwMDAwMDAwIDY1NTM1IGYgCjAwMDAwMDAwMDkgMDAwMDAgbiAKMDAwMDAwMDA1OCAwMDAwMCBuIAowMDAwMDAwMTE1IDAwMDAwIG4gCjAwMDAwMDAyNDEgMDAwMDAgbiAKMDAwMDAwMDM0NiAwMDAwMCBuIAp0cmFpbGVyCjw8IC9TaXplIDYgL1Jvb3QgMSAwIFIgPj4Kc3RhcnR4cmVmCjQxNgolJUVPRgo=";

        /// <summary>
        /// A PNG of a bar code, shown for a demo cash deposit.
        /// </summary>
        public const string NubePuntosDemo = "iVBORw0KGgoAAAANSUhEUgAAAEoAAAAUCAIAAAClNjyhAAAAQklEQVR42u3PQQYAMAwEwPz/0y3VQ1iqlJ4mp9iENTXa1Jq+Z5L/58+8vnTd9+4EDw8PDw8PDw8PDw8PDw8P7ydvAkmPaAkiIbZ7AAAAAElFTkSuQmCC";

        /// <summary>
        /// A PNG of a card front, used when a card has no picture of its own.
        /// </summary>
        public const string ImagenPlasticoTarjetaDefault = "iVBORw0KGgoAAAANSUhEUgAAAFYAAAA2CAIAAADSwPn6AAAAZ0lEQVR42u3WQQ0AIAwEwbrCDU6qqWYQhATC+yZZBfPaqt3pIUCAAAECBAgQIECAAAECBAgQIECA4IPgzHqGAAECBAgQIECAIIXAICNAgAABAgQIECBAgAABAgQIECBAgAABAgTxBBdpwO425B7kugAAAABJRU5ErkJggg==";

        /// <summary>
        /// A PNG in the app's colour, the splash screen when none is stored.
        /// </summary>
        public const string SplashScreenDefault = "iVBORw0KGgoAAAANSUhEUgAAAAkAAAAQCAIAAABLKsIUAAAAEklEQVR42mNgiKvFiUblBr0cAIu1ezF3yAnaAAAAAElFTkSuQmCC";
    
        /// <summary>
        /// State of a demo MiFID document, sent as its number.
        /// </summary>
        public enum EstadoDocumentosMifid
        {
            Por_Firmar,
            Firmado
        }
    }
}
