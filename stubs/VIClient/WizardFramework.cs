// Stand-in for the vSphere Client wizard framework (VpxClientCommon.WizardFramework): a table-of-contents wizard form and its pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClientCommon.WizardFramework
{
    public enum PageValidationResult { Valid, Invalid }

    public class TocWzPage : UserControl
    {
        protected string mTitle = string.Empty, mSubtitle = string.Empty, mTocEntry = string.Empty, mSummaryOption = string.Empty;
        protected TocWizard mWizard;
        public string Title { get { return mTitle; } }
        public string Subtitle { get { return mSubtitle; } }
        public string TocEntry { get { return string.IsNullOrEmpty(mTocEntry) ? mTitle : mTocEntry; } }
        public virtual void OnActivate() { }
        public virtual PageValidationResult ValidateData() { return PageValidationResult.Valid; }
    }

    public class WizardPages : List<TocWzPage>
    {
        private readonly TocWizard wizard;
        public WizardPages(TocWizard wizard) { this.wizard = wizard; }
        public void AddPage(TocWzPage page) { if (page != null && !Contains(page)) Add(page); }
        public void Initialize() { wizard.LayoutPages(); }
    }

    public class TocList : Control
    {
        public Color LineColor { get; set; } = Color.Gray;
        internal List<string> Entries = new List<string>();
        internal int Current = -1;
        public TocList() { DoubleBuffered = true; BackColor = Color.White; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var bold = new Font(Font, FontStyle.Bold))
            using (var pen = new Pen(LineColor))
                for (int i = 0; i < Entries.Count; i++)
                    e.Graphics.DrawString(Entries[i], i == Current ? bold : Font, i > Current ? Brushes.Gray : Brushes.Black, 10, 12 + i * 22);
            using (var pen = new Pen(LineColor)) e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height);
        }
    }

    public class TocWizard : Form
    {
        protected WizardPages mPages;
        protected TocWzPage mPageLeaving, mPageEntering;
        protected PictureBox picWatermark = new PictureBox { Dock = DockStyle.Right, Width = 60, SizeMode = PictureBoxSizeMode.CenterImage };
        protected Panel pnlHeading = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.White };
        protected Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
        protected Panel mPnlWait = new Panel { Dock = DockStyle.Fill, Visible = false };
        protected Panel pnlPage = new Panel { Dock = DockStyle.Fill };
        protected TocList tocTOC = new TocList { Dock = DockStyle.Left, Width = 160 };
        protected Label lblTitle = new Label { Location = new Point(12, 8), AutoSize = true };
        protected Label lblSubtitle = new Label { Location = new Point(24, 32), AutoSize = true };
        protected Label mGrayText = new Label { Text = "Please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
        protected Button btnBack = new Button { Text = "< Back" };
        protected Button btnNext = new Button { Text = "Next >" };
        protected Button BtnCancel = new Button { Text = "Cancel" };
        private int current = -1;
        private bool pagesAdded;

        public TocWizard()
        {
            mPages = new WizardPages(this);
            ClientSize = new Size(632, 491);
            StartPosition = FormStartPosition.CenterParent;
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            pnlHeading.Controls.AddRange(new Control[] { picWatermark, lblTitle, lblSubtitle });
            pnlButtons.Resize += (s, e) => PlaceButtons();
            pnlButtons.Controls.AddRange(new Control[] { btnBack, btnNext, BtnCancel });
            mPnlWait.Controls.Add(mGrayText);
            Controls.AddRange(new Control[] { mPnlWait, pnlPage, tocTOC, pnlButtons, pnlHeading });
            btnBack.Click += (s, e) => GoTo(current - 1);
            btnNext.Click += (s, e) => Next();
            BtnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            AcceptButton = btnNext;
            CancelButton = BtnCancel;
        }

        // the buttons keep to the right edge of their panel, whatever size and scale a wizard gives its window
        private void PlaceButtons()
        {
            btnBack.SetBounds(pnlButtons.ClientSize.Width - 255, 10, 75, 23);
            btnNext.SetBounds(pnlButtons.ClientSize.Width - 175, 10, 75, 23);
            BtnCancel.SetBounds(pnlButtons.ClientSize.Width - 87, 10, 75, 23);
        }

        public bool NextEnabled { get { return btnNext.Enabled; } set { btnNext.Enabled = value; } }
        public bool BackEnabled { get { return btnBack.Enabled; } set { btnBack.Enabled = value; } }
        public bool CancelEnabled { get { return BtnCancel.Enabled; } set { BtnCancel.Enabled = value; } }

        public virtual void AddPages() { }
        public virtual void DoFinish() { }
        protected virtual void BeforeActivate() { }

        public DialogResult Run(IWin32Window owner) { return ShowDialog(owner); }

        internal void LayoutPages()
        {
            tocTOC.Entries.Clear();
            foreach (var page in mPages)
            {
                if (string.IsNullOrEmpty(page.Name)) page.Name = page.GetType().Name;
                page.Dock = DockStyle.Fill;
                page.Visible = false;
                if (!pnlPage.Controls.Contains(page)) pnlPage.Controls.Add(page);
                tocTOC.Entries.Add(page.TocEntry);
            }
            tocTOC.Invalidate();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PlaceButtons();
            if (!pagesAdded) { pagesAdded = true; AddPages(); }
            if (mPages.Count > 0) GoTo(0);
        }

        private void GoTo(int index)
        {
            if (index < 0 || index >= mPages.Count) return;
            mPageLeaving = current >= 0 ? mPages[current] : null;
            mPageEntering = mPages[index];
            BackEnabled = index > 0;
            NextEnabled = true;
            btnNext.Text = index == mPages.Count - 1 ? "Finish" : "Next >";
            BeforeActivate();
            if (DialogResult != DialogResult.None) return;
            if (mPageLeaving != null) mPageLeaving.Visible = false;
            current = index;
            lblTitle.Text = mPageEntering.Title;
            lblSubtitle.Text = mPageEntering.Subtitle;
            tocTOC.Current = index;
            tocTOC.Invalidate();
            mPageEntering.Visible = true;
            mPageEntering.OnActivate();
        }

        private void Next()
        {
            if (current < 0 || mPages[current].ValidateData() != PageValidationResult.Valid) return;
            if (current < mPages.Count - 1) { GoTo(current + 1); return; }
            // as a Finish button with DialogResult OK does: a DoFinish that sets None keeps the wizard open
            DialogResult = DialogResult.OK;
            DoFinish();
        }
    }
}
