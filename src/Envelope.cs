using System;
using System.Collections.Generic;
using System.Drawing;

namespace DalvaVel {
	// Envelope class is responsible for Linear lines
	public class Envelope {
		public List<Point> points = new List<Point>();
		public Bezier[] beziers = new Bezier[0];
		public List<Point> visualPoints = new List<Point>();

		public enum EnvType {
			Linear,
			Bezier,
		}

		public EnvType lineType;

		public bool linkedFirstLastPoint;

		// defines the selection of a point on the envelope
		public int selectedPoint;

		public Envelope() {
			points.Add(new Point(0, 0));
			points.Add(new Point(5000, 0));

			visualPoints = new List<Point>(points);

			lineType = EnvType.Linear;
		}

		// recalculates all the beziers
		public virtual void UpdateBeziers() {
			UpdateVisualLines();

			beziers = new Bezier[points.Count - 1];

			for (int i = 0; i < points.Count - 1; i++) {
				// The first segment has no previous point, so one is mirrored through point 0.
				// Example: points (0,0),(100,40) give (-100,-40).
				PointF start = i > 0 ? visualPoints[i - 1] : new PointF(-visualPoints[i + 1].X, visualPoints[i].Y - (visualPoints[i + 1].Y - visualPoints[i].Y));
				PointF end = visualPoints[i + 1];
				// The last segment has no next point, so one is extrapolated one step past the
				// end. Example: (400,10),(500,30) give (600,50).
				PointF nextPoint = i < visualPoints.Count - 2 ? visualPoints[i + 2] : new PointF(visualPoints[i + 1].X + (visualPoints[i + 1].X - visualPoints[i].X), visualPoints[i + 1].Y + (visualPoints[i + 1].Y - visualPoints[i].Y));

				beziers[i] = new Bezier(visualPoints[i], end, start, nextPoint);
			}
		}

		public virtual void UpdateVisualLines() {
			//update visual points
			visualPoints = new List<Point>(points);

			if (linkedFirstLastPoint) {
				// The end point copies the first point's Y and sits 5000 to its right, so a linked
				// envelope joins up when repeated.
				visualPoints[visualPoints.Count - 1] = new Point(visualPoints[0].X + 5000, visualPoints[0].Y);
			}
		}

		// Moves the point by the given directions
		public virtual bool MovePointPos(int pointIndex, int moveX, int moveY) {
			//change the point for linked first-last
			if (linkedFirstLastPoint && pointIndex == points.Count - 1) {
				// The linked end point mirrors point 0, so moves on it are sent to point 0.
				pointIndex = 0;
			}

			// set default old position
			int newXPos = points[pointIndex].X;
			int newYPos = points[pointIndex].Y + moveY;

			//keep the point between the limits
			if (newYPos < 0) { newYPos = 0; }
			if (newYPos > 1000) { newYPos = 1000; }

			// Only inner points move in X, and they stay between their neighbours; the first and
			// last keep their X so the span stays 0..5000.
			if (pointIndex > 0 && pointIndex < points.Count - 1) {
				newXPos = points[pointIndex].X + moveX;

				if (newXPos > points[pointIndex + 1].X) {
					newXPos = points[pointIndex + 1].X;
				}
				if (newXPos < points[pointIndex - 1].X) {
					newXPos = points[pointIndex - 1].X;
				}
			}

			bool hasMoved = points[pointIndex].X != newXPos || points[pointIndex].Y != newYPos;

			points[pointIndex] = new Point(newXPos, newYPos);

			UpdateBeziers();
			
			return hasMoved;
		}

		public virtual void SetPointPos(int pointIndex, int X, int Y) {
			if (linkedFirstLastPoint && pointIndex == points.Count - 1) {
				pointIndex = 0;
			}

			// set default old position
			int tempNewXPos = points[pointIndex].X;
			int tempNewYPos = Y;

			if (pointIndex > 0 && pointIndex < points.Count - 1) {
				tempNewXPos = X;

				if (tempNewXPos > points[pointIndex + 1].X) {
					tempNewXPos = points[pointIndex + 1].X;
				}
				if (tempNewXPos < points[pointIndex - 1].X) {
					tempNewXPos = points[pointIndex - 1].X;
				}
			}

			//assing new values:
			points[pointIndex] = new Point(tempNewXPos, tempNewYPos);

			UpdateBeziers();
			
		}

		public void DeletePoint(int pointIndex) {
			UpdateBeziers();
		}

		public bool AddPoint() {
			// not a good point to add
			if (selectedPoint >= points.Count - 1)
				return false;

			// mid-time curve position
			int newXPos = (int)((points[selectedPoint].X + points[selectedPoint + 1].X) * 0.5);

			// mid-point value
			int newYPos = (int)((points[selectedPoint].Y + points[selectedPoint + 1].Y) * 0.5);
			points.Insert(selectedPoint + 1, new Point(newXPos, newYPos));
			selectedPoint++;

			UpdateBeziers();

			return true;
		}

