// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word), which can't be had
// here: a plain in-memory Word whose documents hold text. It offers only what WordSmart calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class Documents
    {
        private readonly Application app;
        internal readonly List<Document> list = new List<Document>();
        private int created;

        internal Documents(Application app)
        {
            this.app = app;
        }

        public int Count { get { return list.Count; } }

        // Template names a file whose text becomes the new document's text; without one the
        // document is blank. Line breaks become Word's paragraph marks ("\r").
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            string text = "";
            string file = Application.IsMissing(Template) ? "" : Convert.ToString(Template);
            if (file.Length > 0)
                text = File.ReadAllText(file, Encoding.UTF8).Replace("\r\n", "\r").Replace('\n', '\r');
            Document doc = new Document(app, "Document" + (++created), text);
            list.Add(doc);
            app.active = doc;
            app.RaiseChanged();
            return doc;
        }
    }

    public class Document
    {
        private readonly Application app;
        private readonly string name;
        internal string text;
        internal int selStart, selEnd;

        internal Document(Application app, string name, string text)
        {
            this.app = app;
            this.name = name;
            this.text = text;
        }

        internal Application App { get { return app; } }

        public string Name { get { return name; } }

        public Range Content { get { return new Range(this, 0, text.Length); } }

        public Range Range(ref object Start, ref object End)
        {
            int s = Application.IsMissing(Start) ? 0 : Convert.ToInt32(Start);
            int e = Application.IsMissing(End) ? text.Length : Convert.ToInt32(End);
            return new Range(this, s, e);
        }

        // Nothing is saved: documents live only in memory.
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            List<Document> list = app.Documents.list;
            list.Remove(this);
            if (app.active == this)
                app.active = list.Count > 0 ? list[list.Count - 1] : null;
            app.RaiseChanged();
        }

        internal int Clamp(int pos)
        {
            return Math.Max(0, Math.Min(pos, text.Length));
        }

        // Replaces text[start, end) with value; selection positions after it move with the text.
        // Callers raise Changed.
        internal void Replace(int start, int end, string value)
        {
            value = value ?? "";
            text = text.Substring(0, start) + value + text.Substring(end);
            selStart = Shift(selStart, start, end, value.Length);
            selEnd = Shift(selEnd, start, end, value.Length);
        }

        private static int Shift(int pos, int start, int end, int length)
        {
            if (pos <= start) return pos;
            if (pos >= end) return pos + length - (end - start);
            return Math.Min(pos, start + length);
        }
    }
}
