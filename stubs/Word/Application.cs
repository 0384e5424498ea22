// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word), which can't be had
// here: a plain in-memory Word whose documents hold text. It offers only what WordSmart calls.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
    }

    public class Application : _Application
    {
        private readonly Documents documents;
        private readonly Selection selection;
        private readonly Options options = new Options();
        internal Document active;

        public Application()
        {
            documents = new Documents(this);
            selection = new Selection(this);
        }

        public Selection Selection { get { return selection; } }
        public Options Options { get { return options; } }
        public Documents Documents { get { return documents; } }
        public string Version { get { return "11.0"; } }

        public Document ActiveDocument
        {
            get
            {
                if (active == null)
                    throw new COMException("This command is not available because no document is open.", unchecked((int)0x800A1098));
                return active;
            }
        }

        // Stand-in only: raised after a document's text or selection, or the active document,
        // changed through this object model, so the host window can show it.
        public event EventHandler Changed;

        internal void RaiseChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        internal static bool IsMissing(object o)
        {
            return o == null || o == Type.Missing;
        }
    }

    public class Options
    {
        private bool overtype;
        private bool replaceSelection = true;

        public bool Overtype { get { return overtype; } set { overtype = value; } }
        public bool ReplaceSelection { get { return replaceSelection; } set { replaceSelection = value; } }
    }
}
