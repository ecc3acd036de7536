// Stand-in for DevExpress.XtraRichEdit: RichEditControl is a RichTextBox whose Document gives positions, ranges,
// text insertion and character formatting over the box's text, and which runs a replaced ISyntaxHighlightService
// after each change of the text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit.Services {
    public interface ISyntaxHighlightService {
        void ForceExecute();
        void Execute();
    }
}

namespace DevExpress.XtraRichEdit.API.Native {
    public class DocumentPosition {
        internal DocumentPosition(SubDocument document, int offset) { Document = document; Offset = offset; }
        internal readonly SubDocument Document;
        internal readonly int Offset;
        public int ToInt() => Offset;
        public SubDocument BeginUpdateDocument() { Document.BeginUpdate(); return Document; }
        public void EndUpdateDocument(SubDocument document) => document.EndUpdate();
        public override string ToString() => Offset.ToString();
    }

    public class DocumentRange {
        internal DocumentRange(DocumentPosition start, DocumentPosition end) { Start = start; End = end; }
        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length => End.Offset - Start.Offset;
    }

    public class CharacterProperties {
        internal DocumentRange Range;
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
        public bool? Bold { get; set; }
    }

    public class SyntaxHighlightProperties {
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
    }

    public class SyntaxHighlightToken {
        public SyntaxHighlightToken(int start, int length, SyntaxHighlightProperties properties) { Start = start; Length = length; Properties = properties; }
        public int Start { get; }
        public int Length { get; }
        public int End => Start + Length;
        public SyntaxHighlightProperties Properties { get; }
    }

    public class SubDocument {
        internal readonly RichTextBox Box;
        int updates;
        internal SubDocument(RichTextBox box) { Box = box; }

        public string Text { get => Box.Text; set => Box.Text = value; }
        public DocumentRange Range => CreateRange(0, Box.TextLength);
        public DocumentPosition CreatePosition(int offset) => new DocumentPosition(this, Math.Max(0, Math.Min(offset, Box.TextLength)));
        public DocumentRange CreateRange(int start, int length) => new DocumentRange(CreatePosition(start), CreatePosition(start + length));
        public DocumentRange CreateRange(DocumentPosition start, int length) => CreateRange(start.Offset, length);
        public string GetText(DocumentRange range) => Box.Text.Substring(range.Start.Offset, range.Length);

        public DocumentRange InsertText(DocumentPosition position, string text) {
            Box.Select(position.Offset, 0);
            Box.SelectedText = text;
            return CreateRange(position.Offset, text.Length);
        }

        /// <summary>
        /// These two only count: text changes made in between still raise TextChanged and run the
        /// highlighter at once, whereas DevExpress holds back updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0) updates--; }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties { Range = range };
        public void EndUpdateCharacters(CharacterProperties cp) => Format(cp.Range.Start.Offset, cp.Range.Length, cp.ForeColor, cp.BackColor, cp.Bold);

        /// <summary>Gives the whole text the default colours, then each token its own.</summary>
        public void ApplySyntaxHighlight(List<SyntaxHighlightToken> tokens) {
            // The tokens go into the box's own formatting. This pass resets every character to the
            // box colours and not bold, so colour or bold set through EndUpdateCharacters is lost
            // on each run. DevExpress instead shows highlighting without changing the document's
            // formatting.
            Format(0, Box.TextLength, Box.ForeColor, Box.BackColor, false);
            foreach (var t in tokens) Format(t.Start, t.Length, t.Properties?.ForeColor, t.Properties?.BackColor, null);
        }

        void Format(int start, int length, Color? fore, Color? back, bool? bold) {
            int selStart = Box.SelectionStart, selLength = Box.SelectionLength;
            Box.Select(start, length);
            if (fore.HasValue) Box.SelectionColor = fore.Value;
            if (back.HasValue) Box.SelectionBackColor = back.Value;
            if (bold.HasValue) {
                var f = Box.SelectionFont ?? Box.Font;
                Box.SelectionFont = new Font(f, bold.Value ? f.Style | FontStyle.Bold : f.Style & ~FontStyle.Bold);
            }
            Box.Select(selStart, selLength);
        }
    }

    public class Document : SubDocument {
        internal Document(RichTextBox box) : base(box) { }
        public DocumentPosition CaretPosition => CreatePosition(Box.SelectionStart);
        public DocumentRange Selection {
            get => CreateRange(Box.SelectionStart, Box.SelectionLength);
            set => Box.Select(value.Start.Offset, value.Length);
        }
    }
}

namespace DevExpress.XtraRichEdit {
    public class RichEditControl : RichTextBox {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        bool highlighting;

        public RichEditControl() {
            Document = new Document(this);
            AcceptsTab = true;
        }
        public Document Document { get; }

        public void ReplaceService<T>(T service) where T : class => services[typeof(T)] = service;
        /// <summary>
        /// Only services given to ReplaceService are found, and any other type gives null, whereas
        /// RichEditControl also offers its built-in services.
        /// </summary>
        public T GetService<T>() where T : class => services.TryGetValue(typeof(T), out var s) ? (T)s : null;

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            var highlighter = GetService<ISyntaxHighlightService>();
            if (highlighter == null || highlighting) return;
            highlighting = true;
            try { highlighter.Execute(); }
            finally { highlighting = false; }
        }
    }
}
