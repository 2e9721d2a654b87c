// Stand-in for the GlacialList grid control (GlacialComponents.Controls), which no package
// registry serves: only the members that the program uses. It draws the column headers and the
// rows, and edits in place the cells of the columns whose ActivatedEmbeddedType is TextBox.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
	public enum GLActivatedEmbeddedTypes { None, TextBox }
	public enum GLControlStyles { Normal, SuperFlat, XP }
	public enum GLGridLines { gridNone, gridHorizontal, gridVertical, gridBoth }
	public enum GLGridLineStyles { gridNone, gridSolid, gridDashed }
	public enum GLGridTypes { gridNormal, gridOnExists }

	/// <summary>A list that repaints its owner when it changes.</summary>
	public class GLCollection<T> : Collection<T>
	{
		internal Control Owner;

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			if (Owner != null) Owner.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			if (Owner != null) Owner.Invalidate();
		}

		public void AddRange(T[] items)
		{
			foreach (T item in items) Add(item);
		}
	}

	public class GLColumn
	{
		public GLActivatedEmbeddedTypes ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
		public bool CheckBoxes;
		public int ImageIndex = -1;
		public string Name = "";
		public bool NumericSort;
		public string Text = "";
		public ContentAlignment TextAlignment = ContentAlignment.MiddleLeft;
		public int Width = 100;
	}

	public class GLSubItem
	{
		public string Text = "";
		public Color BackColor = Color.Empty;
	}

	public class GLItem
	{
		public GLCollection<GLSubItem> SubItems = new GLCollection<GLSubItem>();

		/// <summary>The text of the first sub-item.</summary>
		public string Text
		{
			get { return SubItems.Count > 0 ? SubItems[0].Text : ""; }
		}
	}

	public class GlacialList : Control
	{
		public GLCollection<GLColumn> Columns = new GLCollection<GLColumn>();
		public GLCollection<GLItem> Items = new GLCollection<GLItem>();
		public bool AllowColumnResize, AllowMultiselect, AlternatingColors, AutoHeight, BackgroundStretchToFit;
		public bool FullRowSelect, HeaderWordWrap, HotColumnTracking, HotItemTracking, HoverEvents;
		public bool ItemWordWrap, Selectable, ShowBorder, ShowFocusRect;
		public Color AlternateBackground, GridColor = Color.LightGray, HotTrackingColor, SelectedTextColor;
		public Color SelectionColor, SuperFlatHeaderColor;
		public GLControlStyles ControlStyle;
		public GLGridLines GridLines;
		public GLGridLineStyles GridLineStyle;
		public GLGridTypes GridTypes;
		public int HeaderHeight = 22, HoverTime, ItemHeight = 17;
		public ImageList ImageList;
		public SortTypes SortType;

		private bool headerVisible = true;
		private TextBox editor = new TextBox();
		private GLSubItem edited;

		public bool HeaderVisible
		{
			get { return headerVisible; }
			set { headerVisible = value; Invalidate(); }
		}

		public GlacialList()
		{
			Columns.Owner = this;
			Items.Owner = this;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			editor.Visible = false;
			editor.BorderStyle = BorderStyle.None;
			editor.TextChanged += new EventHandler(editor_TextChanged);
			editor.KeyDown += new KeyEventHandler(editor_KeyDown);
			editor.Leave += new EventHandler(editor_Leave);
			Controls.Add(editor);
		}

		private int Top0
		{
			get { return headerVisible ? HeaderHeight : 0; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Pen grid = new Pen(GridColor);
			int x = 0;
			foreach (GLColumn column in Columns)
			{
				if (headerVisible)
				{
					Rectangle h = new Rectangle(x, 0, column.Width, HeaderHeight);
					g.FillRectangle(SystemBrushes.Control, h);
					g.DrawRectangle(SystemPens.ControlDark, h);
					TextRenderer.DrawText(g, column.Text, Font, h, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				}
				x += column.Width;
			}
			int y = Top0;
			foreach (GLItem item in Items)
			{
				x = 0;
				for (int c = 0; c < Columns.Count; c++)
				{
					Rectangle cell = new Rectangle(x, y, Columns[c].Width, ItemHeight);
					if (c < item.SubItems.Count)
					{
						if (!item.SubItems[c].BackColor.IsEmpty)
							using (Brush b = new SolidBrush(item.SubItems[c].BackColor)) g.FillRectangle(b, cell);
						TextRenderer.DrawText(g, item.SubItems[c].Text, Font, cell, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
					}
					g.DrawRectangle(grid, cell);
					x += Columns[c].Width;
				}
				y += ItemHeight;
			}
			grid.Dispose();
			if (ShowBorder) ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			EndEdit();
			int row = (e.Y - Top0) / ItemHeight;
			if (e.Y < Top0 || row >= Items.Count) return;
			int x = 0;
			for (int c = 0; c < Columns.Count; c++)
			{
				if (e.X >= x && e.X < x + Columns[c].Width)
				{
					if (Columns[c].ActivatedEmbeddedType != GLActivatedEmbeddedTypes.TextBox) return;
					while (Items[row].SubItems.Count <= c) Items[row].SubItems.Add(new GLSubItem());
					edited = Items[row].SubItems[c];
					editor.Text = edited.Text;
					editor.SetBounds(x + 1, Top0 + row * ItemHeight + 1, Columns[c].Width - 2, ItemHeight - 2);
					editor.Visible = true;
					editor.Focus();
					editor.SelectAll();
					return;
				}
				x += Columns[c].Width;
			}
		}

		private void editor_TextChanged(object sender, EventArgs e)
		{
			if (edited != null) edited.Text = editor.Text;
		}

		private void editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) EndEdit();
		}

		private void editor_Leave(object sender, EventArgs e)
		{
			EndEdit();
		}

		private void EndEdit()
		{
			edited = null;
			editor.Visible = false;
			Invalidate();
		}
	}
}
