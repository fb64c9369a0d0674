/*
 * Scales a form in proportion to its size. The constructor records the form's client size.
 * _get_initial_size then walks a control tree and records each control's bounds and font size.
 * _resize multiplies those recorded values by the ratio of the current client size to the recorded
 * one. _get_initial_size must run first: controls it never recorded are left as they are, though
 * their children are still visited.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace User_Management_3_0
{
    /// <summary>
    /// Keeps the form's size at construction and, through _get_initial_size, the sizes and fonts
    /// of a container's child controls; _resize scales them to the form's current size.
    /// </summary>
    public class clsResize
    {
        #region "DECLARATION AREA"
        private Form frmForm;
        private SizeF szFormSize;
        private Dictionary<Control, Rectangle> dicControlBounds = new Dictionary<Control, Rectangle>();
        private Dictionary<Control, float> dicControlFontSize = new Dictionary<Control, float>();
        #endregion

        #region "CONSTRUCTOR"
        public clsResize(Form _form_)
        {
            frmForm = _form_;
            szFormSize = _form_.ClientSize;
        }
        #endregion

        #region "METHODS"
        public void _get_initial_size(Control control)
        {
            foreach (Control c in control.Controls)
            {
                dicControlBounds[c] = c.Bounds;
                dicControlFontSize[c] = c.Font.Size;
                _get_initial_size(c);
            }
        }

        public void _resize(Control control)
        {
            // Ratios come from the stored original size, not the last one, so repeated resizes do
            // not compound. For example, a form grown from 800 to 1200 wide gives 1.5, and a
            // control at X 100 moves to 150.
            float fltWidthRatio = frmForm.ClientSize.Width / szFormSize.Width;
            float fltHeightRatio = frmForm.ClientSize.Height / szFormSize.Height;
            foreach (Control c in control.Controls)
            {
                Rectangle rctBounds;
                if (dicControlBounds.TryGetValue(c, out rctBounds))
                {
                    c.Bounds = new Rectangle((int)(rctBounds.X * fltWidthRatio), (int)(rctBounds.Y * fltHeightRatio), (int)(rctBounds.Width * fltWidthRatio), (int)(rctBounds.Height * fltHeightRatio));
                    // The font scales by the smaller of the two ratios so that text fits both
                    // ways. A new Font is created on every call.
                    c.Font = new Font(c.Font.FontFamily, dicControlFontSize[c] * Math.Min(fltWidthRatio, fltHeightRatio), c.Font.Style);
                }
                _resize(c);
            }
        }
        #endregion
    }
}
