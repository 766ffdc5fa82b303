// Part of the AndroidPdfViewer stand-in: the binding's .NET namespace, which the app imports and uses nothing of.
namespace XamarinAndroid.PdfViewer
{
	internal static class Imported { }
}
