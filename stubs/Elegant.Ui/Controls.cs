// Stand-in for the third-party Elegant.Ui library: only the members this project calls.
// This file: buttons, check boxes, labels, separators and the labelled editors (text box, combo box, numeric up-down).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinControl = System.Windows.Forms.Control;

namespace Elegant.Ui
{
	/// <summary>
	/// Builds buttons, check boxes, radio buttons, labels and labelled editors on the themed
	/// control base, and each of them draws itself in OnPaintForeground. ClickControl turns Space,
	/// Enter (buttons only) and a double click into OnClick. Button then executes its Command, or
	/// the command found by CommandName. ToggleButton flips Pressed, releases the other buttons of
	/// its group in the same parent and pushes the new state to its command. ControlImageSet
	/// returns the image stored for a state, or the first image when none matches. LabeledEditor
	/// places a WinForms editor after a measured label area and forwards text, colour and focus to
	/// it.
	/// </summary>
	public class ControlImage
	{
		public ControlImage(string state, Image image)
		{
			State = state;
			Image = image;
		}

		internal string State { get; private set; }
		internal Image Image { get; private set; }
	}

	public enum ToggleButtonState { Off }

	public class ControlImageSet
	{
		private readonly List<ControlImage> images = new List<ControlImage>();

		public List<ControlImage> Images
		{
			get { return images; }
		}

		// Off is the normal look of a toggle button.
		public void SetImage(ToggleButtonState state, Image image)
		{
			images.RemoveAll(i => i.State == "Normal");
			images.Insert(0, new ControlImage("Normal", image));
		}

		internal Image Get(string state)
		{
			ControlImage found = images.Find(i => i.State == state);
			return found != null ? found.Image : images.Count > 0 ? images[0].Image : null;
		}
	}

