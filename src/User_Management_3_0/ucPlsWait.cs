/*
 * A designer-built 200×60 white bordered panel whose only content is a centred bold PLEASE WAIT...
 * label filling it. It has no logic of its own.
 */
#region USING DIRECTIVES

using System.Windows.Forms;

#endregion

namespace User_Management_3_0
{
    /// <summary>
    /// The notice that Functions.AddPleaseWaitControl adds hidden to a form and
    /// DisplayPleaseWaitControl shows while a slow job runs.
    /// </summary>
    public class ucPlsWait : UserControl
    {
        #region "CONSTRUCTOR"
        public ucPlsWait()
        {
            InitializeComponent();
        }
        #endregion

        #region "DESIGNER"
        private void InitializeComponent()
        {
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Text = "PLEASE WAIT...";
            this.lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucPlsWait
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPleaseWait);
            this.Name = "ucPlsWait";
            this.Size = new System.Drawing.Size(200, 60);
            this.ResumeLayout(false);
        }

        private Label lblPleaseWait;
        #endregion
    }
}
