/*
 * Draws the value (filled) part of a status bar progress bar. With a "PROGRESS" theme handle it
 * paints the themed chunk part; without one it fills the bounds with the highlight color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class StatusBarProgressBarValuePartGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "PROGRESS");
			if (themeHandle != IntPtr.Zero)
			{
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.PROGRESS_CHUNK), 0, Control.RectangleToWindowfulParent(control, bounds));
			}
			else
			{
				RenderNonThemed(g, bounds);
			}
		}

		private void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			// Unlike the track glyph's fallback, no border is drawn here.
			g.FillRectangle(SystemBrushes.Highlight, bounds);
		}
	}
}
