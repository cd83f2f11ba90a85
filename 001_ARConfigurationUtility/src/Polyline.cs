/*
 * Holds a polyline's pen styling, fixed at construction, plus a growable point list, and draws
 * straight segments between consecutive points. Callers add points through the Points list, which
 * is the object's own list, then call Render with a Graphics. Each Render builds a fresh pen from
 * the stored styling and disposes it afterward.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace ARConfigurationUtility
{
    /// <summary>
    /// Class to draw polyline.
    /// </summary>
    class Polyline
    {
        #region Storage
        private LineJoin _LineJoinStyle;
        private DashStyle _DashStyle;
        private Color _Color;
        private float _Width;
        private LineCap _StartCap;
        private LineCap _EndCap;
        private DashCap _DashCap;
        /// <summary>
        /// Starts empty and has no setter, so it grows only when callers change the list that
        /// Points returns.
        /// </summary>
        private List<PointF> _Points = new List<PointF>();

        public Polyline(DashStyle dashStyle, Color color, float width, LineJoin lineJoinStyle, LineCap startCap, LineCap endCap, DashCap dashCap)
        {
            _DashStyle = dashStyle;
            _Color = color;
            _Width = width;
            _LineJoinStyle = lineJoinStyle;
            _StartCap = startCap;
            _EndCap = endCap;
            _DashCap = dashCap;
        }

        public float Width
        {
            get { return _Width; }
        }

        public LineCap StartCap
        {
            get { return _StartCap; }
        }

        public LineCap EndCap
        {
            get { return _EndCap; }
        }

        public DashCap DashCap
        {
            get { return _DashCap; }
        }

        public LineJoin LineJoinStyle
        {
            get { return _LineJoinStyle; }
        }

        public DashStyle DashStyle
        {
            get { return _DashStyle; }
        }

        public Color Color
        {
            get { return _Color; }
        }

        public List<PointF> Points
        {
            get { return _Points; }
        }
        #endregion

        /// <summary>
        /// Draw itself onto the specified graphics.
        /// </summary>
        /// <param name="g">Graphics object.</param>
        public void Render(Graphics g)
        {
            // can't draw less than 2 points
            if (_Points.Count < 2)
                return;

            // The pen is rebuilt from the stored styling on every call and disposed by the using
            // block, so it does not outlive Render.
            using (Pen pen = new Pen(_Color, _Width))
            {
                pen.DashStyle = _DashStyle;
                pen.LineJoin = _LineJoinStyle;
                pen.StartCap = _StartCap;
                pen.EndCap = _EndCap;
                pen.DashCap = _DashCap;

                // draw line segments connecting the points.
                for (int i = 0; i < _Points.Count - 1; i++)
                {
                    // A segment is drawn only when both ends lie below 400 on both axes. For
                    // points (10,10), (450,20), (30,30), neither segment is drawn, since each one
                    // touches the point with X of 450.
                    if (_Points[i].X < 400 && _Points[i].Y < 400 && _Points[i+1].X < 400 && _Points[i+1].Y < 400)
                    {
                        g.DrawLine(pen, _Points[i], _Points[i + 1]);
                    }
                }
            }
        }
    }
}
