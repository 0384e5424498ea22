// Stand-in for DevExpress XtraEditors.Controls (DevExpress can't be had here): only the item
// and button types WordSmart's forms use.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines
	{
		Combo
	}

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; set; }
	}

	/// <summary>
	/// The buttons of a button editor. The combo box draws its own drop-down button, so the
	/// list is only kept.
	/// </summary>
	public class EditorButtonCollection : List<EditorButton>
	{
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}

	/// <summary>The items of an ImageComboBoxEdit, kept in its combo box list.</summary>
	public class ImageComboBoxItemCollection
	{
		readonly ImageComboBoxEdit owner;

		internal ImageComboBoxItemCollection(ImageComboBoxEdit owner)
		{
			this.owner = owner;
		}

		public void AddRange(object[] items)
		{
			foreach (object item in items)
				owner.Items.Add((ImageComboBoxItem)item);
			owner.ItemsAdded();
		}
	}

	public class ImageListBoxItem
	{
		public ImageListBoxItem(object value, int imageIndex)
		{
			Value = value;
			ImageIndex = imageIndex;
		}

		public object Value { get; set; }
		public int ImageIndex { get; set; }

		public override string ToString()
		{
			return Convert.ToString(Value);
		}
	}

	/// <summary>The items of an unbound image list box, kept in its list box list.</summary>
	public class ImageListBoxItemCollection
	{
		readonly ListBox.ObjectCollection items;

		internal ImageListBoxItemCollection(ListBox.ObjectCollection items)
		{
			this.items = items;
		}

		public int Add(object value, int imageIndex)
		{
			return items.Add(new ImageListBoxItem(value, imageIndex));
		}

		public void Clear()
		{
			items.Clear();
		}
	}
}
