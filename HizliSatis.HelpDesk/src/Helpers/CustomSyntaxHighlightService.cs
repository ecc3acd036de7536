/*
 * SQL highlighting for the HelpDesk's SQL console (frmMain.reSqlQuery): keywords blue, strings red, comments green.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;

namespace HizliSatis.HelpDesk {
    public class CustomSyntaxHighlightService : ISyntaxHighlightService {
        /// <summary>
        /// Three named alternatives are tried in order at each position, so a comment or string
        /// that starts first swallows any keywords inside it. Comments are a double-dash comment up
        /// to the newline or a lazy block comment, which Singleline lets cross lines. Strings take
        /// an optional N prefix, treat doubled quotes as part of the text, and need no closing
        /// quote, so an unterminated string runs to the end. Keywords need word boundaries and
        /// match in any letter case.
        /// </summary>
        static readonly Regex Parca = new Regex(
            @"(?<yorum>--[^\n]*|/\*.*?\*/)|(?<metin>N?'(?:[^']|'')*'?)|(?<kelime>\b(?:select|from|where|and|or|not|in|is|null|like|between|as|on|join|inner|left|right|outer|full|cross|group|by|order|having|asc|desc|distinct|top|limit|offset|insert|into|values|update|set|delete|create|alter|drop|table|index|view|union|all|exists|case|when|then|else|end|count|sum|min|max|avg|getdate|isnull|primary|key|default)\b)",
            RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        static readonly SyntaxHighlightProperties Yorum = new SyntaxHighlightProperties { ForeColor = Color.Green };
        static readonly SyntaxHighlightProperties Metin = new SyntaxHighlightProperties { ForeColor = Color.Firebrick };
        static readonly SyntaxHighlightProperties Kelime = new SyntaxHighlightProperties { ForeColor = Color.Blue };

        readonly Document document;

        public CustomSyntaxHighlightService(Document document) {
            this.document = document;
        }

        public void ForceExecute() => Execute();

        public void Execute() {
            var tokens = new List<SyntaxHighlightToken>();
            // The whole text is rescanned on every call; match Index and Length are used directly
            // as each token's start and length.
            foreach (Match m in Parca.Matches(document.GetText(document.Range))) {
                // The colour follows the group that matched, and a match that is neither a comment
                // nor a string can only be a keyword.
                var renk = m.Groups["yorum"].Success ? Yorum : m.Groups["metin"].Success ? Metin : Kelime;
                tokens.Add(new SyntaxHighlightToken(m.Index, m.Length, renk));
            }
            document.ApplySyntaxHighlight(tokens);
        }
    }
}
