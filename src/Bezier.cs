/*
 * Models one cubic Bezier segment between two points and finds its Y at a given X. The constructor
 * places each guide point along the average of the incoming and outgoing directions at its end,
 * using the neighbouring points. ScaleMeX stretches every X and copies the coordinates into the
 * scalar fields that GetYAtX reads, so it has to run before the first GetYAtX; a scale of 1 leaves
 * X unchanged. GetYAtX searches the curve parameter iValue, which persists between calls, so each
 * search starts where the last one ended.
 */
using System;
using System.Drawing;

namespace DalvaVel
{
    public class Bezier
    {
        public PointF StartPoint;
        public PointF GuidePoint1;
        public PointF GuidePoint2;
        public PointF EndPoint;
        /// <summary>
        /// Curve parameter, 0 at StartPoint and 1 at EndPoint; starts at 0 and is left where the
        /// last search stopped.
        /// </summary>
        public float iValue;
        private float lineLengthX, lineLengthY, lineLengthXAndY;
        private PointF prevPoint;
        private PointF nextPoint;
        private float beginStartX;
        private float beginStartY;
        private float beginEndX;
        private float beginEndY;
        private float proceedEndX;
        private float proceedEndY;
        private float dimStartX;
        private float dimStartY;
        private float dimEndX;
        private float dimEndY;
        private float finalDestinationX;
        private float finalDestinationY;
        /// <summary>
        /// Accepted X error of a search, multiplied by extraScale.
        /// </summary>
        public float canBeOffBy = 1;
        /// <summary>
        /// Divided by the segment's width to give the first parameter step: with a width of 100 and
        /// extraScale 1, the step is 0.1 / 100 * 0.75 = 0.00075.
        /// </summary>
        public float howSmallIsOneX = 0.1f;

        /// <summary>
        /// Filled only by ScaleMeX; GetYAtX evaluates these, so it sees the points as of the last
        /// ScaleMeX call.
        /// </summary>
        private float StartPointX;
        private float StartPointY;
        private float GuidePoint1X;
        private float GuidePoint1Y;
        private float GuidePoint2X;
        private float GuidePoint2Y;
        private float EndPointX;
        private float EndPointY;

        public Bezier(PointF fromPoint, PointF toPoint, PointF previousPoint, PointF nextBezPoint)
        {
            StartPoint = fromPoint;
            EndPoint = toPoint;
            prevPoint = previousPoint;
            nextPoint = nextBezPoint;

            SetUpGuidePoints(previousPoint, nextBezPoint);
        }

        private void SetUpGuidePoints(PointF previousPoint, PointF nextBezPoint)
        {
            // GetAngle gives the direction from its first point toward its second: prev to start
            // and start to end at the start, and next to end and end to start at the end.
            float sPrevAngle = GetAngle(previousPoint.X, previousPoint.Y, StartPoint.X, StartPoint.Y);
            float sEndAngle = GetAngle(StartPoint.X, StartPoint.Y, EndPoint.X, EndPoint.Y);
            float eNextAngle = GetAngle(nextBezPoint.X, nextBezPoint.Y, EndPoint.X, EndPoint.Y);
            float eEndAngle = GetAngle(EndPoint.X, EndPoint.Y, StartPoint.X, StartPoint.Y);

            // Start angles are shifted by 90 before averaging, so 350 and 10 become 80 and 100,
            // average 90, and come back as 0; prev (0,0), start (10,10), end (20,10) give 45 and
            // 0, so 22.5. End angles are averaged directly.
            float sStartAngle = GetAverageAngleRight(sPrevAngle, sEndAngle);
            float eStartAngle = GetAverageAngleLeft(eNextAngle, eEndAngle);

            // A neighbour equal to its end point makes GetAngle return NaN, so the segment's own
            // direction is used instead.
            if (float.IsNaN(sStartAngle))
                sStartAngle = sEndAngle;
            if (float.IsNaN(eStartAngle))
                eStartAngle = eEndAngle;

            lineLengthX = EndPoint.X - StartPoint.X;            
            lineLengthY = EndPoint.Y - StartPoint.Y;            
            lineLengthXAndY = (float)Math.Sqrt(lineLengthX * lineLengthX + lineLengthY * lineLengthY);

            // Each offset is a third of the horizontal width, not of the straight-line length:
            // start (0,0) and end (30,0) with level neighbours put GuidePoint1 at (10,0) and
            // GuidePoint2 at (20,0).
            float p1x = (float)Math.Cos(sStartAngle / 180.0f * Math.PI) * lineLengthX * 0.33333f;
            float p1y = (float)Math.Sin(sStartAngle / 180.0f * Math.PI) * lineLengthX * 0.33333f;
            float p2x = (float)Math.Cos(eStartAngle / 180.0f * Math.PI) * lineLengthX * 0.33333f;
            float p2y = (float)Math.Sin(eStartAngle / 180.0f * Math.PI) * lineLengthX * 0.33333f;

            // Only the guide points' Y is clamped, to 0 through 1000.
            GuidePoint1 = new PointF(StartPoint.X + p1x, Limit(0, StartPoint.Y + p1y, 1000));
            GuidePoint2 = new PointF(EndPoint.X + p2x, Limit(0, EndPoint.Y + p2y, 1000));
        }

