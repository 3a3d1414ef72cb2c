/*
 * Shows a fixed-size dialog with the program name and the running product version, closed by an OK
 * button that is also the Enter-key default.
 */
using System.Windows.Forms;


namespace SkyMD5
{
    public class About : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Namelabel;
        private Label Versionlabel;
        private Button OK;

        public About()
        {
            InitializeComponent();
            // InitializeComponent must run first, or Versionlabel is still null here.
            Versionlabel.Text = "Version " + Application.ProductVersion;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Namelabel = new System.Windows.Forms.Label();
            this.Versionlabel = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Namelabel
            // 
            this.Namelabel.AutoSize = true;
            this.Namelabel.Location = new System.Drawing.Point(12, 9);
            this.Namelabel.Name = "Namelabel";
            this.Namelabel.Size = new System.Drawing.Size(47, 13);
            this.Namelabel.TabIndex = 0;
            this.Namelabel.Text = "Sky MD5";
            // 
            // Versionlabel
            // 
            this.Versionlabel.AutoSize = true;
            this.Versionlabel.Location = new System.Drawing.Point(12, 31);
            this.Versionlabel.Name = "Versionlabel";
            this.Versionlabel.Size = new System.Drawing.Size(42, 13);
            this.Versionlabel.TabIndex = 1;
            this.Versionlabel.Text = "Version";
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(197, 55);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 2;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 90);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Versionlabel);
            this.Controls.Add(this.Namelabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
