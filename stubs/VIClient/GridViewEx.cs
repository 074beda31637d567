// Stand-in for the vSphere Client grid control (VMware.CustomControls.GridViewEx): a DataGridView with its columns, painters and context-menu commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using VMware.CustomControls.GridViewEx.ContextMenu;

namespace VMware.CustomControls.GridViewEx.Painters
{
    public enum PaintPosition { Left, LeftFill, TopLeft, Start, noImage }
}

namespace VMware.CustomControls.GridViewEx.ContextMenu
{
    public class MenuCommand : Component
    {
        public string Text { get; set; } = string.Empty;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public event EventHandler Executed;
        public void Execute() { Executed?.Invoke(this, EventArgs.Empty); }
    }

    public class MenuInitializingEventArgs : EventArgs { }
    public delegate void MenuInitializingEventHandler(object sender, MenuInitializingEventArgs e);

    public class ContextMenuManager
    {
        public List<MenuCommand> SelectionCommands { get; } = new List<MenuCommand>();
        public List<MenuCommand> DefaultCommands { get; } = new List<MenuCommand>();
        public event MenuInitializingEventHandler MenuInitializing;

        internal ContextMenuStrip Build(object sender, bool selection)
        {
            MenuInitializing?.Invoke(sender, new MenuInitializingEventArgs());
            var menu = new ContextMenuStrip();
            foreach (var c in selection ? SelectionCommands : new List<MenuCommand>())
                Add(menu, c);
            if (selection && SelectionCommands.Count > 0 && DefaultCommands.Count > 0) menu.Items.Add(new ToolStripSeparator());
            foreach (var c in DefaultCommands) Add(menu, c);
            return menu;
        }

        private static void Add(ContextMenuStrip menu, MenuCommand c)
        {
            if (!c.Visible) return;
            if (c.Text == "-") { menu.Items.Add(new ToolStripSeparator()); return; }
            var item = new ToolStripMenuItem(c.Text) { Enabled = c.Enabled };
            item.Click += (s, e) => c.Execute();
            menu.Items.Add(item);
        }
    }
}

namespace VMware.CustomControls.GridViewEx
{
    public class GridViewEx : DataGridView
    {
        public ContextMenuManager ContextMenuManager { get; } = new ContextMenuManager();
        public Color RowBackgroundColorActive { get { return DefaultCellStyle.BackColor; } set { DefaultCellStyle.BackColor = value; } }
        public Color RowBackgroundColorDisabled { get; set; }
        public Color RowBackgroundColorInactive { get; set; }
        public Color RowSelectedBorderColorActive { get; set; }
        public Color RowSelectedBorderColorInactive { get; set; }
        public Color SelectedCellBorderColor { get; set; }
        public Color SelectedRowBackgroundColorActive { get { return DefaultCellStyle.SelectionBackColor; } set { DefaultCellStyle.SelectionBackColor = value; DefaultCellStyle.SelectionForeColor = SystemColors.ControlText; } }
        public Color SelectedRowBackgroundColorInactive { get; set; }
        public Color SortColumnBackgroundColor { get; set; }

        public bool AllowColumnReorder { get { return AllowUserToOrderColumns; } set { AllowUserToOrderColumns = value; } }

        public GridViewEx() { SelectionMode = DataGridViewSelectionMode.FullRowSelect; }

        // SelectionChanged is held while Rows.Clear runs and while the grid is disposed, and raised
        // once after the clear: a handler that selects a row must not see rows being removed.
        private int clearing;
        private bool selectionChanged;
        protected override DataGridViewRowCollection CreateRowsInstance() { return new RowCollection(this); }
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (clearing > 0 || Disposing) { selectionChanged = true; return; }
            base.OnSelectionChanged(e);
        }