        /// <summary>
        /// Guide points are scaled rather than recomputed, so the whole curve stretches
        /// horizontally while Y stays as it is.
        /// </summary>
        public void ScaleMeX(float scale)
        {            
            StartPoint = new PointF(StartPoint.X * scale, StartPoint.Y);
            GuidePoint1 = new PointF(GuidePoint1.X * scale, GuidePoint1.Y);
            GuidePoint2 = new PointF(GuidePoint2.X * scale, GuidePoint2.Y);
            EndPoint = new PointF(EndPoint.X * scale, EndPoint.Y);
            // The neighbours are scaled too, so a copy rebuilds its guide points at this scale.
            prevPoint = new PointF(prevPoint.X * scale, prevPoint.Y);
            nextPoint = new PointF(nextPoint.X * scale, nextPoint.Y);

            lineLengthX = EndPoint.X - StartPoint.X;
            lineLengthY = EndPoint.Y - StartPoint.Y;
            lineLengthXAndY = (float)Math.Sqrt(lineLengthX * lineLengthX + lineLengthY * lineLengthY);

            StartPointX = StartPoint.X;
            StartPointY = StartPoint.Y;
            GuidePoint1X = GuidePoint1.X;
            GuidePoint1Y = GuidePoint1.Y;
            GuidePoint2X = GuidePoint2.X;
            GuidePoint2Y = GuidePoint2.Y;
            EndPointX = EndPoint.X;
            EndPointY = EndPoint.Y;
        }

        private float GetAngle(float yourX, float yourY, float targetX, float targetY) 
        {
            if (yourY - targetY == 0 && yourX - targetX == 0)
                return float.NaN;
            // Atan2 gives the angle from target to the first point in (-180, 180]; adding 180
            // reverses it, and the modulo maps it into [0, 360).
            return (float)(180 + (Math.Atan2(yourY - targetY, yourX - targetX) / Math.PI * 180.0)) % 360;
        }

        private float GetAverageAngleRight(float angle1, float angle2) 
        {
            angle1 = (angle1 + 90) % 360;
            angle2 = (angle2 + 90) % 360;
            return ((angle1 + angle2) / 2) - 90;
        }

        private float GetAverageAngleLeft(float angle1, float angle2) 
        {
            return (angle1 + angle2) / 2;
        }

        private float Limit(float min, float value, float max)
        {
            if (value < min)
                return min;
            else if (value > max)
                return max;
            return value;
        }

        /// <summary>
        /// Steps iValue back and forth, halving the step on each change of direction, until the
        /// curve's X is within canBeOffBy*extraScale of X, or until the step no longer moves iValue.
        /// </summary>
        public float GetYAtX(float X, float extraScale) 
        {
            // A zero-length segment makes this step infinite or NaN; a NaN point returns the start
            // Y, and an infinite step ends the search at 0 or 1.
            float step = (howSmallIsOneX / lineLengthX) * 0.75f * extraScale;
            bool wasOver = false;
            
            while (true)
            {
                // De Casteljau evaluation: three interpolations along the control polygon, two
                // between those and a final one give the cubic's point at iValue.
                beginStartX = (GuidePoint1X - StartPointX) * iValue + StartPointX;
                beginStartY = (GuidePoint1Y - StartPointY) * iValue + StartPointY;
                beginEndX = (GuidePoint2X - GuidePoint1X) * iValue + GuidePoint1X;
                beginEndY = (GuidePoint2Y - GuidePoint1Y) * iValue + GuidePoint1Y;
                proceedEndX = (EndPointX - GuidePoint2X) * iValue + GuidePoint2X;
                proceedEndY = (EndPointY - GuidePoint2Y) * iValue + GuidePoint2Y;
                dimStartX = (beginEndX - beginStartX) * iValue + beginStartX;
                dimStartY = (beginEndY - beginStartY) * iValue + beginStartY;
                dimEndX = (proceedEndX - beginEndX) * iValue + beginEndX;
                dimEndY = (proceedEndY - beginEndY) * iValue + beginEndY;
                finalDestinationX = (dimEndX - dimStartX) * iValue + dimStartX;
                finalDestinationY = (dimEndY - dimStartY) * iValue + dimStartY;

                if (float.IsNaN(finalDestinationY))
                    return StartPointY;              

                // Positive means the curve point lies right of X, so the parameter moves back;
                // negative moves it forward.
                float sign = (finalDestinationX - X);
                float lastIValue = iValue;
                if (sign > (canBeOffBy * extraScale))
                {
                    // Because wasOver starts false, the first backward move also halves the step.
                    if (!wasOver)
                        step *= 0.5f;
                    wasOver = true;
                    iValue -= step;
                    if (iValue < 0)
                        iValue = 0;
                }
                else if(sign < -(canBeOffBy * extraScale))
                {
                    if (wasOver)
                        step *= 0.5f;
                    wasOver = false;
                    iValue += step;
                    if (iValue > 1)
                        iValue = 1;
                }
                else
                    break;
                // An X beyond the segment holds iValue at 0 or 1, and a zero extraScale gives a
                // zero step; either way the search stops at the point reached.
                if (iValue == lastIValue)
                    break;
            }

            // Moves the parameter 1.45 steps ahead, capped at 1, so the next call starts a little
            // past this point; the returned Y is the one found before this move.
            iValue += step * 1.45f;
            if (iValue > 1)
                iValue = 1;

            return finalDestinationY;
        }

        /// <summary>
        /// Rebuilds from the stored points, so guide points are recomputed at the current X scale
        /// and cached values are not carried over.
        /// </summary>
        public Bezier CreateCopy()
        {
            return new Bezier(StartPoint, EndPoint, prevPoint, nextPoint);
        }
    }
}
