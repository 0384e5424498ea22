// Stand-in for DevExpress XtraTab (DevExpress can't be had here): only what WordSmart's forms
// call, over the Windows Forms TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		int initCount;
		XtraTabPage pendingPage;

		/// <summary>
		/// The designer sets this before it adds the pages; a page not yet added is selected
		/// when it is added, or at EndInit.
		/// </summary>
		public XtraTabPage SelectedTabPage
		{
			get { return pendingPage ?? SelectedTab as XtraTabPage; }
			set
			{
				pendingPage = value;
				ApplyPendingPage();
			}
		}

		public int SelectedTabPageIndex
		{
			get { return pendingPage != null ? TabPages.IndexOf(pendingPage) : SelectedIndex; }
			set { SelectedTabPage = (XtraTabPage)TabPages[value]; }
		}

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (--initCount == 0)
				ApplyPendingPage();
		}

		/// <summary>
		/// Mono scales the forms (AutoScaleBaseSize) through ScaleCore, which resizes the pages
		/// before their children are scaled; the pages' layout waits until both are done, or the
		/// anchored children would move twice.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			foreach (Control page in TabPages)
				page.SuspendLayout();
			base.ScaleCore(dx, dy);
			foreach (Control page in TabPages)
				page.ResumeLayout();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			ApplyPendingPage();
		}

		void ApplyPendingPage()
		{
			if (initCount > 0 || pendingPage == null || !TabPages.Contains(pendingPage))
				return;
			XtraTabPage page = pendingPage;
			pendingPage = null;
			SelectedTab = page;
		}
	}

	public class XtraTabPage : TabPage
	{
	}
}