        private class RowCollection : DataGridViewRowCollection
        {
            private readonly GridViewEx grid;
            public RowCollection(GridViewEx grid) : base(grid) { this.grid = grid; }
            public override void Clear()
            {
                grid.clearing++;
                try { base.Clear(); }
                finally { grid.clearing--; }
                if (grid.clearing == 0 && grid.selectionChanged && !grid.Disposing) { grid.selectionChanged = false; grid.OnSelectionChanged(EventArgs.Empty); }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right) return;
            var hit = HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0 && !Rows[hit.RowIndex].Selected) { ClearSelection(); Rows[hit.RowIndex].Selected = true; }
            var menu = ContextMenuManager.Build(this, hit.RowIndex >= 0 && SelectedRows.Count > 0);
            if (menu.Items.Count > 0) menu.Show(this, e.Location);
        }
    }

    public class GridViewExLinkClickedEventArgs : EventArgs
    {
        public GridViewExLinkClickedEventArgs(string linkText) { LinkText = linkText; }
        public string LinkText { get; private set; }
    }
}

namespace VMware.CustomControls.GridViewEx.Columns
{
    using VMware.CustomControls.GridViewEx.Painters;

    public class GridViewExColumnBase : DataGridViewColumn
    {
        public GridViewExColumnBase() { }
        public GridViewExColumnBase(DataGridViewCell template) : base(template) { }
        public bool AllowHide { get; set; } = true;
        public bool ResizableEx { get { return Resizable != DataGridViewTriState.False; } set { Resizable = value ? DataGridViewTriState.True : DataGridViewTriState.False; } }
        public bool Sortable { get { return SortMode != DataGridViewColumnSortMode.NotSortable; } set { SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable; } }
    }

    public class GridViewExTextImageColumn : GridViewExColumnBase
    {
        public GridViewExTextImageColumn() : base(new DataGridViewTextBoxCell()) { }
        public PaintPosition TextPosition { get; set; }
        public PaintPosition ImagePosition { get; set; }
    }

    public class CheckBoxStateChangingEventArgs : EventArgs
    {
        public CheckBoxStateChangingEventArgs(CheckBoxState newState) { NewState = newState; }
        public CheckBoxState NewState { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridViewExCheckBoxCell : DataGridViewCheckBoxCell
    {
        // a check box starts unchecked
        protected override object GetValue(int rowIndex) { return base.GetValue(rowIndex) ?? false; }
    }

    public class GridViewExCheckBoxColumn : GridViewExColumnBase
    {
        private CheckBoxState headerState = CheckBoxState.UncheckedNormal;
        public event EventHandler<CheckBoxStateChangingEventArgs> HeaderCheckBoxStateChanging;
        public GridViewExCheckBoxColumn() : base(new GridViewExCheckBoxCell()) { }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView == null) return;
            DataGridView.ColumnHeaderMouseClick += (s, e) => { if (e.ColumnIndex == Index) ToggleHeader(); };
            DataGridView.CellPainting += (s, e) =>
            {
                if (e.RowIndex != -1 || e.ColumnIndex != Index) return;
                e.PaintBackground(e.CellBounds, false);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2), headerState);
                e.Handled = true;
            };
        }

        private void ToggleHeader()
        {
            var next = headerState == CheckBoxState.CheckedNormal ? CheckBoxState.UncheckedNormal : CheckBoxState.CheckedNormal;
            var args = new CheckBoxStateChangingEventArgs(next);
            HeaderCheckBoxStateChanging?.Invoke(this, args);
            if (args.Cancel) return;
            headerState = next;
            DataGridView.InvalidateCell(Index, -1);
        }
    }

    public class GridViewExLinkColumn : GridViewExColumnBase
    {
        public event EventHandler<VMware.CustomControls.GridViewEx.GridViewExLinkClickedEventArgs> LinkClicked;
        public GridViewExLinkColumn() : base(new DataGridViewLinkCell()) { }
        public PaintPosition ImagePosition { get; set; }
        public PaintPosition LinksPosition { get; set; }
        public System.Drawing.Color LinkColor { get { return ((DataGridViewLinkCell)CellTemplate).LinkColor; } set { ((DataGridViewLinkCell)CellTemplate).LinkColor = value; } }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
                DataGridView.CellContentClick += (s, e) =>
                {
                    if (e.ColumnIndex == Index && e.RowIndex >= 0)
                        LinkClicked?.Invoke(this, new VMware.CustomControls.GridViewEx.GridViewExLinkClickedEventArgs(Convert.ToString(DataGridView.Rows[e.RowIndex].Cells[Index].Value)));
                };
        }
    }
}
