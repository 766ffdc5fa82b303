// Stand-in for Android.Widget.ArrayAdapter (Mono.Android): an adapter over a list, each item shown in
// a text view (the layout's TextView, or the view of the given id in it) by its ToString.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
	public class ArrayAdapter : BaseAdapter, IFilterable
	{
		readonly List<object> items;
		readonly int resource;
		readonly int textViewResourceId;

		public ArrayAdapter (Context context, int resource) : this (context, resource, 0, new List<object> ()) { }

		public ArrayAdapter (Context context, int resource, System.Collections.IList objects) : this (context, resource, 0, objects) { }

		public ArrayAdapter (Context context, int resource, int textViewResourceId, System.Collections.IList objects)
		{
			Context = context;
			this.resource = resource;
			this.textViewResourceId = textViewResourceId;
			// The items are copied into a new list, so adding or removing through the adapter
			// never touches the caller's list or array; Android's ArrayAdapter keeps the given
			// list itself and cannot grow one made from an array.
			items = objects.Cast<object> ().ToList ();
			DropDownViewResource = resource;
		}

		public Context Context { get; }

		public int DropDownViewResource { get; private set; }

		public void SetDropDownViewResource (int resource) => DropDownViewResource = resource;

		public override int Count => items.Count;

		public object GetItemObject (int position) => items [position];

		public override Java.Lang.Object GetItem (int position) => items [position] as Java.Lang.Object ?? new Java.Lang.String (items [position]?.ToString ());

		public override long GetItemId (int position) => position;

		public void Add (object item) { items.Add (item); NotifyDataSetChanged (); }

		public void AddAll (System.Collections.ICollection collection) { items.AddRange (collection.Cast<object> ()); NotifyDataSetChanged (); }

		public void Clear () { items.Clear (); NotifyDataSetChanged (); }

		public void Remove (object item) { items.Remove (item); NotifyDataSetChanged (); }

		public int GetPosition (object item) => items.IndexOf (item);

		public override View GetView (int position, View convertView, ViewGroup parent) => ViewFor (position, convertView, parent, resource);

		public override View GetDropDownView (int position, View convertView, ViewGroup parent) => ViewFor (position, convertView, parent, DropDownViewResource);

		View ViewFor (int position, View convertView, ViewGroup parent, int layout)
		{
			var view = convertView ?? LayoutInflater.From (Context).Inflate (layout, parent, false);
			// When no TextView is found, the item text is skipped silently; Android's ArrayAdapter
			// throws IllegalStateException instead.
			var text = textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView> (textViewResourceId);
			if (text != null)
				text.Text = items [position]?.ToString ();
			return view;
		}

		/// <summary>
		/// No filter is ever given here; Android's ArrayAdapter returns its own filter that matches
		/// items by prefix.
		/// </summary>
		public virtual Filter Filter => null;
	}

	[Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int resource) : base (context, resource) { }

		public ArrayAdapter (Context context, int resource, IList<T> objects) : base (context, resource, objects.ToList ()) { }

		public ArrayAdapter (Context context, int resource, T [] objects) : base (context, resource, objects) { }

		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects) : base (context, resource, textViewResourceId, objects.ToList ()) { }

		public new T GetItem (int position) => (T) GetItemObject (position);
	}
}
