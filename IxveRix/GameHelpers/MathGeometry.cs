using System;
using Microsoft.Xna.Framework;

namespace IxveRix.GameHelpers
{
    public static class MathGeometry
    {
        public enum ClassifyResult
        {
            CR_FRONT = 0,       // Point in front of plane.
            CR_BACK,            // Point is behind plane.
            CR_INTERSECT        // Point is contained on plane.
        }

        /// <summary>
        /// Determines if the point lies on the line segment defined by the start and end points of the line segment.
        /// </summary>
        /// <param name="pt">Point to test.</param>
        /// <param name="v0">Line segment start point.</param>
        /// <param name="v1">Line segment end point.</param>
        /// <returns>TRUE if point is on line segment. Otherwise false.</returns>
        public static bool PointOnLineSegment(ref Vector3 pt, ref Vector3 v0, ref Vector3 v1)
        {
            float deltaY = v1.Y - v0.Y;
            float deltaX = v1.X - v0.X;
            
            float len0 = (pt.X - v0.X);
            float len1 = (pt.Y - v0.Y);
            // Is the point on the same slope as line segment?
            float slope = (len0 * deltaY) - (len1 * deltaX);
            if (slope >= -30f && slope <= 30f) // Give some room for error (around 0).
            {
                // Point is on the same slope then line segment.
                if (deltaY <= -1f || deltaY >= 1f)
                {
                    // Line segment is vertical so need to test along y axis.
                    slope = len1 / deltaY;
                }
                else // Line segment is horizontal so need to test along x axis.
                {
                    slope = len0 / deltaX;
                }
                // Is the point within range of line segment?
                if (slope >= 0 && slope <= 1.0f)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Test if a pair of line segments are intersecting and returns the intersection point.
        /// </summary>
        /// <param name="s0v0">Starting vertex line segment.</param>
        /// <param name="s0v1">Ending vertex of segment 0.</param>
        /// <param name="normal0">Normal of s0v0-s0v1 surface.</param>
        /// <param name="s1v0">Vertex 0 of segment 1.</param>
        /// <param name="s1v1">Vertex 1 of segment 1.</param>
        /// <param name="normal1">Normal of s1v0-s1v1 surface.</param>
        /// <param name="interPt">Returns the intersecting point if the segments are intersecting.</param>        
        /// <returns>TRUE if the segment are intersecting otherwise false.</returns>
        public static bool SegmentToSegmentIntersection(ref Vector3 s0v0, ref Vector3 s0v1, ref Vector3 normal0, ref Vector3 s1v0, ref Vector3 s1v1, ref Vector3 normal1, out Vector3 interPt)
        {
            interPt = Vector3.Zero;

            Vector3 s0v0v1;
            s0v0v1.X = s0v1.X - s0v0.X;
            s0v0v1.Y = s0v1.Y - s0v0.Y;
            s0v0v1.Z = s0v1.Z - s0v0.Z;
            Vector3 s1v0v1;
            s1v0v1.X = s1v1.X - s1v0.X;
            s1v0v1.Y = s1v1.Y - s1v0.Y;
            s1v0v1.Z = s1v1.Z - s1v0.Z;

            float t = (normal1.X * s0v0v1.X + normal1.Y * s0v0v1.Y + normal1.Z * s0v0v1.Z);
            if (t < float.Epsilon && t > -float.Epsilon) // Line run parallel to 0 as no solution to equation
            {
                return false;
            }

            float y = ((normal1.X * s1v0.X + normal1.Y * s1v0.Y) - (normal1.X * s0v0.X + normal1.Y * s0v0.Y)) / t;
            t = (normal0.X * s1v0v1.X) + (normal0.Y * s1v0v1.Y) + (normal0.Z * s1v0v1.Z);
            float x = ((normal0.X * s0v0.X + normal0.Y * s0v0.Y) - (normal0.X * s1v0.X + normal0.Y * s1v0.Y)) / t;

            if (y >= 0 && y <= 1 && x >= 0 && x <= 1)
            {
                // Calculate the intersection point.
                interPt.X = s0v0.X + s0v0v1.X * y;
                interPt.Y = s0v0.Y + s0v0v1.Y * y;
                interPt.Z = s0v0.Z + s0v0v1.Z * y;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test if a pair of line segments are intersecting and returns the intersection point.
        /// </summary>
        /// <param name="s0v0">Starting vertex line segment.</param>
        /// <param name="s0v1">Ending vertex of segment 0.</param>
        /// <param name="normal0">Normal of s0v0-s0v1 surface.</param>
        /// <param name="s1v0">Vertex 0 of segment 1.</param>
        /// <param name="s1v1">Vertex 1 of segment 1.</param>
        /// <param name="normal1">Normal of s1v0-s1v1 surface.</param>
        /// <param name="interPt">Returns the intersecting point if the segments are intersecting.</param>        
        /// <returns>TRUE if the segment are intersecting otherwise false.</returns>
        public static bool SegmentToSegmentIntersectionPt(ref Vector3 s0v0, ref Vector3 s0v1, ref Vector3 normal0, ref Vector3 s1v0, ref Vector3 s1v1, ref Vector3 normal1, out Vector3 interPt)
        {
            interPt = Vector3.Zero;

            Vector3 s0v0v1;
            s0v0v1.X = s0v1.X - s0v0.X;
            s0v0v1.Y = s0v1.Y - s0v0.Y;
            s0v0v1.Z = s0v1.Z - s0v0.Z;
            Vector3 s1v0v1;
            s1v0v1.X = s1v1.X - s1v0.X;
            s1v0v1.Y = s1v1.Y - s1v0.Y;
            s1v0v1.Z = s1v1.Z - s1v0.Z;

            float t = (normal1.X * s0v0v1.X + normal1.Y * s0v0v1.Y + normal1.Z * s0v0v1.Z);
            if (t < float.Epsilon && t > -float.Epsilon) // Line segment run parallel to 0 as no solution to equation
            {
                return false;
            }

            float y = ( (normal1.X * s1v0.X + normal1.Y * s1v0.Y) - (normal1.X * s0v0.X + normal1.Y * s0v0.Y) ) / t;
            t = (normal0.X * s1v0v1.X) + (normal0.Y * s1v0v1.Y) + (normal0.Z * s1v0v1.Z);
            float x = ((normal0.X * s0v0.X + normal0.Y * s0v0.Y) - (normal0.X * s1v0.X + normal0.Y * s1v0.Y)) / t;

            if (y >= -float.Epsilon && y <= 1 && x >= -float.Epsilon && x <= 1)
            {
                // Calculate the intersection point.
                interPt.X = s0v0.X + s0v0v1.X * y;
                interPt.Y = s0v0.Y + s0v0v1.Y * y;
                interPt.Z = s0v0.Z + s0v0v1.Z * y;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the if the line segment v0 to v1 intersects the sphere.
        /// </summary>
        public static bool SegmentToSphereIntersection(ref Vector3 v0, ref Vector3 v1, ref Vector3 sphereCenter, float sphereRadius)
        {
            // Calculate the parametric equation for the line segment. v0 + (v1 - v0)t.
            Vector3 vector;
            Vector3.Subtract(ref v1, ref v0, out vector); 

            float deltaX = v0.X - sphereCenter.X;
            float deltaY = v0.Y - sphereCenter.Y;
            float deltaZ = v0.Z - sphereCenter.Z;

            // Calculate the parametric equation for the circle to calculate the intersection points.
            float a = vector.X * vector.X + vector.Y * vector.Y + vector.Z * vector.Z;
            float b = 2.0f * (vector.X * deltaX + vector.Y * deltaY + vector.Z * deltaZ);
            float c = deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ - sphereRadius * sphereRadius;

            // Calculate the discriminant in the quadratic formula.
            float discriminant = b * b - 4.0f * a * c;

            // Return only the intersection point in the distance. With the discrimminant of a circle will only have 0, 1 or 2 intersection points.
            float interPtXpos0, interPtXpos1;

            float sqrtDisriminant = (float)Math.Sqrt(discriminant);

            if (discriminant > 0)
            {
                // Have only 2 intersection points.
                interPtXpos0 = (-b + sqrtDisriminant) / (2.0f * a);
                interPtXpos1 = (-b - sqrtDisriminant) / (2.0f * a);

                if ((interPtXpos0 >= 0.0f && interPtXpos0 <= 1.0f) || (interPtXpos1 >= 0.0f && interPtXpos1 <= 1.0f))
                {
                    return true;
                }
                return false;               
            }
            else if (discriminant < 0)
            {
                // Have no intersection points.
                return false;                
            }
            else
            {
                // Have only one intersection point.
                interPtXpos0 = -b / (2.0f * a);
                if (interPtXpos0 >= 0.0f && interPtXpos0 <= 1.0f)
                {
                    return true;
                }
                return false;   
            }
        }

        /// <summary>
        /// Calculates if 2 spheres are intersecting each other.
        /// </summary>
        public static bool SphereToSphereIntersection(ref Vector3 sphere0Center, float sphere0Radius, ref Vector3 sphere1Center, float sphere1Radius)
        {
            // Calculate the distance between both spheres. By using each axis separately.
            float distanceSqr;
            float deltaX = sphere1Center.X - sphere0Center.X; 
            deltaX *= deltaX;
            float deltaY = sphere1Center.Y - sphere0Center.Y;
            deltaY *= deltaY;
            float deltaZ = sphere1Center.Z - sphere0Center.Z;
            deltaZ *= deltaZ;
            distanceSqr = deltaX + deltaY + deltaZ;
            float totalRadius = sphere0Radius + sphere1Radius;
            totalRadius *= totalRadius;

            if (distanceSqr <= totalRadius)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Computes the angle in radians between 2 vector of any dimension.
        /// </summary>
        /// <param name="vector0">Vector to compute angle with.</param>
        /// <param name="vector1">Vector to compute angle with.</param>
        /// <returns>The angle in radians between the 2 vectors.</returns>
        public static double AngleBetweenVectors(Vector3 vector0, Vector3 vector1)
        {
            float vectorsDotProduct;
            Vector3.Dot(ref vector0, ref vector1, out vectorsDotProduct);
            float vectorsLengthMulti = vector0.Length() * vector1.Length();
            return Math.Acos(vectorsDotProduct / vectorsLengthMulti);
        }

        /// <summary>
        /// Determines if a point is on the faceing direction of a plane given a vertex of that plane and the normal for that plane.
        /// </summary>
        /// <param name="point">Point to classify.</param>
        /// <param name="planePoint">Point on the plane.</param>
        /// <param name="planeNormal">Normal of the plane.</param>
        /// <returns>ClassifyResult.CR_FRONT if in front of plane, ClassifyResult.CR_BACK if point is behind plane, ClassifyResult.CR_INTERSECT if point is on the plane.</returns>
        public static ClassifyResult PointToPlaneClassification(ref Vector3 point, ref Vector3 planePoint, ref Vector3 planeNormal)
        {
            Vector3 pointToPlane;
            Vector3.Subtract(ref planePoint, ref point, out pointToPlane);
            float distance;
            Vector3.Dot(ref pointToPlane, ref planeNormal, out distance);
            // Determine the side that the point is on the plane by the distance calculation result.
            if (distance < -0.001f)
                return ClassifyResult.CR_FRONT;
            else if (distance > 0.001f)
                return ClassifyResult.CR_BACK;
            else
                return ClassifyResult.CR_INTERSECT;
        }

        public static void ComputeReflectionVector(ref Vector3 incidentVector, ref Vector3 surfaceNormal, out Vector3 reflectionVector)
        {
            Vector3 projectOnNormal;
            float scale = surfaceNormal.X * incidentVector.X + surfaceNormal.Y * incidentVector.Y + surfaceNormal.Z * incidentVector.Z;
            projectOnNormal.X = surfaceNormal.X * scale;
            projectOnNormal.Y = surfaceNormal.Y * scale;
            projectOnNormal.Z = surfaceNormal.Z * scale;
            Vector3 projectOnSurface;
            projectOnSurface.X = incidentVector.X - projectOnNormal.X;
            projectOnSurface.Y = incidentVector.Y - projectOnNormal.Y;
            projectOnSurface.Z = incidentVector.Z - projectOnNormal.Z;
            reflectionVector = Vector3.Zero;
            reflectionVector.X = projectOnSurface.X - projectOnNormal.X;
            reflectionVector.Y = projectOnSurface.Y - projectOnNormal.Y;
            reflectionVector.Z = projectOnSurface.Z - projectOnNormal.Z;
        }

        /// <summary>
        /// Rotates a point around a given axis by N degrees.
        /// </summary>
        /// <param name="point">Point to rotate.</param>
        /// <param name="axis">Axis to rotate point around.</param>
        /// <param name="angle">Angle in degrees to rotate axis by.</param>
        /// <param name="axisPosition">Axis position in world coordinates.</param>
        public static void RotatePointAroundPositionedAxisBy(ref Vector3 point, ref Vector3 axis, ref Vector3 axisPosition, float angle)
        {
            Matrix matrixTranslationToOrigin,rotate,matrixTranslationToWorld, combined;
            Vector3 invDistance;
            Vector3.Negate(ref axisPosition, out invDistance);
            Matrix.CreateTranslation(ref invDistance, out matrixTranslationToOrigin);
            Matrix.CreateFromAxisAngle(ref axis, MathHelper.ToRadians(angle), out rotate);
            Matrix.CreateTranslation(ref axisPosition, out matrixTranslationToWorld);
            Matrix.Multiply(ref matrixTranslationToOrigin, ref rotate, out combined);
            Matrix.Multiply(ref combined, ref matrixTranslationToWorld, out combined);
            Vector3.Transform(ref point, ref combined, out point);
        }

    }
}
