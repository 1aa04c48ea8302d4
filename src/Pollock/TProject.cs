// using declarations
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Drawing.Imaging;

namespace Pollock
{
    public class TProject
    {
        /// <summary>
        /// Makes a white canvas of the given size and opens the Text and Setup windows. The font
        /// and the spacing arrive from the Setup window through its change handlers.
        /// </summary>
        public TProject(int width, int height)
        {
            m_width = width;
            m_height = height;

            // The bitmap is the permanent canvas: symbols reach it only through WriteArrays, and
            // Save writes only the bitmap.
            m_bitmap = new System.Drawing.Bitmap(m_width, m_height);
            System.Drawing.Graphics gImage = System.Drawing.Graphics.FromImage(m_bitmap);
            gImage.Clear(System.Drawing.Color.White);
            gImage.Dispose();

            // m_array holds the TSymbols of the stroke in progress; m_arrayList holds finished
            // strokes, each its own ArrayList, until WriteArrays or RemoveLastArray.
            m_array = new ArrayList();
            m_arrayList = new ArrayList();
            m_random = new System.Random();

            m_formText = new FormText();
            m_formText.Show();

            m_formSetup = new FormSetup(this);
            m_formSetup.Show();

            // Taken from the Setup window's button color, black at first, because SetBrush runs
            // only after a color is picked.
            m_brush = m_formSetup.GetBrush();
        }

        /// <summary>
        /// Places the next character of the Text window at a screen point of the stroke in
        /// progress. With the text used up nothing is placed.
        /// </summary>
        public void AddSymbol(int x, int y)
        {
            if (m_formText.GetCharacterCount() <= 0)
                return;

            // Canvas coordinates, as in GetOffsetFromLastPoint.
            x -= m_x;
            y -= m_y;

            // The number of symbols already in the stroke; it is also the index passed below, so 0
            // marks a stroke's start and resets the gradient counters.
            int count = m_array.Count;
            float angle = 0;
            if (count == 1)
            {
                // The first symbol takes the direction towards the second.
                TSymbol first = m_array[0] as TSymbol;
                // Example: first at (0,0), new point (0,10) below it on screen: GetAngle gives 270
                // and the first symbol gets -270.
                angle = GetAngle(first.GetX(), first.GetY(), x, y);
                first.SetAngle(-angle);
            }
            else if (count > 1)
            {
                TSymbol before = m_array[count-2] as TSymbol;
                TSymbol last = m_array[count-1] as TSymbol;
                // The direction runs from the symbol before the last straight to the new point;
                // the last point cancels out in GetAngle.
                angle = GetAngle(before.GetX(), before.GetY(), last.GetX(), last.GetY(), x, y);
            }

            // GetAngle counts counter-clockwise with y up, while the symbol's matrix turns
            // clockwise on screen, so the angle is negated.
            TSymbol symbol = new TSymbol(m_formText.GetCharacter(), x, y, -angle, GetSymbolBrush(count), GetSymbolFont(count));
            m_array.Add(symbol);

            // Kept in canvas coordinates for GetOffsetFromLastPoint; it is not reset when a stroke
            // ends.
            m_lastPoint.X = x;
            m_lastPoint.Y = y;
        }

        private System.Drawing.Brush GetSymbolBrush(int index)
        {
            if (m_colorMode == EnumColorMode.EnumColorModeRandom)
                return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(m_random.Next(256), m_random.Next(256), m_random.Next(256)));

            if (m_colorMode == EnumColorMode.EnumColorModeGradient)
            {
                // Each step is a tenth of the way to white: 0 to 8 steps and back again.
                m_lastBrush = (index == 0) ? 0 : m_lastBrush + 1;
                // Example: black, twelfth step after the start: 12 % 16 = 12, folded to 4, channel
                // 0 + 255 * 4 / 10 = 102. The peak step 8 reaches 80 percent, never pure white.
                int step = m_lastBrush % 16;
                if (step > 8)
                    step = 16 - step;

                System.Drawing.Color color = m_formSetup.GetColor();
                return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(
                    color.R + (255 - color.R) * step / 10,
                    color.G + (255 - color.G) * step / 10,
                    color.B + (255 - color.B) * step / 10));
            }

