/*
 * A control that paints its whole area in its BackColor, blended by default at an alpha of 125, so
 * it can lie over other controls as a see-through layer. The Opaque style and the transparent
 * extended window style leave what is underneath visible, and OnPaint then covers it with a color
 * built from Alpha and BackColor. Setting TransparentBG or Alpha invalidates the control, so the
 * next paint uses the new value.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TelroRia
{
    /// <summary>
    /// 一个半透明的图层
    /// </summary>
    [ToolboxBitmap(typeof(MyOpaqueLayer))]
    public class MyOpaqueLayer : Control
    {
        //是否使用透明
        private bool _transparentBG = true;
        //透明度
        private int _alpha = 125;

        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        public MyOpaqueLayer()
            : this(125, true)
        {
        }

        public MyOpaqueLayer(int Alpha, bool showLoadingImage)
        {
            // With Opaque set, the background is not erased first, so only the fill drawn in
            // OnPaint covers what lies below.
            SetStyle(ControlStyles.Opaque, true);
            CreateControl();
            this._alpha = Alpha;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 绘图主要区域
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen p;
            SolidBrush sb;
            if (this._transparentBG)
            {
                // Alpha goes straight into Color.FromArgb, which accepts only 0 to 255; for
                // example 125 over a white BackColor gives about half-covering white, while a
                // value outside that range makes FromArgb throw during painting.
                Color c = Color.FromArgb(this._alpha, this.BackColor);
                p = new Pen(c, 0F);
                sb = new SolidBrush(c);
            }
            else
            {
                // With TransparentBG false, BackColor is used as it is, so its own alpha decides
                // how much shows through.
                p = new Pen(this.BackColor, 0F);
                sb = new SolidBrush(this.BackColor);
            }

            base.OnPaint(e);
            float x = this.Size.Width;
            float y = this.Size.Height;
            // The outline and the fill both start at the origin and use the full control Size, so
            // the whole client area is covered.
            e.Graphics.DrawRectangle(p, 0F, 0F, x, y);
            e.Graphics.FillRectangle(sb, 0F, 0F, x, y);
            // A new pen and brush are made on every paint and released here.
            p.Dispose();
            sb.Dispose();
        }

        /// <summary>
        /// 窗体属性
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                const int WS_EX_TRANSPARENT = 32;//窗体透明
                // OR-ing adds the flag and keeps every extended style the base class already set.
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }

        #region 窗体属性

        /// <summary>
        /// 是否使用透明
        /// </summary>
        [System.ComponentModel.Description("是否使用透明,默认为True"), System.ComponentModel.Category("myOpaqueLayer")]
        public bool TransparentBG
        {
            get
            {
                return this._transparentBG;
            }
            set
            {
                this._transparentBG = value;
                // Invalidate asks for a repaint so the new mode shows at once.
                this.Invalidate();
            }
        }
        /// <summary>
        /// 透明度
        /// </summary>
        [System.ComponentModel.Description("设置透明度"), System.ComponentModel.Category("myOpaqueLayer")]
        public int Alpha
        {
            get
            {
                return this._alpha;
            }
            set
            {
                this._alpha = value;
                // Repaints so the new alpha takes effect on the next OnPaint.
                this.Invalidate();
            }
        }
        #endregion
    }
}
