/*
 * A transparent label with centered text that swaps images on mouse hover, drops left double-click
 * messages and can be put in a forbidden state. While forbidden, Click is not raised and hover
 * swaps are skipped. When a ForbidImage exists, forbidding shows that image with silver text, and
 * clearing the state brings back the saved text color. Setting either hover image turns off
 * AutoSize and resizes the label to that image. Init assigns both hover images in one call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace EVTARIX.MyClass
{
    public class LabelEx : Label
    {
        /// <summary>
        /// Text color saved when the label enters the forbidden state with a ForbidImage, and
        /// restored when it leaves that state.
        /// </summary>
        Color normalForeColor = Color.White;
        bool forbidded = false;

        Image forbidImage;
        Image mouseEnterImage;
        Image mouseLeaveImage;

        public LabelEx()
            : base()
        {
            this.BackColor = Color.Transparent;
            this.AutoSize = false;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }

        //屏蔽左键双击
        protected override void DefWndProc(ref Message m)
        {
            // 0x0203 is the left-button double-click message. It never reaches default processing,
            // while all other messages do.
            if (m.Msg != 0x0203)
                base.DefWndProc(ref m);
        }

        /// <summary>
        /// The leave image is set second, so the label ends up sized to it and, if no image was
        /// shown yet, starts out displaying it.
        /// </summary>
        public void Init(Image mouseEnterImage, Image mouseLeaveImage)
        {
            this.MouseEnterImage = mouseEnterImage;
            this.MouseLeaveImage = mouseLeaveImage;
        }

        protected override void OnClick(EventArgs e)
        {
            // While forbidden, the Click event is not raised at all.
            if (!this.Forbidded)
                base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.MouseEnterImage != null && !this.Forbidded)
                this.Image = this.MouseEnterImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.MouseLeaveImage != null && !this.Forbidded)
                this.Image = this.MouseLeaveImage;
            base.OnMouseLeave(e);
        }

        [Description("是否禁止点击")]
        public bool Forbidded
        {
            get { return this.forbidded; }
            set
            {
                // Without a ForbidImage, setting true leaves the image and color unchanged, but
                // the flag still blocks clicks and hover swaps.
                if (value)
                {
                    if (this.ForbidImage != null)
                    {
                        // The color is saved only when moving from allowed to forbidden, so
                        // setting true twice does not overwrite the saved color with Silver.
                        if (!this.forbidded)
                            this.normalForeColor = this.ForeColor;
                        this.Image = this.ForbidImage;
                        this.ForeColor = Color.Silver;
                    }
                }
                else
                {
                    if (this.MouseLeaveImage != null)
                        this.Image = this.MouseLeaveImage;
                    // Restore the color only under the same conditions that turned it Silver:
                    // previously forbidden and a ForbidImage present.
                    if (this.forbidded && this.ForbidImage != null)
                        this.ForeColor = this.normalForeColor;
                }
                // The field is written last, so the checks above can still see the previous state.
                this.forbidded = value;
            }
        }

        [Description("禁止点击的图像")]
        public Image ForbidImage
        {
            get { return this.forbidImage; }
            set { this.forbidImage = value; }
        }

        [Description("鼠标进入后的图像")]
        public Image MouseEnterImage
        {
            get { return this.mouseEnterImage; }
            set
            {
                this.mouseEnterImage = value;
                // AutoSize is turned off so that the size copied from the image is kept.
                if (this.AutoSize)
                    this.AutoSize = false;
                if (value != null)
                    this.Size = new Size(value.Width, value.Height);
            }
        }

        [Description("鼠标离开后的图像")]
        public Image MouseLeaveImage
        {
            get { return this.mouseLeaveImage; }
            set
            {
                this.mouseLeaveImage = value;
                if (this.AutoSize)
                    this.AutoSize = false;
                if (value != null)
                    this.Size = new Size(value.Width, value.Height);
                // A label with no image yet takes the leave image as its resting look.
                if (this.Image == null)
                    this.Image = value;
            }
        }
    }
}