	// Common part of ButtonBase and CheckControl: clicked with Space (buttons with Enter too) and by a quick second click,
	// repainted when the text changes.
	public abstract class ClickControl : Control
	{
		// Space clicks every such control; Enter only those that say so.
		protected virtual bool ClicksOnEnter
		{
			get { return false; }
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.Enter && ClicksOnEnter))
				OnClick(EventArgs.Empty);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			OnClick(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}
	}

	public class ButtonBase : ClickControl
	{
		protected override bool ClicksOnEnter
		{
			get { return true; }
		}

		private readonly ControlImageSet smallImages = new ControlImageSet(), largeImages = new ControlImageSet();
		private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
		private bool hot, down;

		public string CommandName { get; set; }
		public Command Command { get; set; }

		public ControlImageSet SmallImages
		{
			get { return smallImages; }
		}

		public ControlImageSet LargeImages
		{
			get { return largeImages; }
		}

		public ContentAlignment TextAlign
		{
			get { return textAlign; }
			set { textAlign = value; Invalidate(); }
		}

		// Large: image above the text, as the informativeness level asks when a large image is given.
		internal bool IsLarge
		{
			get { return ((InformativenessFixedLevel ?? "") + InformativenessMaximumLevel).Contains("LargeImage") && largeImages.Images.Count > 0; }
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size t = TextRenderer.MeasureText(Text, Font);
			if (IsLarge)
				return new Size(Math.Max(t.Width, 32) + 8, 66);
			return new Size(t.Width + (smallImages.Images.Count > 0 ? 30 : 10), 22);
		}

		protected virtual bool ShowPressed
		{
			get { return down; }
		}

		internal override void ApplyTheme(Color face, Color text, Color window)
		{
			BackColor = face;
			ForeColor = text;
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
			hot = down = false;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			down = e.Button == MouseButtons.Left;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			down = false;
			Invalidate();
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			if (ShowPressed || hot)
			{
				Color c = BackColor;
				using (Brush b = new SolidBrush(ShowPressed ? Color.FromArgb(c.R * 4 / 5, c.G * 4 / 5, c.B * 4 / 5) : Color.FromArgb((c.R + 255) / 2, (c.G + 255) / 2, (c.B + 255) / 2)))
					g.FillRectangle(b, r);
				ControlPaint.DrawBorder(g, r, SystemColors.Highlight, ButtonBorderStyle.Solid);
			}
			else if (BackColor != (Parent != null ? Parent.BackColor : BackColor))
				ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			string state = ShowPressed ? "Pressed" : "Normal";
			Image image = r.Height >= 40 ? largeImages.Get(state) ?? smallImages.Get(state) : smallImages.Get(state) ?? largeImages.Get(state);
			Rectangle textRect = Rectangle.Inflate(r, -3, -2);
			if (image != null)
			{
				Size s = r.Height >= 40 ? image.Size : new Size(16, 16);
				Point p = r.Height >= 40 ? new Point((r.Width - s.Width) / 2, 3) : new Point(3, (r.Height - s.Height) / 2);
				if (Enabled)
					g.DrawImage(image, new Rectangle(p, s));
				else
					ControlPaint.DrawImageDisabled(g, new Bitmap(image, s), p.X, p.Y, BackColor);
				if (r.Height >= 40)
					textRect = Rectangle.FromLTRB(r.Left + 2, p.Y + s.Height + 2, r.Right - 2, r.Bottom - 2);
				else
					textRect = Rectangle.FromLTRB(p.X + s.Width + 3, r.Top, r.Right - 2, r.Bottom);
			}
			TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText, AlignFlags(textAlign));
		}
	}

	public class Button : ButtonBase
	{
		// A button bound to a command (by name) executes it when clicked.
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Command c = Command ?? Command.Find(CommandName);
			if (c != null)
				c.Execute();
		}
	}

	public class ToggleButton : ButtonBase
	{
		private bool pressed;

		public event EventHandler PressedChanged;

		// Pressing one button of a radio group releases the others of that group in the same parent.
		public string RadioGroupName { get; set; }

		public bool Pressed
		{
			get { return pressed; }
			set
			{
				if (pressed == value)
					return;
				pressed = value;
				if (pressed && !string.IsNullOrEmpty(RadioGroupName) && Parent != null)
					foreach (WinControl c in Parent.Controls)
					{
						ToggleButton t = c as ToggleButton;
						if (t != null && t != this && t.RadioGroupName == RadioGroupName)
							t.Pressed = false;
					}
				Invalidate();
				if (PressedChanged != null)
					PressedChanged(this, EventArgs.Empty);
				if (Command != null)
					Command.SetData(pressed, this);
			}
		}

		protected override bool ShowPressed
		{
			get { return base.ShowPressed || pressed; }
		}

		protected override void OnClick(EventArgs e)
		{
			if (!pressed || string.IsNullOrEmpty(RadioGroupName))
				Pressed = !pressed;
			base.OnClick(e);
		}
	}

	// Common part of CheckBox and RadioButton: a mark, the text beside it, and the Checked state.
	public abstract class CheckControl : ClickControl
	{
		private bool isChecked;

		public event EventHandler CheckedChanged;

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				Invalidate();
				OnCheckedChanged();
				if (CheckedChanged != null)
					CheckedChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnCheckedChanged()
		{
		}

		protected abstract void DrawMark(Graphics g, Rectangle r, ButtonState state);

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			ButtonState state = (isChecked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive);
			DrawMark(e.Graphics, new Rectangle(0, (Height - 13) / 2, 13, 13), state);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(17, 0, Width - 17, Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter);
		}
	}

	public class CheckBox : CheckControl
	{
		public CheckBox()
		{
			UserInteractionEnabled = true;
		}

		public bool UserInteractionEnabled { get; set; }

		protected override void OnClick(EventArgs e)
		{
			if (UserInteractionEnabled)
				Checked = !Checked;
			base.OnClick(e);
		}

		protected override void DrawMark(Graphics g, Rectangle r, ButtonState state)
		{
			ControlPaint.DrawCheckBox(g, r, state);
		}
	}

	public class RadioButton : CheckControl
	{
		// Radio buttons of the same parent and group name exclude each other.
		public string RadioGroupName { get; set; }

		protected override void OnClick(EventArgs e)
		{
			Checked = true;
			base.OnClick(e);
		}

		protected override void OnCheckedChanged()
		{
			if (!Checked || Parent == null)
				return;
			foreach (WinControl c in Parent.Controls)
			{
				RadioButton r = c as RadioButton;
				if (r != null && r != this && r.RadioGroupName == RadioGroupName)
					r.Checked = false;
			}
		}

		protected override void DrawMark(Graphics g, Rectangle r, ButtonState state)
		{
			ControlPaint.DrawRadioButton(g, r, state);
		}
	}

	public class Label : Control
	{
		private ContentAlignment textAlignment = ContentAlignment.TopLeft;

		public ContentAlignment TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; Invalidate(); }
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return TextRenderer.MeasureText(Text, Font) + Padding.Size;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (AutoSize)
				Size = GetPreferredSize(Size.Empty);
			Invalidate();
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, AlignFlags(textAlignment));
		}
	}

	public enum SeparatorOrientation { Horizontal }

	public class Separator : Control
	{
		public SeparatorOrientation Orientation { get; set; }

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
		}
	}

	// A label area (LabelText) followed by a WinForms editor TextEditorWidth wide; the text is the editor's.
	public class LabeledEditor : Control
	{
		private readonly WinControl editor;
		private readonly int buttonWidth;
		private string labelText, labelAreaWidthTemplate;
		private int textEditorWidth;

		// buttonWidth: what the editor needs beside its text area (spin or drop-down button).
		internal LabeledEditor(WinControl editor, int buttonWidth)
		{
			this.editor = editor;
			this.buttonWidth = buttonWidth;
			SetStyle(ControlStyles.Selectable, false);
			editor.TextChanged += (s, e) => OnTextChanged(e);
			Controls.Add(editor);
		}

		public string LabelText
		{
			get { return labelText; }
			set { labelText = value; PerformLayout(); Invalidate(); }
		}

		public string LabelAreaWidthTemplate
		{
			get { return labelAreaWidthTemplate; }
			set { labelAreaWidthTemplate = value; PerformLayout(); }
		}

		public int TextEditorWidth
		{
			get { return textEditorWidth; }
			set { textEditorWidth = value; PerformLayout(); }
		}

		public override string Text
		{
			get { return editor.Text; }
			set { editor.Text = value; }
		}

		// The editor takes the colour set here (WinForms editors do not take their parent's back colour).
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = editor.BackColor = value; }
		}

		internal override void ApplyTheme(Color face, Color text, Color window)
		{
			BackColor = window;
			ForeColor = text;
		}

		private int LabelWidth
		{
			get
			{
				string s = string.IsNullOrEmpty(labelAreaWidthTemplate) ? labelText : labelAreaWidthTemplate;
				return string.IsNullOrEmpty(s) ? 0 : TextRenderer.MeasureText(s, Font).Width + 4;
			}
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size(LabelWidth + (textEditorWidth > 0 ? textEditorWidth + buttonWidth : editor.Width), Height > 0 ? Height : 22);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			editor.Focus();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int x = LabelWidth;
			int w = Width - x;
			if (textEditorWidth > 0 && textEditorWidth + buttonWidth < w)
				w = textEditorWidth + buttonWidth;
			editor.SetBounds(x, Math.Max(0, (Height - editor.Height) / 2), w, editor.Height);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (Parent != null)
				e.Graphics.Clear(Parent.BackColor);
			if (!string.IsNullOrEmpty(labelText))
				TextRenderer.DrawText(e.Graphics, labelText, Font, new Rectangle(0, 0, LabelWidth, Height), Enabled ? Parent != null ? Parent.ForeColor : SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.VerticalCenter);
		}
	}

	public class TextBox : LabeledEditor
	{
		private readonly System.Windows.Forms.TextBox box;

		public TextBox() : this(new System.Windows.Forms.TextBox())
		{
		}

		private TextBox(System.Windows.Forms.TextBox box) : base(box, 0)
		{
			this.box = box;
		}

		public bool AcceptsTab
		{
			get { return box.AcceptsTab; }
			set { box.AcceptsTab = value; }
		}

		public AutoCompleteMode AutoCompleteMode
		{
			get { return box.AutoCompleteMode; }
			set { box.AutoCompleteMode = value; }
		}

		public AutoCompleteSource AutoCompleteSource
		{
			get { return box.AutoCompleteSource; }
			set { box.AutoCompleteSource = value; }
		}
	}

	public class ComboBox : LabeledEditor
	{
		private readonly System.Windows.Forms.ComboBox box;

		public event EventHandler SelectedIndexChanged;

		public ComboBox() : this(new System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
		{
		}

		private ComboBox(System.Windows.Forms.ComboBox box) : base(box, 20)
		{
			this.box = box;
			box.SelectedIndexChanged += (s, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); };
		}

		public System.Windows.Forms.ComboBox.ObjectCollection Items
		{
			get { return box.Items; }
		}

		public int SelectedIndex
		{
			get { return box.SelectedIndex; }
			set { box.SelectedIndex = value; }
		}

		public bool Editable
		{
			get { return box.DropDownStyle == ComboBoxStyle.DropDown; }
			set { box.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
		}

		public DrawMode DrawMode
		{
			get { return box.DrawMode; }
			set { box.DrawMode = value; }
		}

		public int DropDownHeight
		{
			get { return box.DropDownHeight; }
			set { box.DropDownHeight = value; }
		}

		public bool DroppedDown
		{
			get { return box.DroppedDown; }
			set { if (value != box.DroppedDown) box.DroppedDown = value; }
		}

		public IFormatProvider FormatInfo
		{
			get { return box.FormatInfo; }
			set { box.FormatInfo = value; }
		}

		public string FormatString
		{
			get { return box.FormatString; }
			set { box.FormatString = value; }
		}

		public bool FormattingEnabled
		{
			get { return box.FormattingEnabled; }
			set { box.FormattingEnabled = value; }
		}

		public bool Sorted
		{
			get { return box.Sorted; }
			set { box.Sorted = value; }
		}
	}

	public class NumericUpDown : LabeledEditor, ISupportInitialize
	{
		private readonly System.Windows.Forms.NumericUpDown box;

		public event EventHandler ValueChanged;

		public NumericUpDown() : this(new System.Windows.Forms.NumericUpDown())
		{
		}

		private NumericUpDown(System.Windows.Forms.NumericUpDown box) : base(box, 20)
		{
			this.box = box;
			box.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
		}

		public decimal Maximum
		{
			get { return box.Maximum; }
			set { box.Maximum = value; }
		}

		public decimal Minimum
		{
			get { return box.Minimum; }
			set { box.Minimum = value; }
		}

		public decimal Value
		{
			get { return box.Value; }
			set { box.Value = value; }
		}

		public FontStyle BannerTextStyle { get; set; }
		public Image EditorImage { get; set; }

		public void BeginInit()
		{
			box.BeginInit();
		}

		public void EndInit()
		{
			box.EndInit();
		}
	}

	public class Panel : Control
	{
		public Panel()
		{
			BackColor = Face;
			ForeColor = SystemColors.ControlText;
		}
	}
}
