// Stand-in for DevExpress XtraEditors (DevExpress can't be had here): only the editors and
// members WordSmart's forms call, over the Windows Forms button, text box, check box, combo box
// and list box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class SimpleButton : Button
	{
	}

	public class TextEdit : TextBox
	{
		public TextEdit()
		{
			Properties = new RepositoryItemTextEdit(this);
		}

		public RepositoryItemTextEdit Properties { get; private set; }

		public object EditValue
		{
			get { return Text; }
			set { Text = Convert.ToString(value); }
		}
	}

	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties = new RepositoryItemCheckEdit(this);
		}

		public RepositoryItemCheckEdit Properties { get; private set; }

		public object EditValue
		{
			get { return Checked; }
			set { Checked = value is bool && (bool)value; }
		}
	}

	/// <summary>
	/// A drop-down list of ImageComboBoxItem, each drawn with its image from
	/// Properties.SmallImages. EditValue is the chosen item's Value; a value set before its item
	/// is added is chosen when the item arrives.
	/// </summary>
	public class ImageComboBoxEdit : ComboBox
	{
		object editValue;

		public ImageComboBoxEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			Properties = new RepositoryItemImageComboBox(this);
		}

		public RepositoryItemImageComboBox Properties { get; private set; }

		public object EditValue
		{
			get { return SelectedIndex >= 0 ? ((ImageComboBoxItem)Items[SelectedIndex]).Value : editValue; }
			set
			{
				editValue = value;
				SelectedIndex = IndexOfValue(value);
			}
		}

		internal void ItemsAdded()
		{
			if (SelectedIndex < 0 && editValue != null)
				SelectedIndex = IndexOfValue(editValue);
		}

		int IndexOfValue(object value)
		{
			for (int i = 0; i < Items.Count; i++)
				if (Equals(((ImageComboBoxItem)Items[i]).Value, value))
					return i;
			return -1;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				ImageComboBoxItem item = (ImageComboBoxItem)Items[e.Index];
				ImageListBoxDrawing.DrawItem(e, Properties.SmallImages as ImageList, item.ImageIndex, item.Description);
			}
			e.DrawFocusRectangle();
		}
	}

	/// <summary>
	/// A list box whose items are drawn with an image from ImageList: the ImageIndex of an item
	/// added through Items.Add(value, imageIndex), or the ImageIndexMember of a bound item.
	/// </summary>
	public class ImageListBoxControl : ListBox, ISupportInitialize
	{
		object imageList;
		string imageIndexMember = "";

		public ImageListBoxControl()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			IntegralHeight = false;
			Items = new ImageListBoxItemCollection(base.Items);
		}

		public void BeginInit()
		{
			BeginUpdate();
		}

		public void EndInit()
		{
			EndUpdate();
		}

		public new ImageListBoxItemCollection Items { get; private set; }

		public object ImageList
		{
			get { return imageList; }
			set { imageList = value; Invalidate(); }
		}

		public string ImageIndexMember
		{
			get { return imageIndexMember; }
			set { imageIndexMember = value ?? ""; Invalidate(); }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < base.Items.Count)
			{
				object item = base.Items[e.Index];
				ImageListBoxItem listItem = item as ImageListBoxItem;
				int imageIndex = listItem != null ? listItem.ImageIndex
					: imageIndexMember.Length > 0 ? Convert.ToInt32(FilterItemOnProperty(item, imageIndexMember)) : -1;
				ImageListBoxDrawing.DrawItem(e, ImageList as ImageList, imageIndex, GetItemText(item));
			}
			e.DrawFocusRectangle();
		}
	}

	static class ImageListBoxDrawing
	{
		/// <summary>
		/// Draws the image when the list holds that index (the image space is kept whenever
		/// there is an image list), then the text.
		/// </summary>
		internal static void DrawItem(DrawItemEventArgs e, ImageList images, int imageIndex, string text)
		{
			Rectangle bounds = e.Bounds;
			int x = bounds.X + 2;
			if (images != null)
			{
				if (imageIndex >= 0 && imageIndex < images.Images.Count)
					images.Draw(e.Graphics, x, bounds.Y + (bounds.Height - images.ImageSize.Height) / 2, imageIndex);
				x += images.ImageSize.Width + 3;
			}
			Rectangle textBounds = new Rectangle(x, bounds.Y, Math.Max(0, bounds.Right - x), bounds.Height);
			TextRenderer.DrawText(e.Graphics, text, e.Font, textBounds, e.ForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
		}
	}
}
