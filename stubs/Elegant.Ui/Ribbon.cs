// Stand-in for the third-party Elegant.Ui library: only the members this project calls.
// This file: the ribbon with its tab pages and groups, the gallery, and the status bar with its progress bar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinControl = System.Windows.Forms.Control;

namespace Elegant.Ui
{
	public enum RibbonApplicationButtonStyle { Circular }

	public enum QuickAccessToolbarPlacementMode { AboveRibbon }

	public enum RibbonGroupInformativenessLevel { MediumExpandable, MediumSmall }

	public enum RibbonGroupButtonInformativenessLevel { LargeImageWithText }

	public delegate void PreviewMouseEventHandler(object sender, PreviewMouseEventArgs e);

	public class PreviewMouseEventArgs : EventArgs
	{
		internal PreviewMouseEventArgs(Point location)
		{
			Location = location;
		}

		public Point Location { get; private set; }
		public bool Handled { get; set; }
	}

	// A header strip (application button, a header per tab page, help button) above the current tab page.
	public class Ribbon : Control, ISupportInitialize
	{
		private const int HeaderHeight = 49;
		private readonly RibbonTabPageCollection tabPages;
		private readonly Button applicationButton = new Button(), helpButton = new Button();
		private RibbonTabPage currentTabPage;
		private bool minimized, helpButtonVisible;
		private int fullHeight;

		public event EventHandler CurrentTabPageChanged;
		public event EventHandler HelpButtonClick;
		public event PreviewMouseEventHandler PreviewMouseDown;

		public Ribbon()
		{
			tabPages = new RibbonTabPageCollection(this);
			BackColor = Face;
			ForeColor = SystemColors.ControlText;
			applicationButton.SetBounds(3, 3, 42, 42);
			helpButton.Size = new Size(24, 22);
			helpButton.Click += (s, e) => { if (HelpButtonClick != null) HelpButtonClick(this, e); };
			Controls.Add(applicationButton);
			Controls.Add(helpButton);
		}