		public int AddPointAtPos(int X, int Y) {
			for (int i = 1; i < points.Count; i++) {
				// The new point goes before the first point at or past X, keeping the list sorted
				// by X. It returns -1 when X is beyond the last point.
				if (X <= points[i].X) {
					points.Insert(i, new Point(X, Y));
					UpdateBeziers();
					return i;
				}
			}

			return -1;
		}

		public bool RemovePoint() {
			// last and first point can't be removed
			if (selectedPoint <= 0 || selectedPoint >= points.Count - 1)
				return false;

			points.RemoveAt(selectedPoint);

			UpdateBeziers();

			return true;
		}

		public bool ResetTop() {
			// Returns true with nothing changed when the envelope is already two points at Y=0.
			selectedPoint = 0;
			// checks also if first and last value = 0
			if (points.Count == 2 && points[0].Y == 0 && points[1].Y == 0)
				return true;

			// clear all points
			points.Clear();
			points.Add(new Point(0, 0));
			points.Add(new Point(5000, 0));

			UpdateBeziers();
			return false;
		}

		public bool ResetMid() {
			selectedPoint = 0;
			// check also if first and last value = 500
			if (points.Count == 2 && points[0].Y == 500 && points[1].Y == 500)
				return true;

			// clear all points
			points.Clear();
			points.Add(new Point(0, 500));
			points.Add(new Point(5000, 500));


			UpdateBeziers();
			return false;
		}

		public void FlipEnvelopeH() {
			List<Point> tempPoints = new List<Point>();
			for (int i = 0; i < points.Count; i++) {
				tempPoints.Add(new Point(points[i].X, points[i].Y));
			}
			points.Clear();
			for (int i = 0; i < tempPoints.Count; i++) {
				points.Add(new Point(5000 - tempPoints[tempPoints.Count - 1 - i].X, tempPoints[tempPoints.Count - 1 - i].Y));
			}
			// Indices reverse with the points, so the same point stays selected. Example: 4
			// points, selected 1 becomes 2.
			selectedPoint = points.Count - selectedPoint - 1;
			UpdateBeziers();
			return;
		}

		public void FlipEnvelopeV() {
			for (int i = 0; i < points.Count; i++) {
				points[i] = new Point(points[i].X, 1000 - points[i].Y);
			}
			UpdateBeziers();
			return;
		}

		public void Mutate(float percent) {
			int x = 0, y = 0, xprev = 0;
			for (int i = 0; i < points.Count; i++) {
				y = points[i].Y;
				x = points[i].X;

				y += Convert.ToInt32(Form1.rand.Next(-1000, 1000) * percent);
				if (y > 1000) { y = 1000; } else if (y < 0) { y = 0; }

				if (i != 0 && i != points.Count - 1) {
					if (Form1.rand.Next(2) == 1) {
						// Half the gap to the previous original X; the point moves at most this
						// far and stays in the half of the gap nearest itself.
						int xplus = Convert.ToInt32((x - xprev) / 2f);
						x -= (int)(Form1.rand.Next(0, xplus) * percent);
						if (x < xprev + xplus) { x = xprev + xplus; }
					}
					else {
						int xplus = Convert.ToInt32((points[i + 1].X - x) / 2f);
						x += (int)(Form1.rand.Next(0, xplus) * percent);
						if (x > points[i].X + xplus) { x = points[i].X + xplus; }
					}
				}

				// The original X is stored, not the mutated one, so each limit is measured from
				// the unmutated neighbour.
				xprev = points[i].X;

				points[i] = new Point(x, y);
			}
			UpdateBeziers();

		}
		//Debut getValueAt
		PointF[] pointsF;
		protected int lineIndex;
		protected int previousLineIndex;
		protected ushort pointCount;
		protected ushort left;
		protected float iDist;
		protected float pDist;
		public virtual void getValueAtXPrepare(float howSmallIsOneX)
		{
			lineIndex = 0;

			//convert visual to other units so there is no need to do it every iteration
			pointsF = new PointF[points.Count];
			for(int i = 0; i < points.Count; i++)
			{
				// X becomes a fraction of the 0..5000 span (2500 -> 0.5); Y stays in 0..1000.
				pointsF[i] = new PointF(points[i].X / 5000f, points[i].Y);
			}
			//only to be sure
			if (linkedFirstLastPoint)
				pointsF[points.Count - 1] = new PointF(1, points[0].Y);
			pointCount = (ushort)points.Count;

			//temporary vars
			left = 0;
			iDist = 0;
			pDist = 0;
		}
		public virtual float getValueAtXSequence(float percent, int soundLength)
		{
			// lineIndex is never reset here, only in getValueAtXPrepare, so percent must rise
			// between calls; a smaller percent keeps the segment found earlier.
			while (lineIndex < pointCount)
			{
				if (pointsF[lineIndex].X > percent)
				{
					left = (ushort)(lineIndex - 1);
					pDist = pointsF[left + 1].X - pointsF[left].X;
					iDist = percent - pointsF[left].X;
					break;
				}
				lineIndex++;
			}
			// Linear blend between the segment's two points, with Y inverted first (1000 - Y).
			// Example: left Y=0, right Y=1000, halfway through gives (1000*0.5 + 0*0.5)*0.1 = 50,
			// so the result runs 0..100.
			return ((-pointsF[left].Y + 1000) * (pDist - iDist) / pDist + (-pointsF[left + 1].Y + 1000) * (iDist) / pDist) * 0.1f;
		}
		public virtual double getValueAtXWave(float percent, int soundLength, float frequency)
		{
				for (ushort i = 0; i < pointCount; i++)
				{
					if (pointsF[i].X > percent)
					{
					left = (ushort)(i - 1);
					pDist = pointsF[left + 1].X - pointsF[left].X;
					iDist = (float)(percent - pointsF[left].X);
					// Same blend as the sequence version, shifted by -500 and scaled by 0.002, so
					// Y=0 gives 1 and Y=1000 gives -1. Percent at or past the last point's X finds
					// no segment and returns 0.
					return ((-pointsF[left].Y + 1000) * (pDist - iDist) / pDist + (-pointsF[left + 1].Y + 1000) * (iDist) / pDist - 500) * 0.002;
				}
				}
			return 0;

		}
		//Fin getValueAt
		public virtual Envelope ConvertToType(EnvType envType) {
			if (lineType == envType)
				return this;

			// change to bezier mode
			if (envType == EnvType.Bezier) {
				EnvelopeBezier newEnv = new EnvelopeBezier();
				// The new envelope shares this point list instead of copying it, so edits to
				// either one show in both.
				newEnv.points = points;
				newEnv.selectedPoint = selectedPoint;
				// The link is copied first, so these beziers follow it.
				newEnv.linkedFirstLastPoint = linkedFirstLastPoint;
				newEnv.UpdateBeziers();
				return newEnv;
			}

			// change to linear mode
			if (envType == EnvType.Linear) {
				Envelope newEnv = new Envelope();
				newEnv.points = points;
				newEnv.selectedPoint = selectedPoint;
				newEnv.linkedFirstLastPoint = linkedFirstLastPoint;
				return newEnv;
			}

			return this;
		}
	}

