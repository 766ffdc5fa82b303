// Stand-in for Android.App.ApplicationAttribute (Mono.Android): the manifest entry of the app.
namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Icon, Theme and NetworkSecurityConfig are ints here; Mono.Android takes resource
		/// strings.
		/// </summary>
		public int Icon { get; set; }
		public int Theme { get; set; }
		public bool AllowBackup { get; set; }
		public bool Debuggable { get; set; }
		public bool LargeHeap { get; set; }
		public bool UsesCleartextTraffic { get; set; }
		public int NetworkSecurityConfig { get; set; }
	}
}
