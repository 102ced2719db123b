using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
    public class frmSplash : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.pnlSplash = new System.Windows.Forms.Panel();
            this.lblEvaluation2 = new System.Windows.Forms.Label();
            this.lblEvaluation1 = new System.Windows.Forms.Label();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLicensee2 = new System.Windows.Forms.Label();
            this.lblLicensee1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLink = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.pnlSplash.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            this.SuspendLayout();

            // pnlSplash
            this.pnlSplash.BackColor = System.Drawing.Color.White;
            this.pnlSplash.BackgroundImage = SQRDebug.Properties.Resources.wizard1;
            this.pnlSplash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlSplash.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSplash.Controls.Add(this.lblEvaluation2);
            this.pnlSplash.Controls.Add(this.lblEvaluation1);
            this.pnlSplash.Controls.Add(this.pnlLogo);
            this.pnlSplash.Controls.Add(this.lblLicensee2);
            this.pnlSplash.Controls.Add(this.lblLicensee1);
            this.pnlSplash.Controls.Add(this.label5);
            this.pnlSplash.Controls.Add(this.label2);
            this.pnlSplash.Controls.Add(this.lblLink);
            this.pnlSplash.Controls.Add(this.lblCopyright);
            this.pnlSplash.Dock = DockStyle.Fill;
            this.pnlSplash.Location = new Point(0, 0);
            this.pnlSplash.Name = "pnlSplash";
            this.pnlSplash.Size = new Size(406, 284);
            this.pnlSplash.TabIndex = 12;

            // lblEvaluation2
            this.lblEvaluation2.Font = new Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEvaluation2.ForeColor = Color.Navy;
            this.lblEvaluation2.Location = new Point(80, 231);
            this.lblEvaluation2.Name = "lblEvaluation2";
            this.lblEvaluation2.Size = new Size(310, 25);
            this.lblEvaluation2.TabIndex = 32;
            this.lblEvaluation2.Text = "Expires ____";

            // lblEvaluation1
            this.lblEvaluation1.Font = new Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEvaluation1.ForeColor = Color.Navy;
            this.lblEvaluation1.Location = new Point(80, 212);
            this.lblEvaluation1.Name = "lblEvaluation1";
            this.lblEvaluation1.Size = new Size(169, 19);
            this.lblEvaluation1.TabIndex = 31;
            this.lblEvaluation1.Text = "Evaluation version";

            // pnlLogo
            this.pnlLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pnlLogo.Controls.Add(this.panel3);
            this.pnlLogo.Location = new Point(256, 11);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new Size(137, 46);
            this.pnlLogo.TabIndex = 30;

            // panel3
            this.panel3.BackgroundImage = SQRDebug.Properties.Resources.splogo;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel3.Location = new Point(4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(137, 37);
            this.panel3.TabIndex = 28;

            // lblLicensee2
            this.lblLicensee2.Font = new Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicensee2.ForeColor = Color.Navy;
            this.lblLicensee2.Location = new Point(157, 218);
            this.lblLicensee2.Name = "lblLicensee2";
            this.lblLicensee2.Size = new Size(233, 41);
            this.lblLicensee2.TabIndex = 29;
            this.lblLicensee2.Text = "Customer Name && Co.";

            // lblLicensee1
            this.lblLicensee1.AutoSize = true;
            this.lblLicensee1.Font = new Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicensee1.ForeColor = Color.Navy;
            this.lblLicensee1.Location = new Point(157, 201);
            this.lblLicensee1.Name = "lblLicensee1";
            this.lblLicensee1.Size = new Size(74, 15);
            this.lblLicensee1.TabIndex = 28;
            this.lblLicensee1.Text = "Licensed to:";

            // label5
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(156, 163);
            this.label5.Name = "label5";
            this.label5.Size = new Size(75, 23);
            this.label5.TabIndex = 26;
            this.label5.Text = "for SQR";

            // label2
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.White;
            this.label2.Font = new Font("Tahoma", 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(153, 133);
            this.label2.Name = "label2";
            this.label2.Size = new Size(169, 33);
            this.label2.TabIndex = 21;
            this.label2.Text = "SP Debugger";

            // lblLink
            this.lblLink.AutoSize = true;
            this.lblLink.BackColor = Color.White;
            this.lblLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLink.Font = new Font("Arial", 7f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLink.ForeColor = Color.Blue;
            this.lblLink.Location = new Point(320, 264);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new Size(78, 12);
            this.lblLink.TabIndex = 24;
            this.lblLink.Text = "vendor.example";
            this.lblLink.Click += new System.EventHandler(this.lblLink_Click);

            // lblCopyright
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = Color.White;
            this.lblCopyright.Font = new Font("Arial", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCopyright.Location = new Point(8, 264);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(64, 13);
            this.lblCopyright.TabIndex = 22;
            this.lblCopyright.Text = "lblCopyright";
            
            //this
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor =  Color.White;
            this.CausesValidation = false;
            this.ClientSize = new Size(406, 284);
            this.ControlBox =  false;
            this.Controls.Add(this.pnlSplash);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmSplash";
            this.Opacity = 0.01;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplash";
            this.TransparencyKey = Color.Fuchsia;
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.pnlSplash.ResumeLayout(false);
            this.pnlSplash.PerformLayout();
            this.pnlLogo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLink;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Panel pnlSplash;
        private System.Windows.Forms.Label lblLicensee1;
        private System.Windows.Forms.Label lblLicensee2;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblEvaluation2;
        private System.Windows.Forms.Label lblEvaluation1;

        public frmSplash()
        {
            InitializeComponent();
        }

        private void frmSplash_Load(System.Object sender, System.EventArgs e)
        {
            lblCopyright.Text = Global.Copyright + " All Rights Reserved";
            bool licensed = License.Licensed;
            // The licensee and evaluation label pairs overlap on the panel, so exactly one pair is
            // made visible.
            lblLicensee1.Visible = licensed;
            lblLicensee2.Visible = licensed;
            lblEvaluation1.Visible = ! licensed;
            lblEvaluation2.Visible = ! licensed;

            // Both pairs receive the same two License texts, and only the visible pair shows them.
            lblLicensee1.Text = License.FormText1;
            lblLicensee2.Text = License.FormText2;
            lblEvaluation1.Text = License.FormText1;
            lblEvaluation2.Text = License.FormText2;
        }

        private void lblLink_Click(System.Object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }
    }
}
