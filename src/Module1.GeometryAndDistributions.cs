/*
 * Geometry helpers for segment intersection, point distances, vector products, rotation, angle
 * wrapping and normalization, together with statistics routines for CDFs, single draws keyed by an
 * integer distribution code and correlated pair draws. Results with more than one value come back
 * through pointer parameters. The two segment tests share one bounding-box rejection and then call
 * IsCrossProductNearZero to drop near-parallel pairs before solving for the crossing parameters.
 * The arc routines flatten an arc twice: a first pass with 20 points gives a length, and that
 * length sets the final point count. SampleDistribution and SampleCorrelatedPair switch on the
 * same codes, and every pair IsCorrelationSupported accepts has a helper in SampleCorrelatedPair.
 */
using System;

internal static partial class Module1
{
	/// <summary>
	/// Returns true when two segments cross or touch within tolerance. Parallel and near-parallel
	/// pairs, including collinear overlapping ones, return false.
	/// </summary>
	internal static bool SegmentsIntersect(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double eps_tol)
	{
		double maxX1 = ((x1 > x2) ? x1 : x2);
		double minX1 = ((x1 < x2) ? x1 : x2);
		double maxX2 = ((x3 > x4) ? x3 : x4);
		double minX2 = ((x3 < x4) ? x3 : x4);
		double maxY1 = ((y1 > y2) ? y1 : y2);
		double minY1 = ((y1 < y2) ? y1 : y2);
		double maxY2 = ((y3 > y4) ? y3 : y4);
		double minY2 = ((y3 < y4) ? y3 : y4);
		// Exactly 1E-09 asks for a tolerance scaled by the largest max coordinate. With
		// coordinates up to 1000 the tolerance becomes 1e-6. A result below the smallest normal
		// float, which includes zero or negative extents, falls back to 1e-9.
		if (eps_tol == 1E-09)
		{
			double maxX = ((maxX1 > maxX2) ? maxX1 : maxX2);
			double maxY = ((maxY1 > maxY2) ? maxY1 : maxY2);
			double scaledTol = ((maxX > maxY) ? maxX : maxY) * 1E-09;
			eps_tol = ((scaledTol < 1.1754943508222875E-38) ? 1E-09 : scaledTol);
		}
		// Bounding-box rejection: if the boxes are apart by more than the tolerance on either
		// axis, the segments cannot meet.
		if (maxX1 < minX2 - eps_tol)
		{
			return false;
		}
		if (maxX2 < minX1 - eps_tol)
		{
			return false;
		}
		if (maxY1 < minY2 - eps_tol)
		{
			return false;
		}
		if (maxY2 < minY1 - eps_tol)
		{
			return false;
		}
		double dx1 = x2 - x1;
		double dy1 = y2 - y1;
		double dx2 = x4 - x3;
		double dy2 = y4 - y3;
		double ox = x3 - x1;
		double oy = y3 - y1;
		// The 2D cross product of the two directions is the shared denominator for both
		// parameters.
		double cross = dy2 * dx1 - dx2 * dy1;
		if (!IsCrossProductNearZero(dx1, dy1, dx2, dy2, cross, 0.0))
		{
			// t is the position of the crossing along the first segment, and s is its position
			// along the second. For (0,0)-(2,0) against (1,-1)-(1,1): cross = 4, t = (1*2 -
			// (-1)*0)/4 = 0.5 and s = (1*0 - (-1)*2)/4 = 0.5.
			double t = (ox * dy2 - oy * dx2) / cross;
			// Both parameters allow a slack of about 1e-6 past each end, so crossings at endpoints
			// still count.
			if (t < -1E-06 || t > 1.0000001)
			{
				return false;
			}
			double s = (ox * dy1 - oy * dx1) / cross;
			if (s < -1E-06 || s > 1.0000001)
			{
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same test as SegmentsIntersect, and it also reports the crossing parameters. *t and *s are
	/// written only once the bounding boxes overlap. An early box rejection leaves them as they
	/// were.
	/// </summary>
	internal static unsafe bool SegmentsIntersectAt(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double* t, double* s, double eps_tol)
	{
		double maxX1 = ((x1 > x2) ? x1 : x2);
		double minX1 = ((x1 < x2) ? x1 : x2);
		double maxX2 = ((x3 > x4) ? x3 : x4);
		double minX2 = ((x3 < x4) ? x3 : x4);
		double maxY1 = ((y1 > y2) ? y1 : y2);
		double minY1 = ((y1 < y2) ? y1 : y2);
		double maxY2 = ((y3 > y4) ? y3 : y4);
		double minY2 = ((y3 < y4) ? y3 : y4);
		if (eps_tol == 1E-09)
		{
			double maxX = ((maxX1 > maxX2) ? maxX1 : maxX2);
			double maxY = ((maxY1 > maxY2) ? maxY1 : maxY2);
			double scaledTol = ((maxX > maxY) ? maxX : maxY) * 1E-09;
			eps_tol = ((scaledTol < 1.1754943508222875E-38) ? 1E-09 : scaledTol);
		}
		if (maxX1 < minX2 - eps_tol)
		{
			return false;
		}
		if (maxX2 < minX1 - eps_tol)
		{
			return false;
		}
		if (maxY1 < minY2 - eps_tol)
		{
			return false;
		}
		if (maxY2 < minY1 - eps_tol)
		{
			return false;
		}
		*t = double.MaxValue;
		*s = double.MaxValue;
		double dx1 = x2 - x1;
		double dy1 = y2 - y1;
		double dx2 = x4 - x3;
		double dy2 = y4 - y3;
		double ox = x3 - x1;
		double oy = y3 - y1;
		double cross = dy2 * dx1 - dx2 * dy1;
		if (!IsCrossProductNearZero(dx1, dy1, dx2, dy2, cross, 0.0))
		{
			double tValue = (ox * dy2 - oy * dx2) / cross;
			*t = tValue;
			if (tValue < -1E-06 || tValue > 1.0000001)
			{
				return false;
			}
			double sValue = (ox * dy1 - oy * dx1) / cross;
			*s = sValue;
			if (sValue < -1E-06 || sValue > 1.0000001)
			{
				return false;
			}
			// Snaps values near the ends onto 0 or 1. Anything below 1e-6, including the small
			// negatives accepted above, becomes 0, and anything above 0.99999 becomes 1.
			double tCurrent = *t;
			if (tCurrent < 1E-06)
			{
				*t = 0.0;
			}
			else if (tCurrent > 0.99999)
			{
				*t = 1.0;
			}
			double sCurrent = *s;
			if (sCurrent < 1E-06)
			{
				*s = 0.0;
			}
			else if (sCurrent > 0.99999)
			{
				*s = 1.0;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Decides whether cp, the cross product of u and v, is too small to trust. It compares cp
	/// against a tolerance built from the largest component of each vector.
	/// </summary>
	internal static bool IsCrossProductNearZero(double ux, double uy, double vx, double vy, double cp, double absolute_eps)
	{
		bool result = false;
		double maxU = Math.Abs(ux);
		double absUy = Math.Abs(uy);
		if (absUy > maxU)
		{
			maxU = absUy;
		}
		double maxV = Math.Abs(vx);
		double absVy = Math.Abs(vy);
		if (absVy > maxV)
		{
			maxV = absVy;
		}
		// Example: u=(3,4) and v=(1,2) give scale 4*2 = 8.
		double scale = maxV * maxU;
		double tolerance;
		// With absolute_eps at zero, the tolerance is a fixed 1e-6, except that tiny vectors
		// (scale under 0.1) get scale*1e-6, so short vectors are not all treated as parallel. With
		// two zero vectors, cp=0 is below 1e-6, which gives true.
		if (absolute_eps == 0.0)
		{
			tolerance = 1E-06;
			if (scale > 0.0 && scale < 0.1)
			{
				tolerance = scale * 1E-06;
			}
		}
		else
		{
			// A nonzero absolute_eps makes the tolerance purely relative. Here a zero-length
			// vector gives tolerance 0, and since no |cp| is below 0 the result is false.
			tolerance = scale * absolute_eps;
		}
		if (Math.Abs(cp) < tolerance)
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Perpendicular distance from (xp,yp) to the infinite line through the two points, found by
	/// Pythagoras: the squared distance from the first point minus the squared projection onto the
	/// unit direction. Coincident line points give a zero length, and the divisions produce NaN.
	/// </summary>
	internal static double DistanceToLine(double xx1, double yy1, double xx2, double yy2, double xp, double yp)
	{
		double dx = xx2 - xx1;
		double dy = yy2 - yy1;
		double length = Math.Sqrt(dy * dy + dx * dx);
		double ux = dx / length;
		double uy = dy / length;
		double px = xp - xx1;
		double py = yp - yy1;
		// Example: line (0,0)-(4,0) and point (1,3) give projection 1, squared = 1+9-1 = 9, so the
		// distance is 3.
		double projection = ux * px + uy * py;
		double squared = px * px + py * py - projection * projection;
		// Rounding can push the difference slightly below zero when the point lies on the line.
		// Taking the absolute value keeps Math.Sqrt from returning NaN.
		double absSquared = ((squared < 0.0) ? (0.0 - squared) : squared);
		return Math.Sqrt(absSquared);
	}

	/// <summary>
	/// Finds the nearest point on the segment and its distance. The return value says where the
	/// point fell: 1 at the first endpoint (also used for a zero-length segment), 2 strictly
	/// inside, 3 at the second endpoint.
	/// </summary>
	internal static unsafe int ClosestPointOnSegment(double xx1, double yy1, double xx2, double yy2, double xp, double yp, double* dist, double* xi, double* yi)
	{
		if (xx1 == xx2 && yy1 == yy2)
		{
			double ex = xp - xx2;
			double ey = yp - yy2;
			*dist = Math.Sqrt(ey * ey + ex * ex);
			*xi = xx2;
			*yi = yy2;
			return 1;
		}
		double dx = xx2 - xx1;
		double dy = yy2 - yy1;
		double length = Math.Sqrt(dy * dy + dx * dx);
		double ux = dx / length;
		double uy = dy / length;
		double px = xp - xx1;
		double py = yp - yy1;
		double projection = uy * py + ux * px;
		// A projection at or before zero means the nearest point is the first endpoint. One at or
		// beyond the length means the second endpoint.
		if (projection <= 0.0)
		{
			*dist = Math.Sqrt(py * py + px * px);
			*xi = xx1;
			*yi = yy1;
			return 1;
		}
		if (projection >= length)
		{
			double ex = xp - xx2;
			double ey = yp - yy2;
			*dist = Math.Sqrt(ey * ey + ex * ex);
			*xi = xx2;
			*yi = yy2;
			return 3;
		}
		double squared = py * py + px * px - projection * projection;
		double absSquared = ((squared < 0.0) ? (0.0 - squared) : squared);
		*dist = Math.Sqrt(absSquared);
		*xi = dx * projection / length + xx1;
		*yi = dy * projection / length + yy1;
		return 2;
	}

	/// <summary>
	/// Same case split as ClosestPointOnSegment, but it returns the squared distance and skips the
	/// final square root.
	/// </summary>
	internal static double SquaredDistanceToSegment(double xx1, double yy1, double xx2, double yy2, double xp, double yp)
	{
		double result;
		if (xx1 == xx2 && yy1 == yy2)
		{
			double ex = xp - xx2;
			double ey = yp - yy2;
			result = ey * ey + ex * ex;
		}
		else
		{
			double dx = xx2 - xx1;
			double dy = yy2 - yy1;
			// The length comes from Math.Sqrt applied to the squared length, and the projection is
			// compared against it.
			double length = Math.Sqrt(dx * dx + dy * dy);
			double ux = dx / length;
			double uy = dy / length;
			double px = xp - xx1;
			double py = yp - yy1;
			double projection = ux * px + uy * py;
			if (projection <= 0.0)
			{
				result = px * px + py * py;
			}
			else if (projection >= length)
			{
				double ex = xp - xx2;
				double ey = yp - yy2;
				result = ey * ey + ex * ex;
			}
			else
			{
				double squared = px * px + py * py - projection * projection;
				double absSquared = ((squared < 0.0) ? (0.0 - squared) : squared);
				result = absSquared;
			}
		}
		return result;
	}

	/// <summary>
	/// Standard 3D cross product u × v, with components written to c1, c2 and c3.
	/// </summary>
	internal static unsafe void CrossProductVector(double u1, double u2, double u3, double v1, double v2, double v3, double* c1, double* c2, double* c3)
	{
		*c1 = u2 * v3 - u3 * v2;
		*c2 = u3 * v1 - u1 * v3;
		*c3 = u1 * v2 - u2 * v1;
	}

	/// <summary>
	/// Computes the same components as CrossProductVector.
	/// </summary>
	internal static unsafe void CrossProductVectorOut(double u1, double u2, double u3, double v1, double v2, double v3, double* c1, double* c2, double* c3)
	{
		*c1 = u2 * v3 - u3 * v2;
		*c2 = u3 * v1 - u1 * v3;
		*c3 = u1 * v2 - u2 * v1;
	}

	/// <summary>
	/// z component of the 2D cross product. It is positive when v is counterclockwise from u.
	/// </summary>
	internal static double Cross2D(double ux, double uy, double vx, double vy)
	{
		return ux * vy - uy * vx;
	}

	internal static double Dot2D(double u1, double u2, double v1, double v2)
	{
		return u1 * v1 + u2 * v2;
	}

	internal static double Dot3D(double u1, double u2, double u3, double v1, double v2, double v3)
	{
		return u1 * v1 + u2 * v2 + u3 * v3;
	}

	/// <summary>
	/// Rotates the point about the origin by angle in radians, as Math.Cos and Math.Sin expect. A
	/// positive angle turns counterclockwise when y points up.
	/// </summary>
	internal static unsafe void RotatePoint(double xin, double yin, double angle, double* xout, double* yout)
	{
		double cos = Math.Cos(angle);
		double sin = Math.Sin(angle);
		*xout = cos * xin - sin * yin;
		*yout = sin * xin + cos * yin;
	}

	/// <summary>
	/// Wraps *angle into [0, 360) when type is 0 (degrees) or into [0, 2π) when type is 1
	/// (radians). Any other type leaves it unchanged. Example: 725 becomes 5, and -90 becomes 270.
	/// </summary>
	internal static unsafe void NormalizeAngle(int type, double* angle)
	{
		double value;
		double reducedRadians;
		if (type == 0)
		{
			value = *angle;
			double increasedDegrees;
			// The wrapping is done by repeated subtraction or addition, so the loop count grows
			// with the angle's magnitude.
			if (value >= 360.0)
			{
				double reducedDegrees = value;
				do
				{
					reducedDegrees -= 360.0;
				}
				while (reducedDegrees >= 360.0);
				*angle = reducedDegrees;
			}
			value = *angle;
			if (value < 0.0)
			{
				increasedDegrees = value;
				do
				{
					increasedDegrees += 360.0;
				}
				while (increasedDegrees < 0.0);
				*angle = increasedDegrees;
			}
		}
		else
		{
			if (type != 1)
			{
				return;
			}
			value = *angle;
			if (value >= System.Math.PI*2)
			{
				reducedRadians = value;
				do
				{
					reducedRadians -= 6.283185307179586;
				}
				while (reducedRadians >= 6.283185307179586);
				*angle = reducedRadians;
			}
			value = *angle;
			if (!(value < 0.0))
			{
				return;
			}
			double increasedRadians = value;
			do
			{
				increasedRadians += 6.283185307179586;
			}
			while (increasedRadians < 0.0);
			*angle = increasedRadians;
		}
	}

	internal static double Distance2D(double x1, double y1, double x2, double y2)
	{
		double dx = x2 - x1;
		double dy = y2 - y1;
		return Math.Sqrt(dy * dy + dx * dx);
	}

	internal static double Distance3D(double x1, double y1, double z1, double x2, double y2, double z2)
	{
		double dx = x2 - x1;
		double dy = y2 - y1;
		double dz = z2 - z1;
		return Math.Sqrt(dy * dy + dx * dx + dz * dz);
	}

	/// <summary>
	/// Scales the vector in place to unit length. At or below the smallest normal float length, the
	/// vector is left as is, so a zero vector stays zero and never divides by zero.
	/// </summary>
	internal static unsafe void Normalize2D(double* vx, double* vy)
	{
		double x = *vx;
		double y = *vy;
		double length = Math.Sqrt(y * y + x * x);
		if (length > 1.1754943508222875E-38)
		{
			*vx = x / length;
			*vy /= length;
		}
	}

	/// <summary>
	/// 3D form of Normalize2D, using the same threshold and leaving tiny vectors untouched.
	/// </summary>
	internal static unsafe void Normalize3D(double* vx, double* vy, double* vz)
	{
		double y = *vy;
		double x = *vx;
		double z = *vz;
		double length = Math.Sqrt(x * x + y * y + z * z);
		if (length > 1.1754943508222875E-38)
		{
			*vx = x / length;
			*vy /= length;
			*vz /= length;
		}
	}

	/// <summary>
	/// Orientation test for the triangle a, b, c. The determinant expands (bx-ax)(cy-ay) -
	/// (by-ay)(cx-ax), which is twice the signed area.
	/// </summary>
	internal static bool IsCounterClockwise(double ax, double ay, double bx, double by, double cx, double cy)
	{
		double absAx = Math.Abs(ax);
		double absAy = Math.Abs(ay);
		double maxA = ((absAx > absAy) ? absAx : absAy);
		double absBx = Math.Abs(bx);
		double absBy = Math.Abs(by);
		double maxB = ((absBx > absBy) ? absBx : absBy);
		double absCx = Math.Abs(cx);
		double absCy = Math.Abs(cy);
		double maxC = ((absCx > absCy) ? absCx : absCy);
		double maxBC = ((maxB > maxC) ? maxB : maxC);
		double maxAll = ((maxA > maxBC) ? maxA : maxBC);
		// The tolerance grows with the square of the largest coordinate, matching the units of the
		// determinant. Example: a(0,0), b(1,0), c(0,1) give determinant 1 against 1e-12, so the
		// result is true.
		double tolerance = maxAll * maxAll * 1e-12;
		double determinant = ax * by - ay * bx - ax * cy + ay * cx + bx * cy - by * cx;
		// The result is true only when the determinant is above the tolerance (a left turn with
		// y upwards). Near-collinear triples always give false.
		return determinant - tolerance > 0.0;
	}

	/// <summary>
	/// This builds the arc with 20 points first. The value PolylineLength returns for that version,
	/// divided by arc_length and truncated, sets the final point count, with a minimum of 2. For
	/// example, 10 / 3 gives 3 points.
	/// </summary>
	internal static unsafe void ApproximateArcByLength(DPoint* m_ArcPts, double arc_length, ArcPoint* arArcPoints)
	{
		// The 20-point pass only measures the arc, and arc_length acts as the wanted spacing
		// between points.
		AddArcPointsThroughThreePoints(m_ArcPts, 20, arArcPoints);
		int count = (int)(PolylineLength(arArcPoints, false) / arc_length);
		int newsize;
		if (count >= 2)
		{
			newsize = count;
		}
		else
		{
			newsize = 2;
		}
		EraseRange(arArcPoints, 0L, -1L);
		AddArcPointsThroughThreePoints(m_ArcPts, newsize, arArcPoints);
	}

	/// <summary>
	/// Same two-pass sizing as ApproximateArcByLength, for an arc given by center, radius and start
	/// and end angles.
	/// </summary>
	internal static unsafe void ApproximateArcByAngles(DPoint* centerpt, double radius, double start_angle, double end_angle, double arc_length, ArcPoint* arArcPoints)
	{
		AddArcPointsByAngles(centerpt, radius, start_angle, end_angle, 20, arArcPoints);
		int count = (int)(PolylineLength(arArcPoints, false) / arc_length);
		int newsize;
		if (count >= 2)
		{
			newsize = count;
		}
		else
		{
			newsize = 2;
		}
		EraseRange(arArcPoints, 0L, -1L);
		AddArcPointsByAngles(centerpt, radius, start_angle, end_angle, newsize, arArcPoints);
	}

	/// <summary>
	/// Same two-pass sizing, for the arc between two points described by a bulge value.
	/// </summary>
	internal static unsafe void ApproximateBulgeArc(DPoint* pt1, DPoint* pt2, double bulge, double arc_length, ArcPoint* arArcPoints)
	{
		AddBulgeArcPoints(pt1, pt2, bulge, 20, arArcPoints);
		int count = (int)(PolylineLength(arArcPoints, false) / arc_length);
		int newsize;
		if (count >= 2)
		{
			newsize = count;
		}
		else
		{
			newsize = 2;
		}
		EraseRange(arArcPoints, 0L, -1L);
		AddBulgeArcPoints(pt1, pt2, bulge, newsize, arArcPoints);
	}

	/// <summary>
	/// Same two-pass sizing, for an arc from startpt to endpt around centerpt in the direction
	/// chosen by is_ccw_direction.
	/// </summary>
	internal static unsafe void ApproximateArcFromCenter(DPoint* startpt, DPoint* endpt, DPoint* centerpt, double arc_length, ArcPoint* arArcPoints, bool is_ccw_direction)
	{
		AddArcPointsFromCenter(startpt, endpt, centerpt, 20, arArcPoints, is_ccw_direction);
		int count = (int)(PolylineLength(arArcPoints, false) / arc_length);
		int newsize;
		if (count >= 2)
		{
			newsize = count;
		}
		else
		{
			newsize = 2;
		}
		EraseRange(arArcPoints, 0L, -1L);
		AddArcPointsFromCenter(startpt, endpt, centerpt, newsize, arArcPoints, is_ccw_direction);
	}

	/// <summary>
	/// Same two-pass sizing, for an arc swept by angle from startpt around centerpt. A count of 2
	/// or less gives 2, as in the sibling methods.
	/// </summary>
	internal static unsafe void ApproximateArcByAngle(DPoint* startpt, DPoint* centerpt, double angle, double arc_length, ArcPoint* arArcPoints)
	{
		AddArcPointsByAngle(startpt, centerpt, angle, 20, arArcPoints);
		int count = (int)(PolylineLength(arArcPoints, false) / arc_length);
		int newsize;
		if (count > 2)
		{
			newsize = count;
		}
		else
		{
			newsize = 2;
		}
		EraseRange(arArcPoints, 0L, -1L);
		AddArcPointsByAngle(startpt, centerpt, angle, newsize, arArcPoints);
	}

	/// <summary>
	/// Reads the first 8 bytes of the cursor as a base address and steps _Pos elements of 8 bytes,
	/// the size of a double. No range check is made, so _Pos must be within the buffer.
	/// </summary>
	internal static unsafe double* GetDoubleElementPointer(std.DoubleCursor* cursor, ulong _Pos)
	{
		return (double*)((long)_Pos * 8L + *(long*)cursor);
	}

	/// <summary>
	/// Returns the point pointer stored in the container's first field.
	/// </summary>
	internal static unsafe DPoint* GetPointValue(std.ContainerBase* container)
	{
		return *(DPoint**)container;
	}

	/// <summary>
	/// Negates the offset before passing it to AdvanceRecord16Iterator, so the iterator moves back
	/// by _Off. It returns the same iterator pointer.
	/// </summary>
	internal static unsafe std.Record16Slot041* OffsetIterator(std.Record16Slot041* iterator, long _Off)
	{
		AdvanceRecord16Iterator((std.Record16Slot039*)iterator, -_Off);
		return iterator;
	}

	/// <summary>
	/// Bounds-checked copy in the style of the C runtime. It returns 0 on success or the errno code
	/// it set: 22 (EINVAL) for a null pointer, 34 (ERANGE) when the destination is smaller than the
	/// source.
	/// </summary>
	internal static unsafe int SafeCopyMemory(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		// A zero-length copy succeeds before any pointer is checked, so null pointers are accepted
		// when nothing is copied.
		if (_SourceSize == 0L)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		// memmove is used, so overlapping source and destination ranges copy correctly.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Constructs the distribution in place and returns the same pointer, so the call can be
	/// chained.
	/// </summary>
	internal static unsafe CStatsDistribution* InitializeDistribution(CStatsDistribution* distribution)
	{
		ConstructDistribution(distribution);
		return distribution;
	}

	/// <summary>
	/// Copy-constructs distribution from other and returns the destination pointer.
	/// </summary>
	internal static unsafe CStatsDistribution* CopyDistribution(CStatsDistribution* distribution, CStatsDistribution* other)
	{
		CopyConstructDistribution(distribution, other);
		return distribution;
	}

	/// <summary>
	/// Performs the same copy construction as CopyDistribution.
	/// </summary>
	internal static unsafe CStatsDistribution* CloneDistributionFrom(CStatsDistribution* distribution, CStatsDistribution* src)
	{
		CopyConstructDistribution(distribution, src);
		return distribution;
	}

	/// <summary>
	/// Returns the larger of p and m. stats is not read, and a NaN p yields m.
	/// </summary>
	internal static unsafe double MaxOf(CStatistics* stats, double p, double m)
	{
		if (!(p > m))
		{
			return m;
		}
		return p;
	}

	/// <summary>
	/// Folds one sorted sample into the running one-sided Kolmogorov-Smirnov maxima, with div as
	/// the step of the empirical CDF. Example: i=0, div=0.25 and Fx=0.1 give upper 0.15 and lower
	/// 0.1. The caller must initialise both bounds first.
	/// </summary>
	internal static unsafe void UpdateKolmogorovBounds(CStatistics* stats, double* Dn_p, double* Dn_m, double Fx, int i, double div)
	{
		double upper = (double)(i + 1) * div - Fx;
		double lower = Fx - (double)i * div;
		if (*Dn_p < upper)
		{
			*Dn_p = upper;
		}
		if (*Dn_m < lower)
		{
			*Dn_m = lower;
		}
	}

	/// <summary>
	/// Linear CDF on [min, max]. Example: min 2, max 6 and x 3 give 0.25. When min equals max, one
	/// of the first two branches always returns, so no division by zero occurs.
	/// </summary>
	internal static unsafe double UniformCdf(CStatistics* stats, double x, double min, double max)
	{
		if (x <= min)
		{
			return 0.0;
		}
		if (x > max)
		{
			return 1.0;
		}
		return (x - min) / (max - min);
	}

	internal static unsafe double TriangularCdf(CStatistics* stats, double x, double mean, double min, double max)
	{
		// The mean of a triangular distribution is (min+mode+max)/3, so the mode is 3*mean - min -
		// max. Example: mean 4, min 0 and max 9 give mode 3, and at x=2 the CDF is 4/3/9 ≈ 0.148.
		double mode = mean * 3.0 - min - max;
		if (x <= min)
		{
			return 0.0;
		}
		if (x <= mode)
		{
			double fromMin = x - min;
			return fromMin * fromMin / (mode - min) / (max - min);
		}
		if (!(x < max))
		{
			return 1.0;
		}
		double toMax = max - x;
		return 1.0 - toMax * toMax / (max - min) / (max - mode);
	}

	/// <summary>
	/// Exponential CDF 1 - e^(-x/mean). Example: mean 2 and x 2 give about 0.632.
	/// </summary>
	internal static unsafe double ExponentialCdf(CStatistics* stats, double x, double mean)
	{
		// Only values within 1e-9 of zero are moved to 1e-9. A more negative x passes through and
		// gives a negative result.
		if (System.Math.Abs(x) < 1E-09)
		{
			x = 1E-09;
		}
		return 1.0 - System.Math.Exp(-(x / mean));
	}

	/// <summary>
	/// Rescales x from [min, max] onto the unit interval and evaluates IncompleteBeta there. Points
	/// outside the range clamp to 0 or 1.
	/// </summary>
	internal static unsafe double BetaCdf(CStatistics* stats, double x, double a, double b, double min, double max)
	{
		if (x <= min)
		{
			return 0.0;
		}
		if (x > max)
		{
			return 1.0;
		}
		return IncompleteBeta(stats, a, b, (x - min) / (max - min));
	}

	/// <summary>
	/// Method-of-moments shapes on the unit interval: a = m²(1-m)/s² - m and b = a(1-m)/m, with m
	/// and s the scaled mean and stdv. Example: range 0..1, mean 0.25 and stdv 0.1 give a = 4.4375
	/// and b = 13.3125.
	/// </summary>
	internal static unsafe void BetaShapeParameters(double mean, double stdv, double min, double max, double* a, double* b)
	{
		double range = max - min;
		double scaledMean = (mean - min) / range;
		double scaledStdv = stdv / range;
		double complement = 1.0 - scaledMean;
		double shapeA = scaledMean * scaledMean * complement / (scaledStdv * scaledStdv) - scaledMean;
		*a = shapeA;
		*b = shapeA * complement / scaledMean;
	}

	/// <summary>
	/// Takes IncompleteGamma(0.5, x²) and negates it for negative x, which makes the result odd in
	/// x.
	/// </summary>
	internal static unsafe double ErrorFunction(CStatistics* stats, double x)
	{
		double result = ((!(x < 0.0)) ? IncompleteGamma(stats, 0.5, x * x) : (0.0 - IncompleteGamma(stats, 0.5, x * x)));
		return result;
	}

	/// <summary>
	/// True only for codes 2, 5, 7 and 8. Every other code, including 10, gives false.
	/// </summary>
	internal static bool IsDiscreteDistribution(int stats_distribution)
	{
		switch (stats_distribution)
		{
		case 2:
		case 5:
		case 7:
		case 8:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Draws one value for the given distribution code. Code 1, a collapsed range, or a near-zero
	/// stdv on a code whose sampler reads stdv all return the mean without drawing.
	/// </summary>
	internal static unsafe double SampleDistribution(CStatistics* stats, double mean, double stdv, int dist, double min, double max)
	{
		double result;
		if (dist == 1)
		{
			result = mean;
		}
		else if (min == max)
		{
			result = mean;
		}
		else if (dist != 3 && dist != 4 && dist != 6 && System.Math.Abs(stdv) < 1E-09)
		{
			result = mean;
		}
		else
		{
			switch (dist)
			{
			case 2:
				result = SampleTruncatedNormalEnvelope(stats, mean, stdv, min, max);
				break;
			case 3:
				// This scales RandomUniform's result from the unit interval onto [min, max].
				result = RandomUniform(stats) * (max - min) + min;
				break;
			case 4:
				result = SampleTriangular(stats, mean, min, max);
				break;
			case 5:
			{
				// Beta sampling works on the unit interval, and the draw is mapped back with range
				// and min.
				double range = max - min;
				double scaledMean = (mean - min) / range;
				double scaledStdv = stdv / range;
				double distribution = SampleBeta(stats, scaledMean, scaledStdv);
				result = distribution * range + min;
				break;
			}
			case 6:
				result = SampleTruncatedExponential(stats, mean, min, max);
				break;
			case 7:
				result = SampleTruncatedLognormal(stats, mean, stdv, min, max);
				break;
			case 8:
			{
				// Gamma shape is mean²/variance and scale is variance/mean, so shape*scale
				// reproduces the mean. Example: mean 4 and stdv 2 give shape 4 and scale 1.
				double shifted = mean - 0.0;
				double variance = stdv * stdv;
				double shape = shifted * shifted / variance;
				double scale = variance / shifted;
				double gamma_distribution;
				// Draws repeat until one lands in [min, max], so the run time depends on how much
				// of the distribution lies in that range.
				do
				{
					gamma_distribution = SampleShiftedGamma(stats, 0.0, shape, scale);
				}
				while (gamma_distribution < min || gamma_distribution > max);
				result = gamma_distribution;
				break;
			}
			case 10:
				// The bounds are truncated toward zero by the int casts.
				result = SampleTruncatedPoisson(stats, mean, (int)min, (int)max);
				break;
			default:
				result = mean;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Lookup of which code pairs can be drawn with correlation. Checked entry by entry, the table
	/// is symmetric: swapping the codes never changes the answer. Codes outside 2 to 8 give false.
	/// </summary>
	internal static bool IsCorrelationSupported(int dist1, int dist2)
	{
		bool result = false;
		switch (dist1)
		{
		case 2:
			switch (dist2)
			{
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
				result = true;
				break;
			}
			break;
		case 3:
			switch (dist2)
			{
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
				result = true;
				break;
			}
			break;
		case 4:
			switch (dist2)
			{
			case 2:
			case 3:
			case 4:
			case 5:
				result = true;
				break;
			}
			break;
		case 5:
			switch (dist2)
			{
			case 2:
			case 3:
			case 4:
			case 5:
			case 7:
				result = true;
				break;
			}
			break;
		case 6:
			switch (dist2)
			{
			case 2:
			case 3:
			case 6:
			case 7:
			case 8:
				result = true;
				break;
			}
			break;
		case 7:
			switch (dist2)
			{
			case 2:
			case 3:
			case 5:
			case 6:
			case 7:
			case 8:
				result = true;
				break;
			}
			break;
		case 8:
			switch (dist2)
			{
			case 2:
			case 3:
			case 6:
			case 7:
			case 8:
				result = true;
				break;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Dispatches a correlated draw to a pair helper. For mixed pairs, the arguments are swapped so
	/// that each helper gets its own leading distribution first. Uniform helpers take only the
	/// bounds, and triangular and exponential helpers take no stdv.
	/// </summary>
	internal static unsafe bool SampleCorrelatedPair(CStatistics* stats, double* sample1, int dist1, double mean1, double stdv1, double mn1, double mx1, double* sample2, int dist2, double mean2, double stdv2, double mn2, double mx2, double correlation_coeff)
	{
		bool result = false;
		switch (dist1)
		{
		case 2:
			switch (dist2)
			{
			case 2:
				result = SampleNormalPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			case 3:
				result = SampleNormalUniformPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, correlation_coeff);
				break;
			case 4:
				// Code 2 with code 4 calls the triangular-normal helper with the second sample's
				// parameters first.
				result = SampleTriangularNormalPair(stats, sample2, mean2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, correlation_coeff);
				break;
			case 5:
				result = SampleBetaNormalPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, correlation_coeff);
				break;
			case 6:
				result = SampleNormalExponentialPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, mn2, mx2, correlation_coeff);
				break;
			case 7:
				result = SampleLognormalNormalPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, correlation_coeff);
				break;
			case 8:
				result = SampleNormalGammaPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			}
			break;
		case 3:
			switch (dist2)
			{
			case 2:
				result = SampleNormalUniformPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, correlation_coeff);
				break;
			case 3:
				result = SampleUniformPair(stats, sample1, mn1, mx1, sample2, mn2, mx2, correlation_coeff);
				break;
			case 4:
				result = SampleTriangularUniformPair(stats, sample2, mean2, mn2, mx2, sample1, mn1, mx1, correlation_coeff);
				break;
			case 5:
				result = SampleBetaUniformPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, correlation_coeff);
				break;
			case 6:
				result = SampleExponentialUniformPair(stats, sample2, mean2, mn2, mx2, sample1, mn1, mx1, correlation_coeff);
				break;
			case 7:
				result = SampleLognormalUniformPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, correlation_coeff);
				break;
			case 8:
				result = SampleGammaUniformPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mn1, mx1, correlation_coeff);
				break;
			}
			break;
		case 4:
			switch (dist2)
			{
			case 2:
				result = SampleTriangularNormalPair(stats, sample1, mean1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			case 3:
				result = SampleTriangularUniformPair(stats, sample1, mean1, mn1, mx1, sample2, mn2, mx2, correlation_coeff);
				break;
			case 4:
				result = SampleTriangularPair(stats, sample1, mean1, mn1, mx1, sample2, mean2, mn2, mx2, correlation_coeff);
				break;
			case 5:
				result = SampleBetaTriangularPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, mn1, mx1, correlation_coeff);
				break;
			}
			break;
		case 5:
			switch (dist2)
			{
			case 2:
				result = SampleBetaNormalPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			case 3:
				result = SampleBetaUniformPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, correlation_coeff);
				break;
			case 4:
				result = SampleBetaTriangularPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, mn2, mx2, correlation_coeff);
				break;
			case 5:
				result = SampleBetaPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			case 7:
				result = SampleBetaLognormalPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			}
			break;
		case 6:
			switch (dist2)
			{
			case 2:
				result = SampleNormalExponentialPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, mn1, mx1, correlation_coeff);
				break;
			case 3:
				result = SampleExponentialUniformPair(stats, sample1, mean1, mn1, mx1, sample2, mn2, mx2, correlation_coeff);
				break;
			case 6:
				result = SampleCorrelatedBetaPair(stats, sample1, mean1, mn1, mx1, sample2, mean2, mn2, mx2, correlation_coeff);
				break;
			case 7:
				result = SampleLognormalExponentialPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, mn1, mx1, correlation_coeff);
				break;
			case 8:
				result = SampleCorrelatedPairA(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, mn1, mx1, correlation_coeff);
				break;
			}
			break;
		case 7:
			switch (dist2)
			{
			case 2:
				result = SampleLognormalNormalPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			case 3:
				result = SampleLognormalUniformPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, correlation_coeff);
				break;
			// The lognormal-triangular pair has no helper, so the result stays false, matching
			// IsCorrelationSupported.
			case 4:
				break;
			case 5:
				result = SampleBetaLognormalPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, correlation_coeff);
				break;
			case 6:
				result = SampleLognormalExponentialPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, mn2, mx2, correlation_coeff);
				break;
			case 7:
				result = SampleLognormalPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			case 8:
				result = SampleLognormalGammaPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			}
			break;
		case 8:
			switch (dist2)
			{
			case 2:
				result = SampleNormalGammaPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, correlation_coeff);
				break;
			case 3:
				result = SampleGammaUniformPair(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mn2, mx2, correlation_coeff);
				break;
			case 6:
				result = SampleCorrelatedPairA(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, mn2, mx2, correlation_coeff);
				break;
			case 7:
				result = SampleLognormalGammaPair(stats, sample2, mean2, stdv2, mn2, mx2, sample1, mean1, stdv1, mn1, mx1, correlation_coeff);
				break;
			case 8:
				result = SampleCorrelatedPairB(stats, sample1, mean1, stdv1, mn1, mx1, sample2, mean2, stdv2, mn2, mx2, correlation_coeff);
				break;
			}
			break;
		}
		// A pair without a helper returns false without calling any sampler, so neither sample is
		// written.
		return result;
	}
}
