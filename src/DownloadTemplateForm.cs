/*
 * A two-page wizard that logs in to the QuasaRa service with an email address and password, lists
 * the user's mail merge templates, and downloads the chosen one to a local file. When stored
 * options are persisted, the constructor prefills the credentials from Config and moves straight
 * to page two; otherwise Next calls GoToPage2. GoToPage2 calls LoadTemplates, which logs in, saves
 * or clears the stored credentials, and fills the list from a DataSet kept in docDataSet. Open, by
 * button or double-click, reads that same DataSet by the list's selected index, downloads the
 * document, and exposes the returned path through DocFileName.
 */
namespace WordSmart
{
    #region Imports

    using System;
    using System.Data;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Word = Microsoft.Office.Interop.Word;
    using QuasaRa.Addins.Common;

    #endregion

    #region Class DownloadTemplateForm

    public partial class DownloadTemplateForm
    {
        #region Global objects

        object HostApplication = null;      // the root object
        /// <summary>
        /// Filled by LoadTemplates; btnOpen_Click reads its "Documents" rows by list position, so
        /// it must be the DataSet whose rows filled templateListBox.
        /// </summary>
        DataSet docDataSet = null;          // the list of documents for the user
        /// <summary>
        /// Stays empty until a download returns a path; the caller reads it through DocFileName
        /// after the dialog closes.
        /// </summary>
        string docFileName = "";            // the local temp file name

        #endregion

        #region Event handlers
        private void UpdateGui()
        {
            // Next needs a non-empty email and a password of at least six characters; "abcde" (5
            // characters) keeps it disabled. The Remember checkbox follows the same state.
            this.btnNext1.Enabled = (this.textEmailAddress.Text.Length > 0 &&
                this.textPassword.Text.Length > 5);
            this.checkEditRemember.Enabled = this.btnNext1.Enabled;
        }
        private void textEmailAddress_TextChanged(object sender, System.EventArgs e)
        {
            UpdateGui();
        }

        private void textPassword_TextChanged(object sender, System.EventArgs e)
        {
            UpdateGui();
        }

        /// <summary>
        /// Called only after a successful login, so only credentials that worked are stored.
        /// Unchecking clears them and writes a persist flag of 0, and the constructor prefills only
        /// when that flag is 1. Errors are shown instead of thrown, so the template list still
        /// loads.
        /// </summary>
        private void UpdateConfig()
        {
            try
            {
                Config myConfig = new Config();
                if (this.checkEditRemember.Checked)
                {
                    myConfig.SetConfig(
                        this.textEmailAddress.Text,
                        EncDec.Encrypt(this.textPassword.Text, "ENCRYPTION_KEY"),
                        1);
                }
                else
                {
                    myConfig.SetConfig("", "", 0);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Returns true only when the login succeeds and the list is built. A rejected login or any
        /// caught exception (each shown in a message box) returns false, and GoToPage2 then stays
        /// on page one.
        /// </summary>
        private bool LoadTemplates()
        {
            bool result = false;
            try
            {
                if (QuasaRaManager.Login(this.textEmailAddress.Text,
                    this.textPassword.Text))
                {
                    UpdateConfig();
                    int count = 0;
                    this.templateListBox.Items.Clear();
                    docDataSet = QuasaRaManager.GetMailMergeTemplates();
                    foreach (DataRow row in docDataSet.Tables["Documents"].Rows)
                    {
                        string fileName = row["FILE_NAME"].ToString();
                        int icon;
                        // IndexOf searches only the last four characters, so a match means the
                        // name ends in the extension, and "> 0" also requires a character before
                        // it. For example, "a.dot" matches at index 1 and gets icon 0, "x.doc"
                        // gets icon 1, "notes.txt" gets icon 2, and a bare ".dot" (length 4) gets
                        // icon 2.
                        if (fileName.Length > 4 && fileName.IndexOf(".dot", fileName.Length - 4, 4) > 0)
                        {
                            icon = 0;
                        }
                        else if (fileName.Length > 4 && fileName.IndexOf(".doc", fileName.Length - 4, 4) > 0)
                        {
                            icon = 1;
                        }
                        else
                        {
                            icon = 2;
                        }
                        // add the document name with its file type icon
                        this.templateListBox.Items.Add(row["DOCUMENT_NAME"], icon);
                        count++;
                    }
                    // An empty library still returns true, so page two shows this message with the
                    // list hidden.
                    if (count == 0)
                    {
                        this.templateListBox.Visible = false;
                        this.labelPrompt.Text = "There are no Mail Merge " +
                            "Templates in your Document Library.";
                    }
                    result = true;
                }
            }
            catch (QuasaRaException e)
            {
                MessageBox.Show(e.Message, "QuasaRa Exception");
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                MessageBox.Show(e.Message, "SOAP Exception");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Application Exception");
            }
            return result;
        }

        private void GoToPage2()
        {
            if (LoadTemplates())
            {
                // Switching pages also moves Enter and Esc to the page-two buttons.
                this.xtraTabControl1.SelectedTabPage = xtraTabPage2;
                this.AcceptButton = this.btnOpen;
                this.CancelButton = this.btnCancel2;
            }
        }

        private void btnNext1_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GoToPage2();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Logs in again before each download. Returns "" when the login is refused. Any exception
        /// is replaced with a generic message and rethrown to btnOpen_Click.
        /// </summary>
        private string DownloadDocument(int docId)
        {
            string result = "";
            try
            {
                if (QuasaRaManager.Login(this.textEmailAddress.Text,
                    this.textPassword.Text))
                {
                    result = QuasaRaManager.DownloadDocument(docId);
                }
            }
            catch
            {
                throw new System.Exception("Unable to retrieve the selected " +
                    "document. The document might be missing or damaged, or " +
                    "the QuasaRa service might be down for maintenance.");
            }
            return result;
        }

        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            try
            {
                int docIndex = templateListBox.SelectedIndex;
                // The selected index is used directly as the row index, which relies on items
                // having been added in DataSet row order.
                DataRow row = docDataSet.Tables["Documents"].Rows[docIndex];
                int docId = Convert.ToInt32(row["DOCUMENT_ID"].ToString());
                docFileName = DownloadDocument(docId);
                if (DocFileName.Length > 0)
                {
                    // For a list double-click, which does not go through the button's own
                    // DialogResult, this assignment is what closes the dialog with OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "QuasaRa Alert");
                // The Open button's own OK result must not report a failed download as success.
                this.DialogResult = DialogResult.None;
            }
        }

        private void templateListBox_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which keeps Open disabled.
            btnOpen.Enabled = (templateListBox.SelectedIndex >= 0);
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            Utilities.OpenWebPage("http://www.help.example/Products/" +
                "toolbarWordHelp.jsp#OpenTemplate");
        }
        #endregion

        #region Class properties

        // Properties used by our host dialog (toolbar button, or menu item).
        public string DocFileName
        {
            // Empty when no download returned a path.
            get { return docFileName; }
            set { docFileName = value; }
        }

        #endregion
    }

    #endregion
}
