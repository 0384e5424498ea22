// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word), which can't be had
// here: a plain in-memory Word whose documents hold text. It offers only what WordSmart calls.
using System;

namespace Microsoft.Office.Interop.Word
{
    // The selection of the active document.
    public class Selection
    {
        private readonly Application app;

        internal Selection(Application app)
        {
            this.app = app;
        }

        private Document Doc { get { return app.ActiveDocument; } }

        public WdSelectionType Type
        {
            get
            {
                if (app.Documents.Count == 0) return WdSelectionType.wdNoSelection;
                return Doc.selStart == Doc.selEnd ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal;
            }
        }

        public int Start
        {
            get { return Doc.selStart; }
            set { SetRange(value, Math.Max(value, Doc.selEnd)); }
        }

        public int End
        {
            get { return Doc.selEnd; }
            set { SetRange(Math.Min(Doc.selStart, value), value); }
        }

        public void SetRange(int Start, int End)
        {
            Document doc = Doc;
            doc.selStart = doc.Clamp(Math.Min(Start, End));
            doc.selEnd = doc.Clamp(Math.Max(Start, End));
            app.RaiseChanged();
        }

        public void Collapse(ref object Direction)
        {
            Document doc = Doc;
            if (!Application.IsMissing(Direction) && Convert.ToInt32(Direction) == (int)WdCollapseDirection.wdCollapseEnd)
                doc.selStart = doc.selEnd;
            else
                doc.selEnd = doc.selStart;
            app.RaiseChanged();
        }

        // A selected text is replaced (Options.ReplaceSelection) or kept after the typed text; at an
        // insertion point the text is inserted, or overwrites what follows (Options.Overtype).
        // The caret ends up after the typed text.
        public void TypeText(string Text)
        {
            Document doc = Doc;
            int start = doc.selStart, end = doc.selEnd;
            if (start == end && app.Options.Overtype)
                end = Math.Min(start + Text.Length, doc.text.Length);
            else if (start != end && !app.Options.ReplaceSelection)
                end = start;
            doc.Replace(start, end, Text);
            doc.selStart = doc.selEnd = start + Text.Length;
            app.RaiseChanged();
        }
    }
}
