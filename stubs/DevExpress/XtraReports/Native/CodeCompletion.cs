// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The code-completion engine's requests and answers, and the default engine (the stand-in has no service to ask).
using System.Collections.Generic;

namespace DevExpress.XtraReports.Native.CodeCompletion
{
    public enum CodeCompletionState { Success, CodeDomOutOfDate, Invalid }

    public interface ICodeCompletionEngine
    {
        /// <summary>Sends the report layout and returns the id of the session to ask completions in.</summary>
        SetCodeDomResponse SetReportLayout(SetCodeDomRequest request);
        ICompletionContainer GetCompletions(GetCompletionsRequest request);
    }

    public interface ICompletionContainer
    {
        CodeCompletionState State { get; }
        IEnumerable<CompletionItem> Completions { get; }
    }

    /// <summary>A completion: its name and its kind ("Class", "Method", ...).</summary>
    public class CompletionItem
    {
        public string Name { get; set; }
        public string Meta { get; set; }
    }

    public class SetCodeDomRequest
    {
        public string ReportLayout { get; set; }
    }

    public class SetCodeDomResponse
    {
        public string Guid { get; set; }
    }

    public class GetCompletionsRequest
    {
        public string Script { get; set; }
        public int Line { get; set; }
        public int Column { get; set; }
        public string Guid { get; set; }
    }

    /// <summary>The default engine. The stand-in reaches no completion service: it opens no session and finds no completions.</summary>
    public class CodeCompletionRequestManager : ICodeCompletionEngine
    {
        public static CodeCompletionRequestManager Instance { get; } = new CodeCompletionRequestManager();

        public SetCodeDomResponse SetReportLayout(SetCodeDomRequest request) => new SetCodeDomResponse();
        public ICompletionContainer GetCompletions(GetCompletionsRequest request) => new NoCompletions();

        class NoCompletions : ICompletionContainer
        {
            public CodeCompletionState State => CodeCompletionState.Invalid;
            public IEnumerable<CompletionItem> Completions => new CompletionItem[0];
        }
    }
}
