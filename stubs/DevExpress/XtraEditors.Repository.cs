// Stand-in for DevExpress XtraEditors.Repository (DevExpress can't be had here): the Properties
// objects of the editors, with only the settings WordSmart's forms use.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : ISupportInitialize
	{
		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		readonly TextEdit owner;

		internal RepositoryItemTextEdit(TextEdit owner)
		{
			this.owner = owner;
		}

		public char PasswordChar
		{
			get { return owner.PasswordChar; }
			set { owner.PasswordChar = value; }
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		readonly CheckEdit owner;

		internal RepositoryItemCheckEdit(CheckEdit owner)
		{
			this.owner = owner;
		}

		public string Caption
		{
			get { return owner.Text; }
			set { owner.Text = value; }
		}
	}

	public class RepositoryItemImageComboBox : RepositoryItem
	{
		readonly ImageComboBoxEdit owner;
		object smallImages;

		internal RepositoryItemImageComboBox(ImageComboBoxEdit owner)
		{
			this.owner = owner;
			Items = new ImageComboBoxItemCollection(owner);
			// Buttons added here draw nothing, unlike DevExpress, where this collection sets the
			// buttons the editor shows.
			Buttons = new EditorButtonCollection();
		}

		public ImageComboBoxItemCollection Items { get; private set; }
		public EditorButtonCollection Buttons { get; private set; }

		public object SmallImages
		{
			get { return smallImages; }
			set { smallImages = value; owner.Invalidate(); }
		}

		public override void BeginInit()
		{
			owner.BeginUpdate();
		}

		public override void EndInit()
		{
			owner.EndUpdate();
		}
	}
}
