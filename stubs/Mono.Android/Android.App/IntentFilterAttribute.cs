// Stand-in for Android.App.IntentFilterAttribute (Mono.Android): an intent filter of a manifest entry.
namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions)
		{
			Actions = actions;
		}

		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string [] DataSchemes { get; set; }
		public string DataHost { get; set; }
		public string [] DataHosts { get; set; }
		public string DataPath { get; set; }
		public string [] DataPaths { get; set; }
		public string DataPathPrefix { get; set; }
		public string [] DataPathPrefixes { get; set; }
		public string DataPathPattern { get; set; }
		public string DataMimeType { get; set; }
		public string DataPort { get; set; }
		public bool AutoVerify { get; set; }
		public int Priority { get; set; }
		public string Label { get; set; }
		/// <summary>
		/// Icon is an int here; Mono.Android takes a resource string.
		/// </summary>
		public int Icon { get; set; }
	}
}
