// using declarations
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Pollock
{
    public class TSymbol
    {
        public TSymbol(string symbol, int x, int y, float angle, System.Drawing.Brush brush, System.Drawing.Font font)
        {
            // x and y are canvas coordinates; Draw adds the caller's offset.
            m_x = x;
            m_y = y;
            m_symbol = symbol;
            m_angle = angle;
            m_brush = brush;
            m_font = font;
            // One matrix per symbol, reset and rebuilt on every Draw.
            m_matrix = new System.Drawing.Drawing2D.Matrix();
	        m_matrix.Reset();
	        // Cached line height; halved in integer arithmetic below, so 21 becomes 10.
	        m_fntHeight = font.Height;
        }

        public void Draw(System.Drawing.Graphics go, int xOffset, int yOffset)
        {
            float y;
	        float x;

	        SizeF len = go.MeasureString(this.m_symbol, this.m_font);

            // Centers the text on the stored point: at (100,50) with width 12 and height 21 it is
            // drawn from (94,40).
            x = this.m_x+xOffset-len.Width/2;
	        y = this.m_y+yOffset-m_fntHeight/2;

	        m_matrix.Reset();

            PointF point = new System.Drawing.PointF((m_x+xOffset), (m_y+yOffset));

	        // Rotates in degrees about the symbol's own center point.
	        m_matrix.RotateAt(m_angle, point);

	        // Replaces any transform on go and leaves this one in place after Draw returns.
	        go.Transform = m_matrix;

	        go.DrawString(this.m_symbol, 
		        this.m_font, 
		        this.m_brush,
		        x, 
		        y);
        }

        public void SetAngle(float angle)
        {
            m_angle = angle;
        }

        public int GetX()
        {
            return this.m_x;
        }

        public int GetY()
        {
            return this.m_y;
        }

        private int m_x;
        private int m_y;

        private float m_angle;

        private string m_symbol;

        private System.Drawing.Brush m_brush;
        private System.Drawing.Font m_font;

        private int m_fntHeight;

        private System.Drawing.Drawing2D.Matrix m_matrix;
    }
}
