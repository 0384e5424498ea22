// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word), which can't be had
// here: a plain in-memory Word whose documents hold text. It offers only what WordSmart calls.
using System;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal readonly Document doc;
        /// <summary>
        /// Positions here are fixed numbers, only clamped to the current text when the range is
        /// read or used, so an edit made through another range or the selection before this range
        /// leaves it over other characters; in Word a range moves with text inserted or deleted
        /// before it.
        /// </summary>
        private int start, end;

        internal Range(Document doc, int start, int end)
        {
            this.doc = doc;
            SetBounds(start, end);
        }

        public int Start { get { return start; } set { SetBounds(value, Math.Max(value, end)); } }
        public int End { get { return end; } set { SetBounds(Math.Min(start, value), value); } }

        public string Text
        {
            get
            {
                SetBounds(start, end);
                return doc.text.Substring(start, end - start);
            }
            set
            {
                SetBounds(start, end);
                doc.Replace(start, end, value);
                end = start + (value ?? "").Length;
                doc.App.RaiseChanged();
            }
        }

        public Find Find { get { return new Find(this); } }

        public void Select()
        {
            SetBounds(start, end);
            doc.selStart = start;
            doc.selEnd = end;
            doc.App.RaiseChanged();
        }

        internal void SetBounds(int s, int e)
        {
            start = doc.Clamp(s);
            end = doc.Clamp(e);
        }
    }

    // Searches the text of its range. Only FindText, MatchCase, ReplaceWith and Replace are used;
    // the other arguments are accepted as Word accepts them and change nothing here.
    public class Find
    {
        private readonly Range range;

        internal Find(Range range)
        {
            this.range = range;
        }

        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord,
            ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms,
            ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith,
            ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = Application.IsMissing(FindText) ? "" : Convert.ToString(FindText);
            if (find.Length == 0) return false;
            StringComparison cmp = !Application.IsMissing(MatchCase) && Convert.ToBoolean(MatchCase)
                ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            WdReplace replace = Application.IsMissing(Replace) ? WdReplace.wdReplaceNone : (WdReplace)Convert.ToInt32(Replace);
            string with = Application.IsMissing(ReplaceWith) ? "" : Convert.ToString(ReplaceWith);

            Document doc = range.doc;
            range.SetBounds(range.Start, range.End);
            int end = range.End;
            int i = doc.text.IndexOf(find, range.Start, end - range.Start, cmp);
            if (i < 0) return false;
            if (replace == WdReplace.wdReplaceNone)
            {
                range.SetBounds(i, i + find.Length);
                return true;
            }
            while (i >= 0)
            {
                doc.Replace(i, i + find.Length, with);
                end += with.Length - find.Length;
                i += with.Length;
                if (replace == WdReplace.wdReplaceOne)
                {
                    range.SetBounds(i - with.Length, i);
                    doc.App.RaiseChanged();
                    return true;
                }
                i = doc.text.IndexOf(find, i, end - i, cmp);
            }
            range.SetBounds(range.Start, end);
            doc.App.RaiseChanged();
            return true;
        }
    }
}
