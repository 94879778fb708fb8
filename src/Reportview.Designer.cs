namespace DrateFen
{
    partial class Reportview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Rpt = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // Rpt
            // 
            this.Rpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rpt.Location = new System.Drawing.Point(0, 0);
            this.Rpt.Name = "Rpt";
            this.Rpt.Size = new System.Drawing.Size(900, 600);
            this.Rpt.TabIndex = 0;
            // 
            // Reportview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.Rpt);
            this.KeyPreview = true;
            this.Name = "Reportview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Reportview_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        public CrystalDecisions.Windows.Forms.CrystalReportViewer Rpt;
    }
}
