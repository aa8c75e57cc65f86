using System.Windows.Forms;

namespace RDGModInstaller
{
    /// <summary>
    /// File -> Preferences: edits the game path and the mods folder. Form1 fills both before
    /// ShowDialog and reads them back when it returns DialogResult.OK.
    /// </summary>
    public class Prefs : Form
    {
        private Label gridDirLabel;
        private TextBox gridDirTextBox;
        private Label modsFolderLabel;
        private TextBox modsFolderTextBox;
        private Button okButton;
        private Button cancelButton;
        private System.ComponentModel.IContainer components = null;

        public Prefs()
        {
            InitializeComponent();
        }

        public string GridDir
        {
            get { return gridDirTextBox.Text; }
            set { gridDirTextBox.Text = value; }
        }

        public string ModsFolder
        {
            get { return modsFolderTextBox.Text; }
            set { modsFolderTextBox.Text = value; }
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
            this.gridDirLabel = new System.Windows.Forms.Label();
            this.gridDirTextBox = new System.Windows.Forms.TextBox();
            this.modsFolderLabel = new System.Windows.Forms.Label();
            this.modsFolderTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // gridDirLabel
            // 
            this.gridDirLabel.AutoSize = true;
            this.gridDirLabel.Location = new System.Drawing.Point(12, 15);
            this.gridDirLabel.Name = "gridDirLabel";
            this.gridDirLabel.Size = new System.Drawing.Size(56, 13);
            this.gridDirLabel.TabIndex = 0;
            this.gridDirLabel.Text = "Grid Path";
            // 
            // gridDirTextBox
            // 
            this.gridDirTextBox.Location = new System.Drawing.Point(90, 12);
            this.gridDirTextBox.Name = "gridDirTextBox";
            this.gridDirTextBox.Size = new System.Drawing.Size(300, 20);
            this.gridDirTextBox.TabIndex = 1;
            // 
            // modsFolderLabel
            // 
            this.modsFolderLabel.AutoSize = true;
            this.modsFolderLabel.Location = new System.Drawing.Point(12, 41);
            this.modsFolderLabel.Name = "modsFolderLabel";
            this.modsFolderLabel.Size = new System.Drawing.Size(66, 13);
            this.modsFolderLabel.TabIndex = 2;
            this.modsFolderLabel.Text = "Mods Folder";
            // 
            // modsFolderTextBox
            // 
            this.modsFolderTextBox.Location = new System.Drawing.Point(90, 38);
            this.modsFolderTextBox.Name = "modsFolderTextBox";
            this.modsFolderTextBox.Size = new System.Drawing.Size(300, 20);
            this.modsFolderTextBox.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(234, 68);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(315, 68);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // Prefs
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(402, 103);
            this.Controls.Add(this.gridDirLabel);
            this.Controls.Add(this.gridDirTextBox);
            this.Controls.Add(this.modsFolderLabel);
            this.Controls.Add(this.modsFolderTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Prefs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
