// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Rich-edit commands, their ids and the service that creates them.
namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId { ClearFormatting }

    public abstract class RichEditCommand
    {
        protected RichEditCommand(RichEditControl control) { Control = control; }
        public RichEditControl Control { get; }
    }

    public class ClearFormattingCommand : RichEditCommand
    {
        public ClearFormattingCommand(RichEditControl control) : base(control) { }
        /// <summary>Resets the character formatting of the selection; the stand-in's document keeps plain text only.</summary>
        protected virtual void ResetCharacterFormatting() { }
    }
}

namespace DevExpress.XtraRichEdit.Services
{
    using DevExpress.XtraRichEdit.Commands;

    public interface IRichEditCommandFactoryService
    {
        RichEditCommand CreateCommand(RichEditCommandId id);
    }
}
