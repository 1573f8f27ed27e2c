/*
 * A borderless splash form that fakes transparency. On Load it copies the screen pixels under its
 * own bounds, paints the splash image on top, and uses the result as its background. The version
 * string is appended to the label. The animation starts when the form is shown and is stopped and
 * disposed either on closing or in Dispose, whichever runs first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WhiteHorn.Dialog
{
    public class Splash : Form
    {
        public Splash(string version)
        {
            InitializeComponent();
            // Appends to the designer text "version ".
            lblVersion.Text += version;
        }

        private void Splash_FormClosing(object sender, FormClosingEventArgs e)
        {
            animation1.StopAnimation();
            animation1.Dispose();
            // Nulled so Dispose skips the already disposed animation.
            animation1 = null;
        }

        private void Splash_Shown(object sender, EventArgs e)
        {
            // Runs after Load has replaced the background image.
            animation1.SetFrameBitmap(RES.gira_nero_strip, new Size(27, 27));
            animation1.CreateParentBitmap();
            animation1.Visible = true;
            animation1.StartAnimation();
        }

        private void Splash_Load(object sender, EventArgs e)
        {
            Screen screen = Screen.FromPoint(Location);
            Bitmap bmp = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(bmp);
            // Captures what is on screen at the form's bounds before the form is visible.
            g.CopyFromScreen(Left, Top, 0, 0, Size);
            g.DrawImageUnscaled(RES.SPLASH_Screen, 0, 0);
            lblEM.Visible = false;
            g.Dispose();
            g = null;
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            // Keeps a copy of the composed bitmap so the original can be disposed at once.
            BackgroundImage = new Bitmap(bmp);
            bmp.Dispose();
            bmp = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            // The null check covers the case where FormClosing has already disposed the animation.
            if (animation1 != null)
            {
                animation1.StopAnimation();
                animation1.Dispose();
                animation1 = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form designer generated code

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare il contenuto 
        /// del metodo utilizzando l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.animation1 = new vCommonTools.Animation();
            this.lblEM = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(504, 142);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(53, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "version ";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.ForeColor = System.Drawing.Color.DimGray;
            this.lblCopyright.Location = new System.Drawing.Point(106, 303);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(194, 13);
            this.lblCopyright.TabIndex = 1;
            this.lblCopyright.Text = "2009 jalrovex srl. All right reserved";
            // 
            // animation1
            // 
            this.animation1.EnableRotation = false;
            this.animation1.FPS = ((byte)(25));
            this.animation1.Location = new System.Drawing.Point(512, 289);
            this.animation1.Name = "animation1";
            this.animation1.RotationMode = vCommonTools.Animation.ROTATION_MODE.HORIZONTAL;
            this.animation1.RPM = ((uint)(30u));
            this.animation1.Size = new System.Drawing.Size(32, 32);
            this.animation1.TabIndex = 2;
            this.animation1.Text = "animation1";
            this.animation1.Visible = false;
            // 
            // lblEM
            // 
            this.lblEM.AutoSize = true;
            this.lblEM.BackColor = System.Drawing.Color.Transparent;
            this.lblEM.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEM.Location = new System.Drawing.Point(466, 163);
            this.lblEM.Name = "lblEM";
            this.lblEM.Size = new System.Drawing.Size(91, 13);
            this.lblEM.TabIndex = 3;
            this.lblEM.Text = "Eve Manager";
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(620, 350);
            this.Controls.Add(this.lblEM);
            this.Controls.Add(this.animation1);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "jalrovex srl";
            this.Load += new System.EventHandler(this.Splash_Load);
            this.Shown += new System.EventHandler(this.Splash_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Splash_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private vCommonTools.Animation animation1;
        private System.Windows.Forms.Label lblEM;
        #endregion
    }
}
