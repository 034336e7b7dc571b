// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraWizard: the control shows one page at a time under a header (the page's Text and
// description) with Back / Next / Finish / Cancel buttons along the bottom.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }
    public enum WizardStyle { Wizard97, WizardAero }

    public class BaseWizardPage : Panel
    {
        private bool _allowBack = true, _allowNext = true, _allowCancel = true, _allowFinish = true;
        public BaseWizardPage() { Visible = false; }
        internal WizardControl Owner => Parent as WizardControl;
        [Browsable(true)] public override string Text { get => base.Text; set { base.Text = value; Owner?.Invalidate(); } }
        public bool AllowBack { get => _allowBack; set { _allowBack = value; Owner?.UpdateButtons(); } }
        public bool AllowNext { get => _allowNext; set { _allowNext = value; Owner?.UpdateButtons(); } }
        public bool AllowCancel { get => _allowCancel; set { _allowCancel = value; Owner?.UpdateButtons(); } }
        public bool AllowFinish { get => _allowFinish; set { _allowFinish = value; Owner?.UpdateButtons(); } }
        internal virtual bool HasHeader => false;
    }

    public class WizardPage : BaseWizardPage
    {
        private string _description = string.Empty;
        public string DescriptionText { get => _description; set { _description = value ?? string.Empty; Owner?.Invalidate(); } }
        internal override bool HasHeader => true;
    }

    /// <summary>Intro and closing pages paint their texts above and below their controls.</summary>
    public abstract class TextWizardPage : BaseWizardPage
    {
        protected abstract string TopText { get; }
        protected abstract string BottomText { get; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var title = new Font(Font.FontFamily, Font.Size + 4, FontStyle.Bold);
            int y = 8;
            if (!string.IsNullOrEmpty(Text))
            {
                var h = TextRenderer.MeasureText(e.Graphics, Text, title, new Size(Width - 24, 0), TextFormatFlags.WordBreak).Height;
                TextRenderer.DrawText(e.Graphics, Text, title, new Rectangle(12, y, Width - 24, h), ForeColor, TextFormatFlags.WordBreak);
                y += h + 8;
            }
            if (!string.IsNullOrEmpty(TopText))
                TextRenderer.DrawText(e.Graphics, TopText, Font, new Rectangle(12, y, Width - 24, Height - y - 30), ForeColor, TextFormatFlags.WordBreak);
            if (!string.IsNullOrEmpty(BottomText))
                TextRenderer.DrawText(e.Graphics, BottomText, Font, new Rectangle(12, Height - 24, Width - 24, 20), ForeColor, TextFormatFlags.WordBreak);
            title.Dispose();
        }
    }

    public class WelcomeWizardPage : TextWizardPage
    {
        private string _intro = string.Empty, _proceed = string.Empty;
        public string IntroductionText { get => _intro; set { _intro = value ?? string.Empty; Invalidate(); } }
        public string ProceedText { get => _proceed; set { _proceed = value ?? string.Empty; Invalidate(); } }
        protected override string TopText => _intro;
        protected override string BottomText => _proceed;
    }

    public class CompletionWizardPage : TextWizardPage
    {
        private string _finish = string.Empty, _proceed = string.Empty;
        public string FinishText { get => _finish; set { _finish = value ?? string.Empty; Invalidate(); } }
        public string ProceedText { get => _proceed; set { _proceed = value ?? string.Empty; Invalidate(); } }
        protected override string TopText => _finish;
        protected override string BottomText => _proceed;
    }

    public class WizardButton : Button
    {
        public WizardButton(WizardControl owner) { Owner = owner; Size = new Size(80, 26); }
        public WizardControl Owner { get; }
        public void SetText(string text) => Text = text;
    }

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class CustomizeCommandButtonsEventArgs : EventArgs
    {
        public CustomizeCommandButtonsEventArgs(BaseWizardPage page, WizardButton prev, WizardButton next, WizardButton cancel, WizardButton finish)
        { Page = page; PrevButton = prev; NextButton = next; CancelButton = cancel; FinishButton = finish; }
        public BaseWizardPage Page { get; }
        public WizardButton PrevButton { get; }
        public WizardButton NextButton { get; }
        public WizardButton CancelButton { get; }
        public WizardButton FinishButton { get; }
    }
    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl _owner;
        internal WizardPageCollection(WizardControl owner) { _owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            if (item != null && item.Parent != _owner) _owner.Controls.Add(item);
            _owner.ShowSelected();
        }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 58, ButtonRowHeight = 44;
        private readonly WizardButton _prev, _next, _cancel, _finish;
        private int _index;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            // This stub starts the button captions as fixed texts, while the library takes its
            // default captions from its localizer; NextText, PreviousText, FinishText and
            // CancelText still replace them.
            _prev = new WizardButton(this) { Text = "< Anterior" };
            _next = new WizardButton(this) { Text = "Siguiente >" };
            _finish = new WizardButton(this) { Text = "Finalizar" };
            _cancel = new WizardButton(this) { Text = "Cancelar" };
            _prev.Click += (s, e) => Move(Direction.Backward);
            _next.Click += (s, e) => Move(Direction.Forward);
            _finish.Click += (s, e) => { var a = new CancelEventArgs(); FinishClick?.Invoke(this, a); };
            _cancel.Click += (s, e) => { var a = new CancelEventArgs(); CancelClick?.Invoke(this, a); };
            Controls.AddRange(new Control[] { _prev, _next, _finish, _cancel });
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public WizardPageCollection Pages { get; }
        /// <summary>
        /// This stub only stores the style and paints one layout for both values, unlike the
        /// library, which draws Wizard97 and Aero wizards differently.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        /// <summary>
        /// This stub never draws the image, while the library shows it on the wizard's pages.
        /// </summary>
        public Image Image { get; set; }
        public string NextText { get => _next.Text; set => _next.Text = value; }
        public string PreviousText { get => _prev.Text; set => _prev.Text = value; }
        public string CancelText { get => _cancel.Text; set => _cancel.Text = value; }
        public string FinishText { get => _finish.Text; set => _finish.Text = value; }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;
        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        public BaseWizardPage SelectedPage
        {
            get => _index >= 0 && _index < Pages.Count ? Pages[_index] : null;
            set { int i = Pages.IndexOf(value); if (i >= 0) SelectedPageIndex = i; }
        }

        public int SelectedPageIndex
        {
            get => _index;
            set
            {
                if (value < 0 || value >= Pages.Count || value == _index) return;
                MoveTo(value, value > _index ? Direction.Forward : Direction.Backward);
            }
        }

        private void Move(Direction direction)
        {
            MoveTo(_index + (direction == Direction.Forward ? 1 : -1), direction);
        }

        private void MoveTo(int target, Direction direction)
        {
            if (target < 0 || target >= Pages.Count) return;
            var args = new WizardPageChangingEventArgs(SelectedPage, Pages[target], direction);
            SelectedPageChanging?.Invoke(this, args);
            if (args.Cancel) return;
            int i = Pages.IndexOf(args.Page);
            if (i < 0) return;
            var prev = SelectedPage;
            _index = i;
            ShowSelected();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, SelectedPage, direction));
        }

        internal void ShowSelected()
        {
            var page = SelectedPage;
            foreach (var p in Pages) if (p != page) p.Visible = false;
            if (page != null) { LayoutPage(page); page.Visible = true; page.BringToFront(); }
            UpdateButtons();
            Invalidate();
        }

        private void LayoutPage(BaseWizardPage page)
        {
            int top = page.HasHeader ? HeaderHeight : 0;
            page.Bounds = new Rectangle(0, top, Width, Math.Max(0, Height - top - ButtonRowHeight));
        }

        internal void UpdateButtons()
        {
            var page = SelectedPage;
            bool last = _index >= Pages.Count - 1;
            _prev.Visible = true; _cancel.Visible = true;
            _prev.Enabled = page != null && page.AllowBack && _index > 0;
            _next.Visible = !last;
            _next.Enabled = page != null && page.AllowNext;
            _finish.Visible = last;
            _finish.Enabled = page != null && page.AllowFinish;
            _cancel.Enabled = page == null || page.AllowCancel;
            PlaceButtons();
            CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(page, _prev, _next, _cancel, _finish));
        }

        private void PlaceButtons()
        {
            int y = Height - ButtonRowHeight + (ButtonRowHeight - _next.Height) / 2;
            int x = Width - 12 - _cancel.Width;
            _cancel.Location = new Point(x, y);
            x -= 12 + _next.Width;
            _next.Location = new Point(x, y);
            _finish.Location = new Point(x, y);
            x -= 4 + _prev.Width;
            _prev.Location = new Point(x, y);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (SelectedPage != null) LayoutPage(SelectedPage);
            PlaceButtons();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var page = SelectedPage;
            int lineY = Height - ButtonRowHeight;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, lineY, Width, lineY);
            if (page == null || !page.HasHeader) return;
            e.Graphics.FillRectangle(SystemBrushes.Window, 0, 0, Width, HeaderHeight);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            using (var bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, page.Text, bold, new Rectangle(12, 8, Width - 24, 18), SystemColors.WindowText, TextFormatFlags.EndEllipsis);
            if (page is WizardPage wp && !string.IsNullOrEmpty(wp.DescriptionText))
                TextRenderer.DrawText(e.Graphics, wp.DescriptionText, Font, new Rectangle(24, 28, Width - 36, HeaderHeight - 30), SystemColors.WindowText, TextFormatFlags.WordBreak);
        }

        protected override void OnCreateControl() { base.OnCreateControl(); ShowSelected(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