	class EnvelopeBezier : Envelope {
		public EnvelopeBezier()
			: base() {
			// The base constructor's two points are replaced by the same span, 0 to 5000.
			points.Clear();
			points.Add(new Point(0, 0));
			points.Add(new Point(5000, 0));

			lineType = EnvType.Bezier;
		}

		Bezier[] beziersF;
		public override void getValueAtXPrepare(float howSmallIsOneX)
		{
			UpdateBeziers();
			beziersF = new Bezier[beziers.Length];
			for (int i = 0; i < points.Count - 1; i++)
			{
				beziersF[i] = beziers[i].CreateCopy();
				beziersF[i].ScaleMeX(1f / 5000f);
				//This value controls the precision in the function and need to be generated based on the sound length but i cant use it inside because it need to read the whle envelope before runing
				beziersF[i].canBeOffBy = 0.2f * howSmallIsOneX;
				beziersF[i].howSmallIsOneX = howSmallIsOneX;
			}
			lineIndex = 0;
			previousLineIndex = 0;
			pointCount = (ushort)points.Count;

			//temporary vars
			left = 0;
			iDist = 0;
			pDist = 0;
		}
		public override float getValueAtXSequence(float percent, int soundLength)
		{
			while (lineIndex < pointCount - 1)
			{
				if (beziersF[lineIndex].EndPoint.X > percent)
				{
					//We get the inverse of y* y earlier in the code this number increased as it went down, we need to interpret it correct. It was done different in send sequences
					return (-beziersF[lineIndex].GetYAtX(percent, 1) + 1000) * 0.1f;
				}
				lineIndex++;
			}
			return 0;
		}
		public override double getValueAtXWave(float percent, int soundLength, float frequency)
		{
			// Example: frequency 2 gives 2 * 2500 * 5 = 25000.
			double extraScale = frequency * 2500 * 5;
			while (true)
			{
				if (
					beziersF[lineIndex].EndPoint.X >= percent &&
					beziersF[lineIndex].StartPoint.X <= percent)
				{
					if (previousLineIndex != lineIndex)
					{
						// Clears the running value kept by the segment just left, so a later
						// return to it starts from zero.
						beziersF[previousLineIndex].iValue = 0;
					}
					previousLineIndex = lineIndex;
					return (-beziersF[lineIndex].GetYAtX(percent, (float)extraScale) * 0.002) + 1;
				}
				// Wraps around the segments, so a percent outside every segment's X range loops
				// forever; callers must keep percent within 0..1.
				lineIndex = (lineIndex + 1) % (pointCount - 1);
			}
		}
	}
}
