// using declarations
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pollock
{
	public partial class FormSetup : System.Windows.Forms.Form
	{		
        public FormSetup(Pollock.TProject project)
        {
            InitializeComponent();

            // Assigned before the control values below change, because the change handlers in this
            // class call into m_project.
            m_project = project;

            System.Drawing.Text.InstalledFontCollection installedFonts = null;
	        installedFonts = new System.Drawing.Text.InstalledFontCollection();

	        // Each item is the FontFamily object itself, which lets GetFont cast SelectedItem
	        // straight back; the list shows each family's ToString text.
	        int count = installedFonts.Families.Length;
	        for(int i=0; i<count; i++)
	        {
                comboBox1.Items.Add(installedFonts.Families[i]);
	        }

	        // Index 0 needs at least one installed family, or the assignment throws. With the
	        // handlers attached, this line and the next raise the changed events before the
	        // constructor returns.
	        comboBox1.SelectedIndex = 0;
	        numericUpDown1.Value = new System.Decimal(14);

            System.Drawing.Color color = System.Drawing.Color.Black;
	        Color parameter = color;
	        Color color2 = parameter;
	        // button1's BackColor is the stored pen color: GetBrush and GetColor read it back, and
	        // TProject takes its first brush from it.
	        button1.BackColor = color2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog cldialog = null;
            cldialog = new System.Windows.Forms.ColorDialog();

	        // On Cancel nothing changes; on OK the button shows the new color and the project gets
	        // a fresh brush, which only later symbols use.
	        DialogResult result = cldialog.ShowDialog();
	        if (result == System.Windows.Forms.DialogResult.OK)
	        {
		        button1.BackColor = cldialog.Color;

		        m_project.SetBrush(cldialog.Color);
	        }
        }

        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            // A new Font goes to the project, then the spacing is reset to a third of the font's
            // line height in whole numbers, e.g. Height 22 gives 7; if that changes
            // numericUpDown2, its handler passes the spacing on to SetDistance.
            System.Drawing.Font font = GetFont();
            m_project.SetFont(font);

            this.numericUpDown2.Value = new System.Decimal((int)(font.Height / 3));
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same sequence as numericUpDown1_ValueChanged, so picking a family or a size both
            // reset the spacing.
            System.Drawing.Font font = GetFont();
            m_project.SetFont(font);

            this.numericUpDown2.Value = new System.Decimal((int)(font.Height / 3));
        }

        public System.Drawing.Font GetFont()
        {
	        System.Drawing.Font font = null;

	        System.Drawing.FontFamily family = null;
	        family = comboBox1.SelectedItem as System.Drawing.FontFamily;

	        decimal value = numericUpDown1.Value;

            // The single-float constructor takes the size in points, and a new Font is built on
            // every call.
            font = new System.Drawing.Font(family, (float)System.Decimal.ToDouble(value));
	        return font;
        }

        public int GetFontHeight()
        {
            // Returns the point size truncated to a whole number, not the pixel line height that
            // Font.Height gives; TProject scales this for its larger and shrinking fonts.
            return System.Decimal.ToInt32(numericUpDown1.Value);
        }

        public System.Drawing.Brush GetBrush()
        {
	        System.Drawing.Color color = button1.BackColor;
	        // A new brush is made per call, so changing button1's color later does not alter a
	        // brush already handed out.
	        System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
	        return brush;
        }

        public System.Drawing.Color GetColor()
        {
	        System.Drawing.Color color = button1.BackColor;
	        return color;
        }

        public float GetKerning()
        {
            return (float)System.Decimal.ToDouble(numericUpDown2.Value);
        }

        public void SetKerning(float kerning)
        {	
	        // The cast drops the fraction toward zero: 7.9 becomes 7.
	        decimal value = new decimal((int)(double)kerning);
	        this.numericUpDown2.Value = value;
        }

        private void numericUpDown2_ValueChanged(object sender, System.EventArgs e)
        {
	        if (sender.Equals(numericUpDown2))
	        {
		        decimal value = numericUpDown2.Value;
		        m_project.SetDistance((float)System.Decimal.ToDouble(value));
	        }
        }

        private void colorModeNormal_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being set;
            // testing Checked lets only the newly selected mode reach the project.
            if (colorModeNormal.Checked == true)
                m_project.SetColorMode(EnumColorMode.EnumColorModeNormal);
        }

        private void colorModeGradient_CheckedChanged(object sender, System.EventArgs e)
        {
            if (colorModeGradient.Checked == true)
                m_project.SetColorMode(EnumColorMode.EnumColorModeGradient);
        }

        private void colorModeRandom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (colorModeRandom.Checked == true)
                m_project.SetColorMode(EnumColorMode.EnumColorModeRandom);
        }

        private void lineModeNormal_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same pattern for the line modes: only the button that became checked sets the mode.
            if (lineModeNormal.Checked == true)
                m_project.SetLineMode(EnumLineMode.EnumLineModeNormal);
        }

        private void lineModeBegin_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lineModeBegin.Checked == true)
                m_project.SetLineMode(EnumLineMode.EnumLineModeBegin);
        }

        private void lineModeGradient_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lineModeGradient.Checked == true)
                m_project.SetLineMode(EnumLineMode.EnumLineModeGradient);
        }

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton colorModeNormal;
        private System.Windows.Forms.RadioButton colorModeGradient;
        private System.Windows.Forms.RadioButton colorModeRandom;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RadioButton lineModeNormal;
        private System.Windows.Forms.RadioButton lineModeBegin;
        private System.Windows.Forms.RadioButton lineModeGradient;

        /// <summary>
        /// The project this window edits; TProject creates the window with itself and closes it in
        /// TProject.Close.
        /// </summary>
        private TProject m_project;

        private System.ComponentModel.Container components;
    }
}
