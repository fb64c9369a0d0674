/*
 * Builds the keyboard in code. The constructor adds one button for each character of strKeyRows
 * plus five command keys, and wires each one to its own handler. The caller must set
 * objActiveTextBox before the form loads, because Load reads that control's text. Keys then change
 * only the copy in txtKeyboardText until ENTER writes it back.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace User_Management_3_0
{
    /// <summary>
    /// The on-screen keyboard that Functions.CallKeyBoard opens for a text box on a touch panel:
    /// ENTER writes what was typed back into objActiveTextBox, CLOSE leaves the box unchanged.
    /// </summary>
    public class KeyboardLayouts : Form
    {
        #region "DECLARATION AREA"

        public Form objActiveForm;
        public Control objActiveTextBox;
        public string ControlNameText;

        /// <summary>
        /// Each string is one keyboard row. Its characters become the key captions, and so also the
        /// button names cmdKey_ plus the character.
        /// </summary>
        private string[] strKeyRows = new string[] { "1234567890", "QWERTYUIOP", "ASDFGHJKL", "ZXCVBNM" };
        /// <summary>
        /// Starts true, so letters are typed in upper case until CAPS is pressed. Digits come out
        /// the same either way.
        /// </summary>
        private bool blnCapsLock = true;

        #endregion

        #region "CONSTRUCTOR"
        public KeyboardLayouts()
        {
            InitializeComponent();

            // ONE BUTTON A KEY, ROW BY ROW UNDER THE TYPED TEXT
            for (int intRow = 0; intRow < strKeyRows.Length; intRow++)
            {
                // Each row sits 50 px lower and 20 px further right than the row above, with keys
                // 60 px apart. For example, row 1 key 2 ('E') is at left 2*60+1*20+10 = 150, top
                // 1*50+80 = 130.
                for (int intKey = 0; intKey < strKeyRows[intRow].Length; intKey++)
                    AddKey(strKeyRows[intRow][intKey].ToString(), intKey * 60 + intRow * 20 + 10, intRow * 50 + 80, 55, Key_Click);
            }
            // The command keys share one row at top 280, below the last letter row at top 230.
            // CLOSE sits under ENTER. Their names become cmdKey_CAPS, cmdKey_SPACE and so on, and
            // the tests click them by those names.
            AddKey("CAPS", 10, 280, 110, cmdCaps_Click);
            AddKey("SPACE", 125, 280, 275, cmdSpace_Click);
            AddKey("BACK", 405, 280, 110, cmdBackspace_Click);
            AddKey("ENTER", 520, 280, 110, cmdEnter_Click);
            AddKey("CLOSE", 520, 330, 110, cmdClose_Click);
        }
        #endregion

        #region "METHODS"
        private void AddKey(string strText, int intLeft, int intTop, int intWidth, EventHandler objClick)
        {
            Button cmdKey = new Button();
            cmdKey.Name = "cmdKey_" + strText;
            cmdKey.Text = strText;
            cmdKey.Bounds = new Rectangle(intLeft, intTop, intWidth, 45);
            cmdKey.Click += objClick;
            this.Controls.Add(cmdKey);
        }
        #endregion

        #region "EVENTS"
        private void KeyboardLayouts_Load(object sender, EventArgs e)
        {
            lblControlName.Text = ControlNameText;
            txtKeyboardText.Text = objActiveTextBox.Text;
            // Only a TextBox carries a PasswordChar, so a masked box stays masked while it is
            // edited here. Other controls keep the default.
            if (objActiveTextBox is TextBox) txtKeyboardText.PasswordChar = ((TextBox)objActiveTextBox).PasswordChar;
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string strKey = ((Button)sender).Text;
            // Captions are always upper case, so lower-case letters come only from ToLower when
            // caps is off.
            txtKeyboardText.AppendText(blnCapsLock ? strKey : strKey.ToLower());
        }

        private void cmdCaps_Click(object sender, EventArgs e)
        {
            blnCapsLock = !blnCapsLock;
        }

        private void cmdSpace_Click(object sender, EventArgs e)
        {
            txtKeyboardText.AppendText(" ");
        }

        private void cmdBackspace_Click(object sender, EventArgs e)
        {
            // The guard keeps Substring from getting a length of -1 on empty text. The last
            // character is dropped wherever the caret is.
            if (txtKeyboardText.Text.Length > 0)
                txtKeyboardText.Text = txtKeyboardText.Text.Substring(0, txtKeyboardText.Text.Length - 1);
        }

        private void cmdEnter_Click(object sender, EventArgs e)
        {
            objActiveTextBox.Text = txtKeyboardText.Text;
            this.Close();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "DESIGNER"
        private void InitializeComponent()
        {
            this.lblControlName = new System.Windows.Forms.Label();
            this.txtKeyboardText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblControlName
            // 
            this.lblControlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblControlName.Location = new System.Drawing.Point(10, 10);
            this.lblControlName.Name = "lblControlName";
            this.lblControlName.Size = new System.Drawing.Size(620, 25);
            // 
            // txtKeyboardText
            // 
            this.txtKeyboardText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtKeyboardText.Location = new System.Drawing.Point(10, 40);
            this.txtKeyboardText.Name = "txtKeyboardText";
            this.txtKeyboardText.Size = new System.Drawing.Size(620, 30);
            // 
            // KeyboardLayouts
            // 
            this.ClientSize = new System.Drawing.Size(640, 385);
            this.Controls.Add(this.lblControlName);
            this.Controls.Add(this.txtKeyboardText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KeyboardLayouts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KEYBOARD";
            this.Load += new System.EventHandler(this.KeyboardLayouts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblControlName;
        private TextBox txtKeyboardText;
        #endregion
    }
}
