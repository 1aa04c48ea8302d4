// using declarations
using System;
using System.Drawing;

namespace Pollock
{
	/// <summary>
	/// Keeps the button flags and the last two mouse positions; SetPosition must see every move in
	/// order, since each offset is measured from the previous call.
	/// </summary>
	public class TMouseLogic
	{
        public TMouseLogic()
        {
            m_leftDown = false;
            m_rightDown = false;

            // Starting at the origin means the first SetPosition reports its whole distance from
            // (0,0) as the offset.
            m_lastPoint.X = 0;
            m_lastPoint.Y = 0;

            m_lastOffset.X = 0;
            m_lastOffset.Y = 0;
        }

        public void SetLMB([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
        {
            m_leftDown = value;
        }

        public bool GetLMB()
        {
            return m_leftDown;
        }

        public void SetRMB([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
        {
            m_rightDown = value;
        }

        public bool GetRMB()
        {
            return m_rightDown;
        }


        public void SetRMBDown(int x, int y)
        {
            // Kept apart from m_lastPoint, so later moves do not overwrite where the right button
            // went down; it reads (0,0) until first set.
            m_lastRMBDown.X = x;
            m_lastRMBDown.Y = y;
        }

        public Point GetRMBDown()
        {
            return m_lastRMBDown;
        }

        public void SetPosition(int x, int y)
        {
            // Example: last point (10,10), then SetPosition(13,14) gives offset (3,4) and
            // GetOffsetDistance 5.
            m_lastOffset.X = x-m_lastPoint.X;
            m_lastOffset.Y = y-m_lastPoint.Y;

            m_lastPoint.X = x;
            m_lastPoint.Y = y;
        }

        public Point GetPosition()
        {
            return m_lastPoint;
        }

        public Point GetOffset()
        {
            return m_lastOffset;
        }

        public float GetOffsetDistance()
        {
	        float fResult = (float)Math.Sqrt(m_lastOffset.X * m_lastOffset.X + m_lastOffset.Y * m_lastOffset.Y);
            return fResult;
        }

        private bool m_leftDown;
        private bool m_rightDown;

        private Point m_lastPoint;
        private Point m_lastOffset;
        private Point m_lastRMBDown;
    }
}
