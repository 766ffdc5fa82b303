// Stand-in for Android.Widget.TextView (Mono.Android): a view that shows text. It keeps its text, hint,
// color, size and input settings; a change of text passes the input filters and is told to the text
// watchers and the TextChanged handlers; the editor action raises EditorAction. Nothing draws.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Interop;
using Java.Lang;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/widget/TextView", typeof (TextView));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public TextView (Context context) : this (context, null) { }

		public TextView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			if (attrs == null)
				return;
			var text = attrs.GetAttributeValue (Util.AttributeSet.AndroidNs, "text");
			if (text != null)
				SetTextFromLayout (text, t => TextFormatted = new Java.Lang.String (t));
			var hint = attrs.GetAttributeValue (Util.AttributeSet.AndroidNs, "hint");
			if (hint != null)
				SetTextFromLayout (hint, t => Hint = t);
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }

		void SetTextFromLayout (string value, Action<string> set)
		{
			if (value.StartsWith ("@string/")) {
				var id = Context.Resources.GetIdentifier (value.Substring (8), "string", null);
				value = id == 0 ? value : Context.Resources.GetString (id);
			}
			set (value);
		}

		ICharSequence text = new Java.Lang.String ("");
		readonly List<ITextWatcher> watchers = new ();
		IInputFilter [] filters = System.Array.Empty<IInputFilter> ();

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>The text; setting it passes the input filters and tells the watchers.</summary>
		public virtual ICharSequence TextFormatted {
			get => text;
			set => ChangeText (value ?? new Java.Lang.String (""));
		}

		public string Text {
			get => text.ToString ();
			set => TextFormatted = new Java.Lang.String (value ?? "");
		}

		protected virtual void ChangeText (ICharSequence value)
		{
			var old = text.ToString ();
			var filtered = value;
			foreach (var filter in filters)
				filtered = filter.FilterFormatted (filtered, 0, filtered.Length (), new SpannedString (new Java.Lang.String ("")), 0, 0) ?? filtered;
			var newText = filtered.ToString ();
			var oldChars = new Java.Lang.String (old);
			foreach (var w in watchers.ToArray ())
				w.BeforeTextChanged (oldChars, 0, old.Length, newText.Length);
			BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (oldChars, 0, old.Length, newText.Length));
			text = filtered;
			OnTextChanged (filtered, 0, old.Length, newText.Length);
			foreach (var w in watchers.ToArray ())
				w.OnTextChanged (filtered, 0, old.Length, newText.Length);
			TextChanged?.Invoke (this, new TextChangedEventArgs (filtered, 0, old.Length, newText.Length));
			var editable = EditableOf (filtered);
			foreach (var w in watchers.ToArray ())
				w.AfterTextChanged (editable);
			AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (editable));
		}

		internal virtual IEditable EditableOf (ICharSequence value) => value as IEditable ?? new SpannableStringBuilder (value);

		protected virtual void OnTextChanged (ICharSequence text, int start, int lengthBefore, int lengthAfter) { }

		/// <summary>
		/// The buffer type is ignored, unlike Android, where Spannable or Editable puts the text
		/// into a buffer of that kind.
		/// </summary>
		public void SetText (string text, BufferType type) => Text = text;

		public void SetText (ICharSequence text, BufferType type) => TextFormatted = text;

		public void SetText (int resid) => Text = Context.Resources.GetString (resid);

		public void SetText (char [] text, int start, int len) => Text = new string (text, start, len);

		public void AddTextChangedListener (ITextWatcher watcher) => watchers.Add (watcher);

		public void RemoveTextChangedListener (ITextWatcher watcher) => watchers.Remove (watcher);

		public void SetFilters (IInputFilter [] filters) => this.filters = filters ?? System.Array.Empty<IInputFilter> ();

		public IInputFilter [] GetFilters () => filters;

		public int Length () => text.Length ();

		public string Hint { get => HintFormatted?.ToString (); set => HintFormatted = value == null ? null : new Java.Lang.String (value); }

		public ICharSequence HintFormatted { get; set; }

		public string Error { get => ErrorFormatted?.ToString (); set => ErrorFormatted = value == null ? null : new Java.Lang.String (value); }

		public ICharSequence ErrorFormatted { get; set; }

		public void SetError (string error, Drawable icon) => Error = error;

		public ColorStateList TextColors { get; private set; } = ColorStateList.ValueOf (Color.Black);

		public int CurrentTextColor => TextColors.DefaultColor;

		public void SetTextColor (Color color) => TextColors = ColorStateList.ValueOf (color);

		public void SetTextColor (ColorStateList colors) => TextColors = colors;

		public ColorStateList HintTextColors { get; private set; }

		public void SetHintTextColor (Color color) => HintTextColors = ColorStateList.ValueOf (color);

		public void SetHintTextColor (ColorStateList colors) => HintTextColors = colors;

		public void SetLinkTextColor (Color color) { }

		public void SetHighlightColor (Color color) { }

		/// <summary>The text size in pixels.</summary>
		public float TextSize { get; set; } = 14f * Resources.System.DisplayMetrics.ScaledDensity;

		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension (unit, size, Context?.Resources?.DisplayMetrics ?? Resources.System.DisplayMetrics);

		public Typeface Typeface { get; set; } = Typeface.Default;

		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create (tf, style);

		public int TextAppearance { get; private set; }

		/// <summary>
		/// Only the id is kept, and the appearance's color, size and typeface are not applied,
		/// unlike Android.
		/// </summary>
		public void SetTextAppearance (int resId) => TextAppearance = resId;

		[Obsolete]
		public void SetTextAppearance (Context context, int resId) => TextAppearance = resId;

		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

		public InputTypes InputType { get; set; }

		public void SetRawInputType (InputTypes type) => InputType = type;

		public ImeAction ImeOptions { get; set; }

		public IMovementMethod MovementMethod { get; set; }

		public ITransformationMethod TransformationMethod { get; set; }

		public bool LinksClickable { get; set; } = true;

		public TextUtils.TruncateAt Ellipsize { get; set; }

		public int MaxLines { get; private set; } = int.MaxValue;

		public int MinLines { get; private set; }

		/// <summary>
		/// This is read from MaxLines, so SetMaxLines(1) makes it true here, unlike Android, where
		/// only setSingleLine sets the flag.
		/// </summary>
		public bool IsSingleLine => MaxLines == 1;

		public void SetSingleLine () => SetSingleLine (true);

		public void SetSingleLine (bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;

		public void SetMaxLines (int maxLines) => MaxLines = maxLines;

		public void SetLines (int lines) => MaxLines = MinLines = lines;

		public void SetMinLines (int minLines) => MinLines = minLines;

		/// <summary>
		/// This counts the parts between newlines, so empty text gives 1 and wrapping never adds
		/// lines, unlike Android, which counts laid-out lines.
		/// </summary>
		public int LineCount => Text.Split ('\n').Length;

		public bool AllCaps { get; private set; }

		public void SetAllCaps (bool allCaps) => AllCaps = allCaps;

		public void SetLineSpacing (float add, float mult) { }

		public void SetTextIsSelectable (bool selectable) { }

		public void SetCursorVisible (bool visible) { }

		public void SetHorizontallyScrolling (bool whether) { }

		public void SetMaxWidth (int maxPixels) { }

		public void SetEms (int ems) { }

		public PaintFlags PaintFlags { get; set; }

		public TextPaint Paint { get; } = new TextPaint ();

		public Drawable [] CompoundDrawables { get; private set; } = new Drawable [4];

		public Drawable [] GetCompoundDrawables () => CompoundDrawables;

		public int CompoundDrawablePadding { get; set; }

		public void SetCompoundDrawables (Drawable left, Drawable top, Drawable right, Drawable bottom) => CompoundDrawables = new [] { left, top, right, bottom };

		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom) => SetCompoundDrawables (left, top, right, bottom);

		public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom) =>
			SetCompoundDrawables (DrawableOf (left), DrawableOf (top), DrawableOf (right), DrawableOf (bottom));

		/// <summary>
		/// Start and end always land on left and right, whatever the layout direction, unlike
		/// Android.
		/// </summary>
		public void SetCompoundDrawablesRelativeWithIntrinsicBounds (Drawable start, Drawable top, Drawable end, Drawable bottom) => SetCompoundDrawables (start, top, end, bottom);

		public void SetCompoundDrawablesRelativeWithIntrinsicBounds (int start, int top, int end, int bottom) =>
			SetCompoundDrawablesWithIntrinsicBounds (start, top, end, bottom);

		Drawable DrawableOf (int id) => id == 0 ? null : Context.Resources.GetDrawable (id, null);

		/// <summary>
		/// One static string for the whole process stands in for the clipboard, where Android uses
		/// the system ClipboardManager.
		/// </summary>
		internal static string Clipboard { get; set; }

		/// <summary>A context menu action on the text: copy, cut, paste or select all, through the app's clipboard.</summary>
		public virtual bool OnTextContextMenuItem (int id)
		{
			// Copy and cut take the whole text and paste appends at its end, unlike Android, which
			// works on the selection and the cursor.
			switch (id) {
			case Android.Resource.Id.Copy:
				Clipboard = Text;
				return true;
			case Android.Resource.Id.Cut:
				Clipboard = Text;
				Text = "";
				return true;
			case Android.Resource.Id.Paste:
				if (Clipboard != null)
					Text += Clipboard;
				return true;
			case Android.Resource.Id.SelectAll:
				(this as EditText)?.SelectAll ();
				return true;
			}
			return false;
		}

		/// <summary>The editor action (the keyboard's action key): EditorAction handlers, else OnEditorAction.</summary>
		public virtual void OnEditorAction (ImeAction actionCode)
		{
			// Only the handlers run and Handled is never read, unlike Android, which, when no
			// listener handles next or done, moves focus or hides the keyboard.
			if (EditorAction != null) {
				var e = new EditorActionEventArgs (false, actionCode, null);
				EditorAction (this, e);
			}
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		public enum BufferType
		{
			Normal = 0,
			Spannable = 1,
			Editable = 2,
		}
	}
}
