namespace QuasaRa.Addins.Common
{
	/// <summary>
	/// One entry of the merge field picker: the name shown, the tag typed between the delimiters
	/// and the index of its icon.
	/// </summary>
	public class FieldMap
	{
		public FieldMap(string displayName, string tagName) : this(displayName, tagName, 0)
		{
		}

		public FieldMap(string displayName, string tagName, int imageIndex)
		{
			DisplayName = displayName;
			TagName = tagName;
			ImageIndex = imageIndex;
		}

		public string DisplayName { get; private set; }
		public string TagName { get; private set; }
		public int ImageIndex { get; private set; }
	}
}
