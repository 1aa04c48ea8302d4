// using declarations
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pollock
{
    public class FormText : System.Windows.Forms.Form
    {
        public FormText()
        {
            InitializeComponent();
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is false, so the window offers no close button; TProject.Close is what closes
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(512, 216);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // FormText
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(512, 213);
            this.ControlBox = false;
            this.Controls.Add(this.richTextBox1);
            this.Name = "FormText";
            this.Text = "Text";
            this.Resize += new System.EventHandler(this.FormText_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stretches the text box over the whole client area each time the window is resized.
        /// </summary>
        private void FormText_Resize(object sender, System.EventArgs e)
        {

            int iHeight;
            int iWidth;

            Size size = this.ClientSize;
            iWidth = size.Width;

            Size size2 = this.ClientSize;
            iHeight = size2.Height;

            this.richTextBox1.Width = iWidth;
            this.richTextBox1.Height = iHeight;

        }

        public string GetText()
        {
            return richTextBox1.Text;
        }

        public int GetCharacterCount()
        {
            // Counts every character, line breaks included, so those are consumed and placed like
            // any other.
            return richTextBox1.Text.Length;
        }

        /// <summary>
        /// Treats the text as a queue: returns the first character and removes it from the box.
        /// </summary>
        public string GetCharacter()
        {
        
	        string strChar = null;

	        // Substring throws on empty text, which is why TProject.AddSymbol checks
	        // GetCharacterCount first.
	        strChar = richTextBox1.Text.Substring(0, 1);
	        richTextBox1.Text = richTextBox1.Text.Remove(0, 1);

	        return strChar;
        }

        private System.Windows.Forms.RichTextBox richTextBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
    }
}
