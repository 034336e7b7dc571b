// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The wizard framework: a wizard over a model, finished when Completed is raised.
using System;

namespace DevExpress.Data.WizardFramework
{
    /// <summary>What a wizard collects.</summary>
    public interface IWizardModel { }

    /// <summary>The window a wizard shows its pages in.</summary>
    public interface IWizardView { }

    public class Wizard<TModel> where TModel : IWizardModel
    {
        public Wizard(TModel model) { Model = model; }
        public TModel Model { get; }
        public event EventHandler Completed;
        /// <summary>Finishes the wizard: raises Completed.</summary>
        public void Complete() => Completed?.Invoke(this, EventArgs.Empty);
    }
}
