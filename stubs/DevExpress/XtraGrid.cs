// Stand-in for DevExpress XtraGrid (DevExpress can't be had here): only what WordSmart's
// forms call. The GridControl shows its DataSource in a hosted DataGridView, with the visible
// columns of its MainView (sharing the width by their Width), one whole row selected at a time.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
	/// <summary>The grid's record navigator; it is not shown here.</summary>
	public class ControlNavigator
	{
		public string Name { get; set; }
	}
}

namespace DevExpress.XtraGrid
{
	public class GridControl : Control, ISupportInitialize
	{
		readonly DataGridView table = new DataGridView
		{
			Dock = DockStyle.Fill,
			AutoGenerateColumns = false,
			ReadOnly = true,
			AllowUserToAddRows = false,
			AllowUserToDeleteRows = false,
			AllowUserToResizeRows = false,
			MultiSelect = false,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect,
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
			BackgroundColor = SystemColors.Window
		};
		int initCount;
		BaseView mainView;

		public GridControl()
		{
			EmbeddedNavigator = new ControlNavigator();
			ViewCollection = new ViewRepositoryCollection();
			table.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
			Controls.Add(table);
		}

		public ControlNavigator EmbeddedNavigator { get; private set; }
		public ViewRepositoryCollection ViewCollection { get; private set; }

		public object DataSource
		{
			get { return table.DataSource; }
			set { table.DataSource = value; }
		}

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				if (value != null && value.GridControl == null)
					value.GridControl = this;
				LayoutView();
			}
		}

		internal DataGridView Table
		{
			get { return table; }
		}

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (--initCount == 0)
				LayoutView();
		}

		/// <summary>
		/// Shows the main view's visible columns in the order of their VisibleIndex, with the
		/// view's options, over the same data.
		/// </summary>
		internal void LayoutView()
		{
			if (initCount > 0)
				return;
			object data = table.DataSource;
			table.DataSource = null;
			table.Columns.Clear();
			GridView view = mainView as GridView;
			if (view != null)
			{
				table.ReadOnly = !view.OptionsBehavior.Editable;
				table.RowHeadersVisible = view.OptionsView.ShowIndicator;
				foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
				{
					table.Columns.Add(new DataGridViewTextBoxColumn
					{
						Name = column.Name,
						DataPropertyName = column.FieldName,
						HeaderText = column.Caption,
						FillWeight = column.Width
					});
				}
			}
			table.DataSource = data;
		}
	}

	public class ViewRepositoryCollection : List<BaseView>
	{
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : ISupportInitialize
	{
		int initCount;

		public string Name { get; set; }
		public GridControl GridControl { get; set; }

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (--initCount == 0 && GridControl != null && GridControl.MainView == this)
				GridControl.LayoutView();
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum DrawFocusRectStyle
	{
		None
	}

	public class GridView : BaseView
	{
		public GridView()
		{
			Columns = new GridColumnCollection();
			OptionsBehavior = new GridOptionsBehavior();
			OptionsCustomization = new GridOptionsCustomization();
			OptionsSelection = new GridOptionsSelection();
			OptionsView = new GridOptionsView();
		}

		public GridColumnCollection Columns { get; private set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public GridOptionsBehavior OptionsBehavior { get; private set; }
		public GridOptionsCustomization OptionsCustomization { get; private set; }
		public GridOptionsSelection OptionsSelection { get; private set; }
		public GridOptionsView OptionsView { get; private set; }

		/// <summary>The handles (display positions) of the selected rows; null when none is.</summary>
		public int[] GetSelectedRows()
		{
			DataGridView table = ShownTable();
			if (table == null || table.SelectedRows.Count == 0)
				return null;
			return table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
		}

		/// <summary>The row of the bound DataTable shown at this handle; null for none.</summary>
		public DataRow GetDataRow(int rowHandle)
		{
			DataGridView table = ShownTable();
			if (table == null || rowHandle < 0 || rowHandle >= table.Rows.Count)
				return null;
			DataRowView row = table.Rows[rowHandle].DataBoundItem as DataRowView;
			return row != null ? row.Row : null;
		}

		DataGridView ShownTable()
		{
			return GridControl != null && GridControl.MainView == this ? GridControl.Table : null;
		}
	}

	public class GridOptionsBehavior
	{
		public bool Editable { get; set; } = true;
	}

	/// <summary>
	/// AllowFilter is stored but nothing here reads it, unlike DevExpress, where it lets users
	/// filter through the column headers.
	/// </summary>
	public class GridOptionsCustomization
	{
		public bool AllowFilter { get; set; } = true;
	}

	/// <summary>
	/// EnableAppearanceFocusedCell is stored but unused, because the table always selects whole
	/// rows. DevExpress uses this flag to highlight the focused cell on its own.
	/// </summary>
	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
	}

	/// <summary>
	/// Only ShowIndicator reaches the table, as its row headers. ShowDetailButtons, ShowFilterPanel
	/// and ShowGroupPanel are stored and ignored, whereas in DevExpress they show the master-detail
	/// buttons, the filter panel and the group-by panel.
	/// </summary>
	public class GridOptionsView
	{
		public bool ShowDetailButtons { get; set; } = true;
		public bool ShowFilterPanel { get; set; } = true;
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn
	{
		public string Name { get; set; }
		public string FieldName { get; set; }
		public string Caption { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public int Width { get; set; } = 75;
	}

	public class GridColumnCollection : List<GridColumn>
	{
	}
}
