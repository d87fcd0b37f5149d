/*
 * Asks for a save folder and opens the building window on it: the typed path gets a trailing
 * separator, this window hides while that window runs modally, then closes once it returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TaiWuMove
{
    public class SaveFileForm : Form
    {
        public SaveFileForm()
        {
            InitializeComponent();
        }

        //载入存档
        private void button1_Click(object sender, EventArgs e)
        {
            String folder = textBox1.Text;
            //建筑窗口直接在路径后拼接文件名
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                folder += Path.DirectorySeparatorChar;
            this.Hide();
            BuildingForm buildingForm = new BuildingForm(folder);
            buildingForm.ShowDialog();
            // When this is the form passed to Application.Run, closing it ends that message loop
            // and so the program.
            this.Close();
        }

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textBox1;
        private Button button1;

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
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "存档文件夹：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(96, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(380, 21);
            this.textBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new Point(482, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "载入存档";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // SaveFileForm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 50);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SaveFileForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择存档";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
