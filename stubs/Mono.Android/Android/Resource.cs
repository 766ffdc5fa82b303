// Stand-in for Android.Resource (Mono.Android): the ids of the platform's own resources that the app names.
namespace Android
{
	public sealed class Resource
	{
		public sealed class Id
		{
			public const int Content = 16908290;
			public const int Home = 16908332;
			public const int Paste = 16908322;
			public const int Copy = 16908321;
			public const int Cut = 16908320;
			public const int SelectAll = 16908319;
			public const int Text1 = 16908308;
		}

		public sealed class Integer
		{
			public const int ConfigShortAnimTime = 17694720;
			public const int ConfigMediumAnimTime = 17694721;
			public const int ConfigLongAnimTime = 17694722;
		}

		public sealed class Layout
		{
			public const int SimpleListItem1 = 17367043;
			public const int SimpleSpinnerItem = 17367048;
			public const int SimpleSpinnerDropDownItem = 17367049;
		}

		public sealed class Attribute
		{
			public const int StateChecked = 16842912;
			public const int StateEnabled = 16842910;
			public const int StatePressed = 16842919;
			public const int StateSelected = 16842913;
			public const int SelectableItemBackground = 16843534;
		}

		public sealed class Color
		{
			public const int Transparent = 17170445;
			public const int White = 17170443;
			public const int Black = 17170444;
		}
	}
}
