// Stand-in for the third-party Elegant.Ui library: only the members this project calls.
// This file: the control base, screen tips, themes, commands and the theme-system helpers of the glyphs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinControl = System.Windows.Forms.Control;

namespace Elegant.Ui
{
	/// <summary>
	/// Gives the library's controls a self-painting base: OnPaint draws the background first and
	/// then calls OnPaintForeground, and once a control is created it takes colours from
	/// SkinManager. LoadEmbeddedTheme picks a face, text and editor colour and walks every open
	/// form, calling ApplyTheme on each library control in the tree; until a theme is loaded, Apply
	/// does nothing. Each time its caption or text is set, ScreenTipInfo writes both into one
	/// shared ToolTip for the owner and all of its children. Commands register by name in a static
	/// table, so a later command with the same name replaces the earlier one.
	/// </summary>
	public class Control : WinControl
	{
		// Background of the library's surfaces (ribbon, panels, status bar), which do not take the form's colour.
		internal static readonly Color Face = Color.FromArgb(219, 231, 245);
		private ScreenTipInfo screenTip;

		public Control()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		public string Id { get; set; }
		public string KeyTip { get; set; }
		public virtual string InformativenessFixedLevel { get; set; }
		public string InformativenessMaximumLevel { get; set; }

		public ScreenTipInfo ScreenTip
		{
			get
			{
				if (screenTip == null)
					screenTip = new ScreenTipInfo(this);
				return screenTip;
			}
		}

		// Maps bounds given in the control's coordinates to the nearest control (itself or a parent) that has a window.
		public static Rectangle RectangleToWindowfulParent(WinControl control, Rectangle bounds)
		{
			while (!control.IsHandleCreated && control.Parent != null)
			{
				bounds.Offset(control.Location);
				control = control.Parent;
			}
			return bounds;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			OnPaintForeground(e);
		}

		protected virtual void OnPaintForeground(PaintEventArgs e)
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			SkinManager.Apply(this);
		}

		// Takes the colours of the loaded theme; controls without a themed face keep theirs.
		internal virtual void ApplyTheme(Color face, Color text, Color window)
		{
		}

