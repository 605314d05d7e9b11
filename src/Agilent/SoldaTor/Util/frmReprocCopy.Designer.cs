namespace Agilent.SoldaTor.Util
{
    partial class frmReprocCopy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReprocCopy));
            this.lbMessageText = new System.Windows.Forms.Label();
            this.cbDontShowAgain = new System.Windows.Forms.CheckBox();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMessageText
            // 
            resources.ApplyResources(this.lbMessageText, "lbMessageText");
            this.lbMessageText.Name = "lbMessageText";
            // 
            // cbDontShowAgain
            // 
            resources.ApplyResources(this.cbDontShowAgain, "cbDontShowAgain");
            this.cbDontShowAgain.Name = "cbDontShowAgain";
            this.cbDontShowAgain.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // frmReprocCopy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.cbDontShowAgain);
            this.Controls.Add(this.lbMessageText);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReprocCopy";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbMessageText;
        private System.Windows.Forms.CheckBox cbDontShowAgain;
        private System.Windows.Forms.Button btOk;
    }
}
