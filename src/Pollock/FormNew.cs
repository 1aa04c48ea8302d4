// using declarations
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pollock
{
	public partial class FormNew : System.Windows.Forms.Form
	{
        public FormNew()
        {
            InitializeComponent();

            // Stays false unless button1 is clicked, so IsOK tells the caller whether the dialog
            // was confirmed rather than dismissed.
            m_isOK = false;
        }

        public int GetWidth()
        {
            // Decimal.ToInt32 truncates toward zero, so a value of 640.7 gives 640; GetHeight does
            // the same.
            return Decimal.ToInt32(numericUpDown1.Value);
        }

        public int GetHeight()
        {
            return Decimal.ToInt32(numericUpDown2.Value);
        }

        public bool IsOK()
        {
            return m_isOK;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            m_isOK = true;
            // Hiding ends a modal ShowDialog without disposing the form, so the size getters and
            // IsOK can still be read afterwards.
            this.Visible = false;
        }

        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Written only by the constructor and button1_Click.
        /// </summary>
        private bool m_isOK;
        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