		// The pages (docked to fill) take the area below the header strip.
		public override Rectangle DisplayRectangle
		{
			get { return new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight)); }
		}

		public RibbonTabPageCollection TabPages
		{
			get { return tabPages; }
		}

		public RibbonTabPage CurrentTabPage
		{
			get { return currentTabPage; }
			set
			{
				if (currentTabPage == value)
					return;
				currentTabPage = value;
				ShowPages();
				if (CurrentTabPageChanged != null)
					CurrentTabPageChanged(this, EventArgs.Empty);
			}
		}

		// A minimised ribbon shows only its header strip.
		public bool Minimized
		{
			get { return minimized; }
			set
			{
				if (minimized == value)
					return;
				minimized = value;
				if (minimized)
					fullHeight = Height;
				Height = minimized ? HeaderHeight : fullHeight;
				ShowPages();
			}
		}

		public bool HelpButtonVisible
		{
			get { return helpButtonVisible; }
			set { helpButtonVisible = helpButton.Visible = value; }
		}

		public ControlImageSet ApplicationButtonImages
		{
			get { return applicationButton.LargeImages; }
		}

		public ControlImageSet HelpButtonImages
		{
			get { return helpButton.SmallImages; }
		}

		public bool AllowTabPagesSwitchingByMouseWheel { get; set; }
		public string ApplicationButtonAccessibleDescription { get; set; }
		public string ApplicationButtonAccessibleName { get; set; }
		public bool ApplicationButtonAnimationEnabled { get; set; }
		public RibbonApplicationButtonStyle ApplicationButtonStyle { get; set; }
		public string HelpButtonAccessibleDescription { get; set; }
		public string HelpButtonAccessibleName { get; set; }
		public string MinimizeButtonAccessibleDescription { get; set; }
		public string MinimizeButtonAccessibleName { get; set; }
		public bool MinimizeButtonVisible { get; set; }
		public QuickAccessToolbarPlacementMode QuickAccessToolbarPlacementMode { get; set; }

		// Gallery items here have no titles, so every mode measures the item content only.
		public void SetGalleryItemHeightMeasurementMode(Gallery gallery, GalleryItemHeightMeasurementMode mode)
		{
		}

		internal void ShowPages()
		{
			foreach (RibbonTabPage p in tabPages)
				((WinControl)p).Visible = p == currentTabPage && !minimized && p.TabVisible;
			PerformLayout();
			foreach (WinControl c in Controls)
				c.Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int x = 50;
			foreach (RibbonTabPage p in tabPages)
			{
				p.Header.Visible = p.TabVisible;
				if (!p.TabVisible)
					continue;
				int w = TextRenderer.MeasureText(p.Text, Font).Width + 20;
				p.Header.SetBounds(x, 23, w, 26);
				x += w + 2;
			}
			helpButton.Location = new Point(Width - helpButton.Width - 4, 25);
		}

		// Raises PreviewMouseDown (location in ribbon coordinates); unless handled, a header click selects its page.
		internal void HeaderMouseDown(Point location, RibbonTabPage page)
		{
			PreviewMouseEventArgs args = new PreviewMouseEventArgs(location);
			if (PreviewMouseDown != null)
				PreviewMouseDown(this, args);
			if (!args.Handled && page != null)
				CurrentTabPage = page;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			HeaderMouseDown(e.Location, null);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal sealed class TabHeader : Control
		{
			private readonly RibbonTabPage page;
			private bool hot;

			internal TabHeader(RibbonTabPage page)
			{
				this.page = page;
				Text = page.Text;
				page.TextChanged += (s, e) => { Text = page.Text; if (page.Ribbon != null) page.Ribbon.PerformLayout(); };
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				page.Ribbon.HeaderMouseDown(new Point(Left + e.X, Top + e.Y), page);
			}

			protected override void OnMouseEnter(EventArgs e)
			{
				base.OnMouseEnter(e);
				hot = true;
				Invalidate();
			}

			protected override void OnMouseLeave(EventArgs e)
			{
				base.OnMouseLeave(e);
				hot = false;
				Invalidate();
			}

			protected override void OnPaintForeground(PaintEventArgs e)
			{
				Ribbon ribbon = page.Ribbon;
				if (ribbon != null && ribbon.CurrentTabPage == page && !ribbon.Minimized || hot)
				{
					using (Brush b = new SolidBrush(hot ? ControlPaint.Light(BackColor) : ControlPaint.LightLight(BackColor)))
						e.Graphics.FillRectangle(b, 0, 0, Width, Height);
					e.Graphics.DrawLines(SystemPens.ControlDark, new[] { new Point(0, Height), new Point(0, 0), new Point(Width - 1, 0), new Point(Width - 1, Height) });
				}
				TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}
	}

	public class RibbonTabPageCollection : Collection<RibbonTabPage>
	{
		private readonly Ribbon ribbon;

		internal RibbonTabPageCollection(Ribbon ribbon)
		{
			this.ribbon = ribbon;
		}

		public void AddRange(RibbonTabPage[] pages)
		{
			foreach (RibbonTabPage p in pages)
				Add(p);
		}

		protected override void InsertItem(int index, RibbonTabPage page)
		{
			base.InsertItem(index, page);
			page.Ribbon = ribbon;
			page.Header = new Ribbon.TabHeader(page);
			ribbon.Controls.Add(page.Header);
			ribbon.Controls.Add(page);
			// Headers stay on top of every page, hidden ones too (never laid out, they may still cover the header strip).
			page.Header.BringToFront();
			ribbon.ShowPages();
		}

		protected override void RemoveItem(int index)
		{
			RibbonTabPage page = this[index];
			base.RemoveItem(index);
			ribbon.Controls.Remove(page.Header);
			ribbon.Controls.Remove(page);
			page.Ribbon = null;
			if (ribbon.CurrentTabPage == page)
				ribbon.CurrentTabPage = Count > 0 ? this[0] : null;
			ribbon.ShowPages();
		}
	}

	// Lays its groups out from left to right.
	public class RibbonTabPage : Control, ISupportInitialize
	{
		internal Ribbon Ribbon;
		internal WinControl Header;
		internal bool TabVisible = true;

		// On a ribbon, Visible shows or hides the page's tab; the ribbon shows the current page itself.
		public new bool Visible
		{
			get { return TabVisible; }
			set
			{
				TabVisible = value;
				if (Ribbon != null)
					Ribbon.ShowPages();
				else
					base.Visible = value;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			int x = 4;
			foreach (WinControl c in Controls)
			{
				if (Visible && !c.Visible)
					continue;
				RibbonGroup g = c as RibbonGroup;
				int w = g != null ? g.Arrange(Height - 7, false) : c.Width;
				c.SetBounds(x, 3, w, Height - 7);
				x += w + 2;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	// Arranges its controls in columns (top-down) or a row, with its caption below; a collapsed group shows only
	// its caption until it is clicked open.
	public class RibbonGroup : Control, ISupportInitialize
	{
		private const int CaptionHeight = 17;
		private readonly Dictionary<WinControl, string> layoutGroups = new Dictionary<WinControl, string>();
		private bool collapsed, opened;

		public FlowDirection FlowDirection { get; set; }
		public bool DialogLauncherButtonVisible { get; set; }

		public override string InformativenessFixedLevel
		{
			get { return base.InformativenessFixedLevel; }
			set
			{
				base.InformativenessFixedLevel = value;
				collapsed = value != null && (value.EndsWith("Collapsed") || value.EndsWith("MediumSmall"));
				opened = false;
				Relayout();
			}
		}

		// Controls of one layout group share their columns with no other control.
		public void SetLayoutGroupName(Control control, string name)
		{
			layoutGroups[control] = name;
		}

		private void Relayout()
		{
			if (Parent != null)
				Parent.PerformLayout();
			PerformLayout();
			Invalidate();
		}

		internal int Arrange(int height, bool move)
		{
			int captionWidth = TextRenderer.MeasureText(Text, Font).Width + 12;
			if (collapsed && !opened)
			{
				if (move)
					foreach (WinControl c in Controls)
						c.Location = new Point(-2048, -2048);
				return Math.Max(captionWidth, 48);
			}
			int contentHeight = height - CaptionHeight, x = 4, y = 2, columnWidth = 0;
			string previous = null;
			foreach (WinControl c in Controls)
			{
				if (Visible && !c.Visible)
					continue;
				Size s = c.Width > 0 && c.Height > 0 && !(c is LabeledEditor) ? c.Size : c.GetPreferredSize(Size.Empty);
				ButtonBase b = c as ButtonBase;
				if (b != null && b.IsLarge || c is Gallery)
					s = new Size(c.GetPreferredSize(Size.Empty).Width, contentHeight - 2);
				string group;
				layoutGroups.TryGetValue(c, out group);
				if (FlowDirection == FlowDirection.TopDown)
				{
					if (y > 2 && (y + s.Height > contentHeight || group != previous))
					{
						x += columnWidth + 2;
						y = 2;
						columnWidth = 0;
					}
					if (move)
						c.SetBounds(x, y, s.Width, s.Height);
					y += s.Height;
					columnWidth = Math.Max(columnWidth, s.Width);
				}
				else
				{
					if (move)
						c.SetBounds(x, 2, s.Width, s.Height);
					x += s.Width + 2;
				}
				previous = group;
			}
			return Math.Max(x + columnWidth + 4, captionWidth);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			if (Arrange(Height, true) != Width && Parent != null)
				Parent.PerformLayout();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (collapsed && (!opened || e.Y >= Height - CaptionHeight))
			{
				opened = !opened;
				Relayout();
			}
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			Rectangle caption = collapsed && !opened ? ClientRectangle : new Rectangle(0, Height - CaptionHeight, Width, CaptionHeight);
			TextRenderer.DrawText(e.Graphics, Text, Font, caption, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public enum GalleryInteractionMode { TouchScroll }

	public enum GalleryItemHeightMeasurementMode { ConsiderBothTitleAndContent }

	public class GalleryItem
	{
		public Image Image { get; set; }
	}

	public class GalleryItemClickEventArgs : EventArgs
	{
		internal GalleryItemClickEventArgs(GalleryItem item)
		{
			Item = item;
		}

		public GalleryItem Item { get; private set; }
	}

	public class GalleryItemCollection : Collection<GalleryItem>
	{
		private readonly Gallery gallery;

		internal GalleryItemCollection(Gallery gallery)
		{
			this.gallery = gallery;
		}

		protected override void InsertItem(int index, GalleryItem item)
		{
			base.InsertItem(index, item);
			gallery.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			gallery.ScrollBy(0);
		}
	}

	// Shows its items in a row; dragging (touch scroll) or the wheel scrolls them, a click raises ItemClick.
	public class Gallery : Control, ISupportInitialize
	{
		private readonly GalleryItemCollection items;
		private readonly Popup popup = new Popup();
		private int first, dragX = -1;
		private bool dragged;

		public event EventHandler<GalleryItemClickEventArgs> ItemClick;

		public Gallery()
		{
			items = new GalleryItemCollection(this);
			ItemWidth = 80;
			ItemHeight = 56;
		}

		public string CommandName { get; set; }
		public GalleryInteractionMode InteractionMode { get; set; }
		public Color ItemContentBackgroundColor { get; set; }
		public int ItemWidth { get; set; }
		public int ItemHeight { get; set; }

		public GalleryItemCollection Items
		{
			get { return items; }
		}

		public Popup Popup
		{
			get { return popup; }
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size(ItemWidth * 3 + 4, ItemHeight + 4);
		}

		internal void ScrollBy(int n)
		{
			first = Math.Max(0, Math.Min(items.Count - 1, first + n));
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragX = e.X;
			dragged = false;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragX < 0 || e.Button != MouseButtons.Left)
				return;
			dragged |= Math.Abs(dragX - e.X) > 4;
			int steps = (dragX - e.X) / ItemWidth;
			if (steps != 0)
			{
				ScrollBy(steps);
				dragX -= steps * ItemWidth;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int i = first + (e.X - 2) / ItemWidth;
			if (dragX >= 0 && !dragged && e.X >= 2 && i < items.Count && ItemClick != null)
				ItemClick(this, new GalleryItemClickEventArgs(items[i]));
			dragX = -1;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			ScrollBy(e.Delta > 0 ? -1 : 1);
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			for (int i = first; i < items.Count; i++)
			{
				Rectangle r = new Rectangle(2 + (i - first) * ItemWidth, 2, ItemWidth - 2, Math.Min(ItemHeight, Height - 4));
				if (r.Left > Width)
					break;
				using (Brush b = new SolidBrush(ItemContentBackgroundColor))
					e.Graphics.FillRectangle(b, r);
				Image image = items[i].Image;
				if (image == null)
					continue;
				float k = Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height);
				Size s = new Size((int)(image.Width * k), (int)(image.Height * k));
				e.Graphics.DrawImage(image, new Rectangle(r.X + (r.Width - s.Width) / 2, r.Y + (r.Height - s.Height) / 2, s.Width, s.Height));
			}
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class StatusBar : Control
	{
		public StatusBar()
		{
			BackColor = Face;
			ForeColor = SystemColors.ControlText;
		}

		public StatusBarControlsArea ControlsArea { get; set; }
		public StatusBarNotificationsArea NotificationsArea { get; set; }
		public bool IntegrateWithForm { get; set; }

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
		}
	}

	// Places its controls side by side, each as wide as it asks when auto-sized, with a divider at its right edge.
	public class StatusBarPane : Control
	{
		private int Arrange(bool move)
		{
			int x = 2;
			foreach (WinControl c in Controls)
			{
				if (Visible && !c.Visible)
					continue;
				int w = c.AutoSize ? c.GetPreferredSize(Size.Empty).Width : c.Width;
				if (move)
					c.SetBounds(x, Math.Max(0, (Height - c.Height) / 2), w, c.Height);
				x += w + 2;
			}
			return x + 2;
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size(Arrange(false), Height);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			if (Arrange(true) != Width && AutoSize && Parent != null)
				Parent.PerformLayout();
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 3, Width - 1, Height - 4);
		}
	}

	public class StatusBarNotificationsArea : StatusBarPane
	{
	}

	public class StatusBarControlsArea : StatusBarPane
	{
	}

	// Paints its track and its filled part (Value of 100) with the theme system's status-bar glyphs.
	public class ProgressBar : Control
	{
		private static readonly Glyph track = new Common.Theme.System.StatusBarProgressBarGlyph();
		private static readonly Glyph valuePart = new Common.Theme.System.StatusBarProgressBarValuePartGlyph();
		private int value;

		public int Value
		{
			get { return value; }
			set { this.value = value; Invalidate(); }
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			track.Render(this, e.Graphics, ClientRectangle, false);
			Rectangle fill = Rectangle.Inflate(ClientRectangle, -2, -2);
			fill.Width = fill.Width * Math.Max(0, Math.Min(100, value)) / 100;
			if (fill.Width > 0)
				valuePart.Render(this, e.Graphics, fill, false);
		}
	}
}
