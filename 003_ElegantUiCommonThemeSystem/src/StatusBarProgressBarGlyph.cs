/*
 * Draws a status bar progress bar's track. When a "PROGRESS" theme handle exists for the control,
 * it paints the themed bar part; otherwise it fills the bounds with the window color inside a dark
 * solid border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class StatusBarProgressBarGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "PROGRESS");
			if (themeHandle != IntPtr.Zero)
			{
				// The bounds pass through Control.RectangleToWindowfulParent only on this themed
				// path; the fallback draws with the bounds as given.
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.PROGRESS_BAR), 0, Control.RectangleToWindowfulParent(control, bounds));
			}
			else
			{
				RenderNonThemed(g, bounds);
			}
		}

		private void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			g.FillRectangle(SystemBrushes.Window, bounds);
			ControlPaint.DrawBorder(g, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}
}
