using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;

namespace ARConfigurationUtility
{
    public class CustomLED : Elegant.Ui.Control
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLED"/> class.
        /// </summary>
        public CustomLED()
        {
            AutoSize = true;
            Padding = new Padding(2);
        }

        #endregion

        #region Exposed Methods

        /// <summary>
        /// Gets the preferred size of the control.
        /// </summary>
        /// <param name="proposedSize">The proposed size.</param>
        /// <returns>The preferred size.</returns>
        public override Size GetPreferredSize(
            Size proposedSize)
        {
            // Ignores proposedSize, so the control always asks for the bright image's size plus
            // padding; Padding(2) adds 4 to both width and height.
            return Properties.Resources.GreenBright_15.Size + this.Padding.Size;
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Paints the bright or dim LED image, depending on whether the control is on.
        /// </summary>
        /// <param name="paintEventArgs">A Windows.Forms.PaintEventArgs that contains event data.</param>
        protected override void OnPaintForeground(
            PaintEventArgs paintEventArgs)
        {
            // The image is drawn stretched to the area inside the padding.
            paintEventArgs.Graphics.DrawImage(
                this.IsOn
                    ? Properties.Resources.GreenBright_15
                    : Properties.Resources.GreenDim_15,
                this.DisplayRectangle);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Must match the field's initial false so the designer treats false as the default.
        /// </summary>
        private const bool DefaultIsOn = false;

        private bool _IsOn;

        /// <summary>
        /// Gets or sets a value indicating whether this control is on.
        /// </summary>
        [DefaultValue(DefaultIsOn)]
        [Category("Behavior")]
        public bool IsOn
        {
            get { return _IsOn; }
            set
            {
                // Skips the repaint when the state does not change.
                if (_IsOn == value)
                {
                    return;
                }
                _IsOn = value;
                Invalidate();
            }
        }

        #endregion
    }
}
