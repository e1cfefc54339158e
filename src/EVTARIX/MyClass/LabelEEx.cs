/*
 * Transparent, fixed-size label that switches its Image between an enter image and a leave image
 * as the pointer moves over it. Once the label is clicked it keeps the enter image until Clicked
 * is set back to false. Assigning either image resizes the control to that image, and the leave
 * image also becomes the shown Image if none is set yet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EVTARIX.MyClass
{
    public class LabelEEx : Label
    {

        private Image mouseEnterImage;
        private Image mouseLeaveImage;
        private bool clicked = false;

        public LabelEEx()
        {
            this.BackColor = System.Drawing.Color.Transparent;
            this.AutoSize = false;
            TextAlign = ContentAlignment.MiddleCenter;
            // The font family comes from FontName(), at 9 points with character set 134.
            this.Font = new Font(FontName(), 9, FontStyle.Regular, GraphicsUnit.Point, 134);
        }

        /// <summary>
        /// Enter is assigned before leave, so the size ends up matching the leave image, and the
        /// leave setter fills an empty Image with the leave image as the initial look.
        /// </summary>
        public void Init(Image mouseEnterImage, Image mouseLeaveImage)
        {
            this.MouseEnterImage = mouseEnterImage;
            this.MouseLeaveImage = mouseLeaveImage;
        }

        protected override void OnClick(EventArgs e)
        {
            // Clicked is set before the base call, so Click handlers already see the enter image
            // and the true flag.
            this.Clicked = true;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.MouseEnterImage != null)
            {
                this.Image = this.MouseEnterImage;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // A clicked label keeps its enter image after the pointer leaves.
            if ((this.MouseLeaveImage != null) && !this.Clicked)
            {
                this.Image = this.MouseLeaveImage;
            }
            base.OnMouseLeave(e);
        }

        public bool Clicked
        {
            get
            {
                return this.clicked;
            }
            // Setting the flag also swaps the image: true shows the enter image and false shows
            // the leave image. A null image leaves the current Image unchanged.
            set
            {
                this.clicked = value;
                if (value)
                {
                    if (this.MouseEnterImage != null)
                    {
                        this.Image = this.MouseEnterImage;
                    }
                }
                else if (this.mouseLeaveImage != null)
                {
                    this.Image = this.mouseLeaveImage;
                }
            }
        }

        [Description("鼠标进入后的图像")]
        public Image MouseEnterImage
        {
            get
            {
                return this.mouseEnterImage;
            }
            set
            {
                this.mouseEnterImage = value;
                // AutoSize is switched off so the explicit Size below is not recalculated from
                // text.
                if (this.AutoSize)
                {
                    this.AutoSize = false;
                }
                if (value != null)
                {
                    // The control takes the size of the last non-null image assigned, for example
                    // 80x24.
                    this.Size = new Size(value.Width, value.Height);
                }
            }
        }

        [Description("鼠标离开后的图像")]
        public Image MouseLeaveImage
        {
            get
            {
                return this.mouseLeaveImage;
            }
            set
            {
                this.mouseLeaveImage = value;
                if (this.AutoSize)
                {
                    this.AutoSize = false;
                }
                if (value != null)
                {
                    this.Size = new Size(value.Width, value.Height);
                }
                // The leave image is only used to fill an empty Image, so setting it later does
                // not replace an image already shown.
                if (this.Image == null)
                {
                    this.Image = value;
                }
            }
        }

        internal static string FontName()
        {
            // The name is the string returned by StringDecrypter for this argument.
            return Qimen.Api.QimenResponse.StringDecrypter("5b6u6L2v6ZuF6buR");
        }

    }
}
