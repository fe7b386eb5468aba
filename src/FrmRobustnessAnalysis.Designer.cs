namespace StochasticUta
{
    partial class FrmRobustnessAnalysis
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
            this.ButtonCriteriaCompression = new System.Windows.Forms.Button();
            this.ButtonCriteriaPriorities = new System.Windows.Forms.Button();
            this.ButtonSpaceTomography = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.ButtonCriteriaCompression.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCriteriaCompression.Location = new System.Drawing.Point(12, 46);
            this.ButtonCriteriaCompression.Name = "ButtonCriteriaCompression";
            this.ButtonCriteriaCompression.Size = new System.Drawing.Size(205, 33);
            this.ButtonCriteriaCompression.TabIndex = 0;
            this.ButtonCriteriaCompression.Text = "Criteria Compression";
            this.ButtonCriteriaCompression.UseVisualStyleBackColor = true;
            this.ButtonCriteriaCompression.Click += new System.EventHandler(this.ButtonCriteriaCompression_Click);

            this.ButtonCriteriaPriorities.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCriteriaPriorities.Location = new System.Drawing.Point(12, 100);
            this.ButtonCriteriaPriorities.Name = "ButtonCriteriaPriorities";
            this.ButtonCriteriaPriorities.Size = new System.Drawing.Size(205, 33);
            this.ButtonCriteriaPriorities.TabIndex = 1;
            this.ButtonCriteriaPriorities.Text = "Criteria Priorities";
            this.ButtonCriteriaPriorities.UseVisualStyleBackColor = true;
            this.ButtonCriteriaPriorities.Click += new System.EventHandler(this.ButtonCriteriaPriorities_Click);

            this.ButtonSpaceTomography.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSpaceTomography.Location = new System.Drawing.Point(12, 158);
            this.ButtonSpaceTomography.Name = "ButtonSpaceTomography";
            this.ButtonSpaceTomography.Size = new System.Drawing.Size(205, 33);
            this.ButtonSpaceTomography.TabIndex = 2;
            this.ButtonSpaceTomography.Text = "Space Tomography";
            this.ButtonSpaceTomography.UseVisualStyleBackColor = true;
            this.ButtonSpaceTomography.Click += new System.EventHandler(this.ButtonSpaceTomography_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(229, 237);
            this.Controls.Add(this.ButtonSpaceTomography);
            this.Controls.Add(this.ButtonCriteriaPriorities);
            this.Controls.Add(this.ButtonCriteriaCompression);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRobustnessAnalysis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Robustness Analysis";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ButtonCriteriaCompression;
        private System.Windows.Forms.Button ButtonCriteriaPriorities;
        private System.Windows.Forms.Button ButtonSpaceTomography;
    }
}