		internal static TextFormatFlags AlignFlags(ContentAlignment a)
		{
			TextFormatFlags f = TextFormatFlags.WordBreak;
			if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				f |= TextFormatFlags.HorizontalCenter;
			else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				f |= TextFormatFlags.Right;
			if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
				f |= TextFormatFlags.VerticalCenter;
			else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
				f |= TextFormatFlags.Bottom;
			return f;
		}
	}

	// The caption and text shown as a tool tip over a control (and the parts inside it).
	public class ScreenTipInfo
	{
		private static readonly ToolTip toolTip = new ToolTip();
		private readonly WinControl owner;
		private string caption, text;

		internal ScreenTipInfo(WinControl owner)
		{
			this.owner = owner;
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; Show(owner); }
		}

		public string Text
		{
			get { return text; }
			set { text = value; Show(owner); }
		}

		private void Show(WinControl c)
		{
			toolTip.SetToolTip(c, string.IsNullOrEmpty(caption) ? text : caption + Environment.NewLine + text);
			foreach (WinControl child in c.Controls)
				Show(child);
		}
	}

	public class ScreenTip : Component
	{
		private readonly Dictionary<WinControl, ScreenTipInfo> tips = new Dictionary<WinControl, ScreenTipInfo>();

		public ScreenTipInfo GetScreenTip(WinControl control)
		{
			ScreenTipInfo tip;
			if (!tips.TryGetValue(control, out tip))
				tips[control] = tip = new ScreenTipInfo(control);
			return tip;
		}
	}

	public class FormFrameSkinner : Component
	{
		public Form Form { get; set; }
	}

	public enum EmbeddedTheme { DeepBlue, Silver, Black, Office2010Silver }

	public enum Product { Elegant }

	public static class SkinManager
	{
		// Face, text and editor colours of the loaded theme; none until a theme is loaded.
		private static Color[] palette;

		public static void LoadEmbeddedTheme(EmbeddedTheme theme, Product product)
		{
			switch (theme)
			{
				case EmbeddedTheme.DeepBlue:
					palette = new[] { Color.FromArgb(191, 219, 255), Color.FromArgb(21, 66, 139), Color.White };
					break;
				case EmbeddedTheme.Silver:
					palette = new[] { Color.FromArgb(208, 212, 221), Color.FromArgb(76, 83, 92), Color.White };
					break;
				case EmbeddedTheme.Black:
					palette = new[] { Color.FromArgb(64, 64, 64), Color.White, Color.FromArgb(96, 96, 96) };
					break;
				default:
					palette = new[] { Color.FromArgb(236, 239, 243), Color.Black, Color.White };
					break;
			}
			foreach (Form form in Application.OpenForms)
				Apply(form);
		}

		internal static void Apply(WinControl c)
		{
			if (palette == null)
				return;
			Control ec = c as Control;
			if (ec != null)
				ec.ApplyTheme(palette[0], palette[1], palette[2]);
			foreach (WinControl child in c.Controls)
				Apply(child);
		}
	}

	public class Command
	{
		private static readonly Dictionary<string, Command> byName = new Dictionary<string, Command>();

		public Command(string name)
		{
			byName[name] = this;
		}

		public object Data { get; private set; }

		public event CommandExecutedEventHandler Executed;
		public event CommandDataEventHandler DataChanged;

		internal static Command Find(string name)
		{
			Command c = null;
			if (!string.IsNullOrEmpty(name))
				byName.TryGetValue(name, out c);
			return c;
		}

		internal void Execute()
		{
			if (Executed != null)
				Executed(this, new CommandExecutedEventArgs());
		}

		internal void SetData(object data, Control invoker)
		{
			Data = data;
			if (DataChanged != null)
				DataChanged(this, new CommandDataEventArgs(this, invoker));
		}
	}

	public delegate void CommandExecutedEventHandler(object sender, CommandExecutedEventArgs e);

	public class CommandExecutedEventArgs : EventArgs
	{
	}

	public delegate void CommandDataEventHandler(object sender, CommandDataEventArgs e);

	public class CommandDataEventArgs : EventArgs
	{
		internal CommandDataEventArgs(Command command, Control invoker)
		{
			Command = command;
			Invoker = invoker;
		}

		public Command Command { get; private set; }
		public Control Invoker { get; private set; }
	}

	public static class RibbonLicenser
	{
		public static string LicenseKey { get; set; }
	}

	// Theme-system helpers of the glyphs (part 003): uxtheme drawing where visual styles are on.
	[Serializable]
	public abstract class Glyph
	{
		public abstract void Render(WinControl control, Graphics g, Rectangle bounds, bool rtlCorrection);
	}

	public enum UxThemePart { PROGRESS_BAR = 1, PROGRESS_CHUNK = 3 }

	public static class UxThemeHandleCache
	{
		private static readonly Dictionary<string, IntPtr> handles = new Dictionary<string, IntPtr>();

		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr OpenThemeData(IntPtr hwnd, string classList);

		public static IntPtr GetThemeHandle(WinControl control, string className)
		{
			if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
				return IntPtr.Zero;
			IntPtr h;
			if (!handles.TryGetValue(className, out h))
				handles[className] = h = OpenThemeData(control.Handle, className);
			return h;
		}
	}

	public static class UxThemeUtilities
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int Left, Top, Right, Bottom;
		}

		[DllImport("uxtheme.dll")]
		private static extern int DrawThemeBackground(IntPtr hTheme, IntPtr hdc, int partId, int stateId, ref RECT rect, IntPtr clipRect);

		public static void DrawThemeBackground(IntPtr hTheme, Graphics g, int partId, int stateId, Rectangle rect)
		{
			RECT r = new RECT { Left = rect.Left, Top = rect.Top, Right = rect.Right, Bottom = rect.Bottom };
			IntPtr hdc = g.GetHdc();
			try
			{
				DrawThemeBackground(hTheme, hdc, partId, stateId, ref r, IntPtr.Zero);
			}
			finally
			{
				g.ReleaseHdc(hdc);
			}
		}
	}
}
