// The Word window program, a stand-in for Microsoft Word (which can't be had here): it registers
// add-ins as regasm does, loads them, shows their command bars as menus and the active document's
// text with its selection. It offers only what WordSmart needs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddinExpress.MSO;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    public static class Program
    {
        // WordHost.exe [--register <assembly> | --unregister <assembly>]
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "--register")
                AddinLoader.Register(args[1]);
            else if (args.Length == 2 && args[0] == "--unregister")
                AddinLoader.Unregister(args[1]);
            else
                Application.Run(new WordWindow());
        }
    }

    public class WordWindow : Form
    {
        private readonly Word.Application app = new Word.Application();
        private readonly TextBox box = new TextBox();
        private readonly List<ADXAddinModule> addins;
        private bool showing;

        public WordWindow()
        {
            Size = new Size(800, 600);
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.HideSelection = false;
            box.Dock = DockStyle.Fill;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&New", null, delegate { object m = Type.Missing; app.Documents.Add(ref m, ref m, ref m, ref m); });
            file.DropDownItems.Add("&Close", null, delegate
            {
                object m = Type.Missing;
                if (app.Documents.Count > 0) app.ActiveDocument.Close(ref m, ref m, ref m);
            });
            file.DropDownItems.Add("E&xit", null, delegate { Close(); });
            menu.Items.Add(file);
            Controls.Add(box);
            Controls.Add(menu);
            MainMenuStrip = menu;

            app.Changed += delegate { ShowDocument(); };
            object missing = Type.Missing;
            app.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            box.TextChanged += delegate { ReadBox(); };
            box.KeyUp += delegate { ReadBox(); };
            box.MouseUp += delegate { ReadBox(); };

            addins = AddinLoader.LoadAll(app);
            foreach (ADXAddinModule addin in addins)
            {
                IContainer container = addin.GetContainer();
                if (container == null) continue;
                foreach (IComponent component in container.Components)
                    if (component is ADXCommandBar)
                        AddControls(menu.Items, ((ADXCommandBar)component).Controls);
            }
            FormClosing += delegate { AddinLoader.ShutdownAll(addins); };
        }

        // A popup becomes a menu, a button an item that runs its Click handlers; BeginGroup puts a
        // separator above the control.
        private void AddControls(ToolStripItemCollection items, ADXCommandBarControlCollection controls)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                if (controls[i].BeginGroup && i > 0) items.Add(new ToolStripSeparator());
                ToolStripMenuItem item = new ToolStripMenuItem(controls[i].Caption);
                if (controls[i] is ADXCommandBarPopup)
                    AddControls(item.DropDownItems, ((ADXCommandBarPopup)controls[i]).Controls);
                ADXCommandBarButton button = controls[i] as ADXCommandBarButton;
                if (button != null) item.Click += delegate { button.Execute(); };
                items.Add(item);
            }
        }

        // The document's paragraph marks ("\r") are shown as line breaks ("\r\n").
        private void ShowDocument()
        {
            if (showing) return;
            showing = true;
            bool open = app.Documents.Count > 0;
            Text = (open ? app.ActiveDocument.Name + " - " : "") + "Microsoft Word";
            box.Enabled = open;
            box.Text = open ? app.ActiveDocument.Content.Text.Replace("\r", "\r\n") : "";
            if (open)
            {
                int start = ToBox(app.Selection.Start), end = ToBox(app.Selection.End);
                box.Select(start, end - start);
                box.ScrollToCaret();
            }
            showing = false;
        }

        // Typing and moving the caret change the active document and its selection.
        private void ReadBox()
        {
            if (showing || app.Documents.Count == 0) return;
            showing = true;
            string text = box.Text.Replace("\r\n", "\r").Replace('\n', '\r');
            Word.Range content = app.ActiveDocument.Content;
            if (content.Text != text) content.Text = text;
            app.Selection.SetRange(ToDocument(box.SelectionStart), ToDocument(box.SelectionStart + box.SelectionLength));
            showing = false;
        }

        private int ToBox(int position)
        {
            string text = app.ActiveDocument.Content.Text;
            int result = position;
            for (int i = 0; i < position; i++)
                if (text[i] == '\r') result++;
            return result;
        }

        // Mono's TextBox can report a selection that ends past its text (select all, with line
        // breaks), so the position is first kept within the text.
        private int ToDocument(int position)
        {
            string text = box.Text;
            position = Math.Min(position, text.Length);
            int result = position;
            for (int i = 1; i < position; i++)
                if (text[i] == '\n' && text[i - 1] == '\r') result--;
            return result;
        }
    }
}
