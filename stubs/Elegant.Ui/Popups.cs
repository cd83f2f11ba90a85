// Stand-in for the third-party Elegant.Ui library: only the members this project calls.
// This file: popups, popup menus, drop-downs and the application menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinControl = System.Windows.Forms.Control;

namespace Elegant.Ui
{
	public enum PopupPlacementMode { TopLeft, Bottom, ScreenCenter }

	// A control shown in a drop-down window next to the control that opens it.
	public class Popup : Control, ISupportInitialize
	{
		private ToolStripDropDown dropDown;

		public Popup()
		{
			BackColor = Face;
		}

		public PopupPlacementMode PlacementMode { get; set; }

		internal void Open(WinControl owner)
		{
			if (dropDown == null)
			{
				dropDown = new ToolStripDropDown { Padding = Padding.Empty };
				dropDown.Items.Add(new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty });
			}
			Font = owner.Font;
			MinimumSize = new Size(owner.Width, 0);
			Size = GetPreferredSize(Size);
			dropDown.Show(owner, new Point(0, PlacementMode == PopupPlacementMode.Bottom ? owner.Height : 0));
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		internal void Close()
		{
			if (dropDown != null)
				dropDown.Close();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	// A popup listing its items one under the other; a click on an item closes it.
	public class PopupMenu : Popup
	{
		public ControlCollection Items
		{
			get { return Controls; }
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			int w = Math.Max(100, MinimumSize.Width), h = 4;
			foreach (WinControl c in Controls)
			{
				w = Math.Max(w, c.GetPreferredSize(Size.Empty).Width + 4);
				h += c.Height;
			}
			return new Size(w, h);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			int y = 2;
			foreach (WinControl c in Controls)
			{
				c.SetBounds(2, y, Width - 4, c.Height);
				y += c.Height;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			e.Control.Click += ItemClick;
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			e.Control.Click -= ItemClick;
		}

		private void ItemClick(object sender, EventArgs e)
		{
			Close();
		}
	}

	// A button that opens its popup.
	public class DropDown : ButtonBase
	{
		public PopupMenu Popup { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (Popup != null)
				Popup.Open(this);
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			base.OnPaintForeground(e);
			int x = Width - 10, y = Height / 2 - 1;
			e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new[] { new Point(x, y), new Point(x + 6, y), new Point(x + 3, y + 3) });
		}
	}

	public class ApplicationMenu : Component, ISupportInitialize
	{
		private readonly List<WinControl> items = new List<WinControl>();

		public int ContentMinimumHeight { get; set; }
		public string ExitButtonAccessibleDescription { get; set; }
		public string ExitButtonAccessibleName { get; set; }
		public string ExitButtonCommandName { get; set; }
		public string OptionsButtonAccessibleDescription { get; set; }
		public string OptionsButtonAccessibleName { get; set; }
		public string OptionsButtonCommandName { get; set; }
		public PopupPlacementMode PlacementMode { get; set; }
		public Size Size { get; set; }

		public List<WinControl> Items
		{
			get { return items; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
