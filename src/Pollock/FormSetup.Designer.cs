// using declarations
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pollock
{
	public partial class FormSetup
	{
        /// <summary>
        /// The handlers are wired after each control's values are set, so none of them runs
        /// before the constructor sets m_project.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.colorModeNormal = new System.Windows.Forms.RadioButton();
            this.colorModeGradient = new System.Windows.Forms.RadioButton();
            this.colorModeRandom = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lineModeNormal = new System.Windows.Forms.RadioButton();
            this.lineModeBegin = new System.Windows.Forms.RadioButton();
            this.lineModeGradient = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();

            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.Text = "Font";
            this.comboBox1.Location = new System.Drawing.Point(60, 8);
            this.comboBox1.Size = new System.Drawing.Size(220, 21);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DisplayMember = "Name";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);

            this.label2.Location = new System.Drawing.Point(8, 40);
            this.label2.Size = new System.Drawing.Size(50, 16);
            this.label2.Text = "Size";
            this.numericUpDown1.Location = new System.Drawing.Point(60, 36);
            this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown1.Minimum = new System.Decimal(1);
            this.numericUpDown1.Maximum = new System.Decimal(200);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);

            this.label3.Location = new System.Drawing.Point(8, 68);
            this.label3.Size = new System.Drawing.Size(50, 16);
            this.label3.Text = "Colour";
            this.button1.Location = new System.Drawing.Point(60, 64);
            this.button1.Size = new System.Drawing.Size(60, 20);
            this.button1.Click += new System.EventHandler(this.button1_Click);

            this.label4.Location = new System.Drawing.Point(8, 12);
            this.label4.Size = new System.Drawing.Size(60, 16);
            this.label4.Text = "Spacing";
            this.numericUpDown2.Location = new System.Drawing.Point(70, 8);
            this.numericUpDown2.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown2.Maximum = new System.Decimal(1000);
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            this.tabPage1.Text = "Spacing";
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.numericUpDown2);

            this.colorModeNormal.Location = new System.Drawing.Point(8, 8);
            this.colorModeNormal.Text = "Normal";
            this.colorModeNormal.Checked = true;
            this.colorModeNormal.CheckedChanged += new System.EventHandler(this.colorModeNormal_CheckedChanged);
            this.colorModeGradient.Location = new System.Drawing.Point(8, 32);
            this.colorModeGradient.Text = "Gradient";
            this.colorModeGradient.CheckedChanged += new System.EventHandler(this.colorModeGradient_CheckedChanged);
            this.colorModeRandom.Location = new System.Drawing.Point(8, 56);
            this.colorModeRandom.Text = "Random";
            this.colorModeRandom.CheckedChanged += new System.EventHandler(this.colorModeRandom_CheckedChanged);
            this.tabPage2.Text = "Colour mode";
            this.tabPage2.Controls.Add(this.colorModeNormal);
            this.tabPage2.Controls.Add(this.colorModeGradient);
            this.tabPage2.Controls.Add(this.colorModeRandom);

            this.lineModeNormal.Location = new System.Drawing.Point(8, 8);
            this.lineModeNormal.Text = "Normal";
            this.lineModeNormal.Checked = true;
            this.lineModeNormal.CheckedChanged += new System.EventHandler(this.lineModeNormal_CheckedChanged);
            this.lineModeBegin.Location = new System.Drawing.Point(8, 32);
            this.lineModeBegin.Text = "Begin";
            this.lineModeBegin.CheckedChanged += new System.EventHandler(this.lineModeBegin_CheckedChanged);
            this.lineModeGradient.Location = new System.Drawing.Point(8, 56);
            this.lineModeGradient.Text = "Gradient";
            this.lineModeGradient.CheckedChanged += new System.EventHandler(this.lineModeGradient_CheckedChanged);
            this.tabPage3.Text = "Line mode";
            this.tabPage3.Controls.Add(this.lineModeNormal);
            this.tabPage3.Controls.Add(this.lineModeBegin);
            this.tabPage3.Controls.Add(this.lineModeGradient);

            this.tabControl1.Location = new System.Drawing.Point(8, 96);
            this.tabControl1.Size = new System.Drawing.Size(272, 112);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(288, 216);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormSetup";
            this.Text = "Setup";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
