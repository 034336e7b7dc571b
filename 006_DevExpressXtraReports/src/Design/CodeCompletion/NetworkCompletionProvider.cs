/*
 * Supplies code completions for a report script by handing the report layout to a completion
 * engine and querying it with the session id that engine returns. UpdateSource must run first: it
 * stores the source and starts a background upload whose task (sourceTask) every completion
 * request chains onto. Each request waits for that upload, asks the engine for items at a line and
 * column, and uploads again once and retries if the engine reports its code model out of date. A
 * provider-wide cancellation source is linked to a per-request one, so a new request cancels the
 * previous one and disposal cancels everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraReports.Native.CodeCompletion;

namespace DevExpress.XtraReports.Design.CodeCompletion {
	public class NetworkCompletionProvider : ICodeCompletionProvider, IDisposable {
		/// <summary>
		/// Engine that receives layouts and answers completion requests; the parameterless
		/// constructor uses the shared request manager.
		/// </summary>
		ICodeCompletionEngine manager;
		/// <summary>
		/// Latest layout upload, whose result is the session id; replaced by every
		/// UpdateSourceAsync call, including the retry inside GetCompletions.
		/// </summary>
		Task<string> sourceTask;
		string source;
		System.Threading.CancellationTokenSource tokenSource = new System.Threading.CancellationTokenSource();
		/// <summary>
		/// Cancels only the in-flight request; each new request cancels and replaces it.
		/// </summary>
		System.Threading.CancellationTokenSource getCompletionsTokenSource = null;
		public NetworkCompletionProvider()
			: this(CodeCompletionRequestManager.Instance) {
		}
		public NetworkCompletionProvider(ICodeCompletionEngine manager) {
			this.manager = manager;
		}
		void IDisposable.Dispose() {
			if (tokenSource != null) {
				tokenSource.Cancel();
				tokenSource.Dispose();
				tokenSource = null;
			}
			if (getCompletionsTokenSource != null) {
				getCompletionsTokenSource.Cancel();
				getCompletionsTokenSource.Dispose();
				getCompletionsTokenSource = null;
			}
		}
		/// <summary>
		/// The callback is marshalled to the caller's synchronization context, so this must be
		/// called on a thread that has one. It runs only when a list was produced; null, cancelled
		/// or failed requests never reach it.
		/// </summary>
		public void GetCompletionsAsync(string script, int line, int column, Action<ICollection<Completion>> callback) {
			Task<ICollection<Completion>> task = GetCompletionsAsync(script, line, column);
			task.ContinueWith(t => {
				if (!t.IsFaulted && t.Result != null) {
					callback(t.Result);
				}
			}, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
		}
		public Task<ICollection<Completion>> GetCompletionsAsync(string script, int line, int column) {
			// Null sourceTask means UpdateSource was never called; null tokenSource means the
			// provider was disposed.
			if (sourceTask == null || tokenSource == null)
				throw new InvalidOperationException();
			if (getCompletionsTokenSource != null) {
				getCompletionsTokenSource.Cancel();
				getCompletionsTokenSource.Dispose();
			}
			// Linked to the provider token, so disposal also cancels this request.
			getCompletionsTokenSource = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(tokenSource.Token); 
			var token = getCompletionsTokenSource.Token;
			 
			return sourceTask.ContinueWith(t => {
				string session = t.Result;
				// An empty session id means the upload gave no usable session, so there is nothing
				// to query.
				if (string.IsNullOrEmpty(session))
					return null;
				return GetCompletions(script, line, column, session, token); 
			}, token, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion,
			System.Threading.Tasks.TaskScheduler.Default).ContinueWith(t => t.Result, token);
		}
		ICollection<Completion> GetCompletions(string script, int line, int column, string sessionId, System.Threading.CancellationToken token) {
			ICompletionContainer container = GetCompletionsResponse(script, line, column, sessionId);
			if (token.IsCancellationRequested) {
				return null;
			}
			// Out of date: upload the last stored source again and retry once with the new session
			// id; any result other than Success on the retry yields null.
			if (container.State == CodeCompletionState.CodeDomOutOfDate) {
				var task = UpdateSourceAsync(source);
				// Wait throws OperationCanceledException if the token is cancelled, ending the
				// task as cancelled rather than returning null.
				task.Wait(token);
				sessionId = task.Result;
				if (token.IsCancellationRequested) {
					return null;
				}
				container = GetCompletionsResponse(script, line, column, sessionId);
				if (token.IsCancellationRequested) {
					return null;
				}
				if (container.State != CodeCompletionState.Success)
					return null;
			} else if (container.State == CodeCompletionState.Invalid)
				return null;
			return container.Completions.Select(item => new Completion { Text = item.Name, ImageId = GetImageId(item.Meta) }).ToArray();
		}
		ICompletionContainer GetCompletionsResponse(string script, int line, int column, string sessionId) {
			GetCompletionsRequest request = new GetCompletionsRequest { Line = line, Column = column, Guid = sessionId, Script = script };
			return manager.GetCompletions(request);
		}
		/// <summary>
		/// Stores the source first so an out-of-date retry in GetCompletions can upload it again.
		/// </summary>
		public void UpdateSource(string source) {
			this.source = source;
			UpdateSourceAsync(source);
		}
		Task<string> UpdateSourceAsync(string source) {
			if (tokenSource == null)
				throw new InvalidOperationException();
			Task<string> task = Task<string>.Factory.StartNew(() => {
				SetCodeDomResponse response = manager.SetReportLayout(new SetCodeDomRequest { ReportLayout = source });
				return response.Guid;
			}, tokenSource.Token);
			this.sourceTask = task;
			return task;
		}
		/// <summary>
		/// Unknown or null meta gives -1, matching the "no image" default of Completion.ImageId.
		/// </summary>
		static int GetImageId(string meta) {
			CodeCompletionIconId id;
			switch(meta) {
				case "Class": id = CodeCompletionIconId.Class; break;
				case "Delegate": id = CodeCompletionIconId.Delegate; break;
				case "Enum": id = CodeCompletionIconId.Enum; break;
				case "Event": id = CodeCompletionIconId.Event; break;
				case "Field": id = CodeCompletionIconId.Field; break;
				case "Interface": id = CodeCompletionIconId.Interface; break;
				case "Keyword": id = CodeCompletionIconId.Keyword; break;
				case "Method": id = CodeCompletionIconId.Method; break;
				case "Namespace": id = CodeCompletionIconId.Namespace; break;
				case "Property": id = CodeCompletionIconId.Property; break;
				case "Struct": id = CodeCompletionIconId.Struct; break;
				default:
					return -1;
			}
			return (int)id;
		}
	}
}
