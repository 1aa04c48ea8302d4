// using declarations
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pollock
{
    /// <summary>
    /// The main window. It paints the project in its client area. The left button paints strokes,
    /// the right button pans the canvas, and a right click undoes the last stroke.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            InitializeComponent();

            m_mouseLogic = new TMouseLogic();
            m_project = new TProject(640, 480);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

            this.mainMenu1.MenuItems.Add(this.menuItemFile);
            this.menuItemFile.Text = "&File";
            this.menuItemFile.MenuItems.Add(this.menuItemNew);
            this.menuItemFile.MenuItems.Add(this.menuItemSave);
            this.menuItemFile.MenuItems.Add(this.menuItemExit);
            this.menuItemNew.Text = "&New...";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            this.menuItemSave.Text = "&Save...";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            this.menuItemExit.Text = "E&xit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.DoubleBuffered = true;
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Pollock";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.ResumeLayout(false);
        }

        private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            m_project.Draw(e.Graphics);
        }

        private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_mouseLogic.SetPosition(e.X, e.Y);

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_mouseLogic.SetLMB(true);
                m_project.ClearArray();
                m_project.AddSymbol(e.X, e.Y);
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                m_mouseLogic.SetRMB(true);
                m_mouseLogic.SetRMBDown(e.X, e.Y);

                // A right press drops the left stroke in progress, and the rest of that drag
                // paints nothing.
                if (m_mouseLogic.GetLMB())
                {
                    m_mouseLogic.SetLMB(false);
                    m_project.CancelArray();
                }
            }

            this.Invalidate();
        }

        private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_mouseLogic.SetPosition(e.X, e.Y);

            if (m_mouseLogic.GetLMB() && m_project.GetOffsetFromLastPoint(e.X, e.Y) >= m_project.GetDistance())
            {
                m_project.AddSymbol(e.X, e.Y);
                this.Invalidate();
            }

            if (m_mouseLogic.GetRMB())
            {
                System.Drawing.Point offset = m_mouseLogic.GetOffset();
                m_project.Move(offset.X, offset.Y);
                this.Invalidate();
            }
        }

        private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_mouseLogic.SetLMB(false);
                m_project.FinishArray();
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                m_mouseLogic.SetRMB(false);

                // A click, not a drag, undoes the last finished stroke.
                if (m_mouseLogic.GetRMBDown() == new System.Drawing.Point(e.X, e.Y))
                    m_project.RemoveLastArray();
            }

            this.Invalidate();
        }

        private void menuItemNew_Click(object sender, System.EventArgs e)
        {
            FormNew formNew = new FormNew();
            formNew.ShowDialog(this);

            if (formNew.IsOK())
            {
                m_project.Close();
                m_project = new TProject(formNew.GetWidth(), formNew.GetHeight());
                this.Invalidate();
            }
            formNew.Dispose();
        }

        private void menuItemSave_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "JPEG (*.jpg)|*.jpg";
            dialog.DefaultExt = "jpg";

            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // Save writes only the bitmap, so the finished strokes are painted into it first.
                m_project.WriteArrays();
                m_project.Save(dialog.FileName);
                this.Invalidate();
            }
            dialog.Dispose();
        }

        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void Form1_Closed(object sender, System.EventArgs e)
        {
            m_project.Close();
        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemNew;
        private System.Windows.Forms.MenuItem menuItemSave;
        private System.Windows.Forms.MenuItem menuItemExit;

        private TMouseLogic m_mouseLogic;
        private TProject m_project;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
    }
}