            // In normal mode all symbols share one brush object; SetBrush replaces the field
            // rather than the brush, so symbols already placed keep their color.
            return m_brush;
        }

        private System.Drawing.Font GetSymbolFont(int index)
        {
            if (m_lineMode == EnumLineMode.EnumLineModeBegin && index == 0)
                return new System.Drawing.Font(m_font.FontFamily, m_formSetup.GetFontHeight() * 2);

            if (m_lineMode == EnumLineMode.EnumLineModeGradient)
            {
                // Each symbol is a tenth smaller than the one before, but never below one point.
                m_lineSizeFactor = (index == 0) ? 1.0f : m_lineSizeFactor * 0.9f;
                // Example at 14 points: 14, 12.6, 11.34 and so on; from about the 27th symbol the
                // size stays at the one point floor.
                return new System.Drawing.Font(m_font.FontFamily, Math.Max(m_formSetup.GetFontHeight() * m_lineSizeFactor, 1.0f));
            }

            // m_font is null until the Setup window first calls SetFont, and the modes above also
            // read m_font.FontFamily.
            return m_font;
        }

        public void Close()
        {
            m_formSetup.Close();
            m_formText.Close();
        }

        public void Draw(System.Drawing.Graphics g)
        {
	        System.Drawing.Color color = System.Drawing.Color.Gray;

	        g.Clear(color);

	        // The bitmap goes before any symbol, since each TSymbol.Draw leaves its rotation on
	        // g.Transform; then come the stroke in progress and the finished strokes, all shifted
	        // by the pan offset.
	        g.DrawImageUnscaled(m_bitmap, m_x, m_y);
	        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

	        int i = 0;
	        TSymbol symbol = null;

	        for(i=0; i<m_array.Count; i++)
	        {
		        symbol = m_array[i] as TSymbol;
		        symbol.Draw(g, m_x, m_y);
	        }

	        int c = m_arrayList.Count;

	        int j = 0;
	        ArrayList array = null;
	        TSymbol symbol2 = null;

	        for(j=0; j<c; j++)
	        {
		        array = m_arrayList[j] as ArrayList;

		        int k = 0;
		        for(k=0; k < array.Count; k++)
		        {
                    symbol2 = array[k] as TSymbol;
                    symbol2.Draw(g, m_x, m_y);
		        }
	        }
        }

        public void Move(int xOffset, int yOffset)
        {
            // The pan offset adds up; it shifts where Draw paints and the canvas point that
            // AddSymbol and GetOffsetFromLastPoint compute.
            this.m_x += xOffset;
            this.m_y += yOffset;
        }

        public void Save(string filename)
        {
            // Only the bitmap is encoded, so strokes not yet passed through WriteArrays are absent
            // from the file.
            m_bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        public void ClearArray()
        {
            m_array.Clear();
        }

        public void FinishArray()
        {
        
	        // An empty stroke is not stored. A fresh list replaces m_array instead of clearing it,
	        // because the old list object now lives in m_arrayList.
	        if (m_array.Count > 0)
	        {
		        m_arrayList.Add(m_array);
		        m_array = new ArrayList();
	        }
        }

        public void CancelArray()
        {
            m_array.Clear();
        }

        public void WriteArrays()
        {
            System.Drawing.Graphics gImage = null;
            gImage = System.Drawing.Graphics.FromImage(m_bitmap);
            gImage.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            int j = 0;
            int i = 0;
            ArrayList array = null;
            TSymbol symbol = null;

            int c = m_arrayList.Count;

            for (j=0; j<c; j++)
	        {
                array = m_arrayList[j] as  ArrayList;
                for(i=0; i < array.Count; i++)
		        {
			        symbol = array[i] as TSymbol;

			        // Offset 0 because symbols hold canvas coordinates; the stroke still in
			        // m_array is not written.
			        symbol.Draw(gImage, 0, 0);
		        }
	        }

	        // Cleared so written strokes are not drawn a second time, which also puts them beyond
	        // RemoveLastArray.
	        m_arrayList.Clear();

	        gImage.Flush();
	        gImage.Dispose();
        }

        public void RemoveLastArray()
        {
            if (m_arrayList.Count > 0)
            {
                m_arrayList.RemoveAt(m_arrayList.Count-1);
            }
        }

        private float GetAngle(int x1, int y1, int x2, int y2, 
            int x3, int y3)
        {
            float fResult;

	        // These sums reduce to x3 - x1 and y1 - y3, so the middle point drops out; y is
	        // flipped so that up on screen is positive.
	        int x = x2 - x1 + x3 - x2;
	        int y = y1 - y2 + y2 - y3;

	        float dist = (float)Math.Sqrt(x*x + y*y);
	        if (dist < 0.001)
		        fResult = 0;
	        else
	        {

		        float cos = x/dist;
		        float alpha = (float)Math.Acos(cos);

		        if (y < 0)
		        {
			        // Acos covers 0 to 180 degrees; a downward direction is mirrored into 180 to
			        // 360.
			        alpha = (float)(2.0*Math.PI - alpha);
			        fResult = (float)(alpha*180.0f/Math.PI);
		        }
		        else
		        {
			        fResult = (float)(alpha*180.0f/Math.PI);
		        }
	        }

	        return fResult;
        }

        private float GetAngle(int x1, int y1, int x2, int y2)
        {
            float fResult;

            int x = x2 - x1;
            // Example: (0,0) to (10,0) gives x 10, y 0 and 0 degrees; (0,0) to (0,10) gives y -10,
            // acos 90, mirrored to 270.
            int y = y1 - y2;

            float dist = (float)Math.Sqrt(x*x + y*y);
            if (dist < 0.001)
                fResult = 0;
            else
            {

                float cos = x/dist;
                float alpha = (float)Math.Acos(cos);

                if (y < 0)
                {
                    alpha = (float)(2.0*Math.PI - alpha);
                    fResult = (float)(alpha*180.0f/Math.PI);
                }
                else
                {
                    fResult = (float)(alpha*180.0f/Math.PI);
                }
            }

            return fResult;
        }

        public float GetOffsetFromLastPoint(int x, int y)
        {

	        // Example: pan (100,0), point (130,40), last point (0,0): canvas (30,40), distance 50.
	        x -= m_x;
	        y -= m_y;

	        int dx = x-m_lastPoint.X;
	        int dy = y-m_lastPoint.Y;

	        float fResult = (float)Math.Sqrt((float)(dx*dx + dy*dy));
	        return fResult;
        }

        public float GetDistance()
        {
            return m_distance;
        }

        public void SetBrush(System.Drawing.Color color)
        {
            m_brush = new System.Drawing.SolidBrush(color);
        }

        public void SetFont(System.Drawing.Font fnt)
        {
            m_font = fnt;
        }

        public void SetDistance(float kerning)
        {
            m_distance = kerning;
        }

        public void SetColorMode(EnumColorMode mode)
        {
            m_colorMode = mode;
        }

        public void SetLineMode(EnumLineMode mode)
        {
            m_lineMode = mode;
        }

        private int m_x;
        private int m_y;
        private int m_width;
        private int m_height;

        private System.Drawing.Bitmap m_bitmap;

        private ArrayList m_array;
        private ArrayList m_arrayList;

        private System.Drawing.Point m_lastPoint;
        private System.Drawing.Font m_font;
        private System.Drawing.Brush m_brush;

        private EnumColorMode m_colorMode;
        /// <summary>
        /// Counts symbols since the stroke's first one in gradient color mode; it persists between
        /// calls.
        /// </summary>
        private int m_lastBrush;

        private EnumLineMode m_lineMode;
        /// <summary>
        /// Current size multiplier in gradient line mode, reset to 1 at a stroke's first symbol.
        /// </summary>
        private float m_lineSizeFactor;

	    private System.Random m_random;

        private float m_distance;

        private FormText m_formText;
        private FormSetup m_formSetup;
    }
}
