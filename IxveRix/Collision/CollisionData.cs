using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameHelpers;
using IxveRix.Graphics;

namespace IxveRix.Collision
{
    /// <summary>
    /// The 2D collision outline of a model in the XY plane (the plane the game is played in): vertices,
    /// segments with outward normals and a bounding sphere. The instance held by a ModelLoader is the
    /// template in model space; every GameObject copies it and keeps it in world space.
    /// </summary>
    public class CollisionData
    {
        #region Properties and Members

        /// <summary>
        /// The vertices of the outline.
        /// </summary>
        public Vector3[] Vertices;

        /// <summary>
        /// The segments of the outline.
        /// </summary>
        public CollisionSegment[] CollisionSegments;

        /// <summary>
        /// The sphere bounding the outline.
        /// </summary>
        public BoundingSphere BoundingSphere;

        // the vertices and the sphere centre before the last Update, for the swept test.
        Vector3[] previousVertices;
        Vector3 previousCenter;

        // a contact is pushed this far beyond the surface it crossed.
        const float pushBackMargin = 0.1f;

        // normals whose sum is shorter than this cancel out.
        const float cancelTolerance = 0.001f;

        #endregion

        #region Initialization

        /// <summary>
        /// Builds the collision outline from a model's geometry: the edges that bound the triangles facing +Z,
        /// projected onto the XY plane.
        /// </summary>
        public CollisionData(Model model)
        {
            Matrix[] boneTransforms = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(boneTransforms);

            List<Vector3> vertices = new List<Vector3>();
            // boundary edges: key of the vertex pair -> the edge and the third vertex of its triangle
            Dictionary<int, int[]> edges = new Dictionary<int, int[]>();
            List<int> edgeOrder = new List<int>();
            int[] triangle = new int[3];

            foreach (ModelMesh mesh in model.Meshes)
            {
                VertexPositionNormalTexture[] meshVertices = new VertexPositionNormalTexture[mesh.VertexBuffer.SizeInBytes / VertexPositionNormalTexture.SizeInBytes];
                mesh.VertexBuffer.GetData<VertexPositionNormalTexture>(meshVertices);
                short[] indices = new short[mesh.IndexBuffer.SizeInBytes / sizeof(short)];
                mesh.IndexBuffer.GetData<short>(indices);
                Matrix transform = boneTransforms[mesh.ParentBone.Index];

                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    int firstVertex = part.StreamOffset / part.VertexStride + part.BaseVertex;
                    for (int p = 0; p < part.PrimitiveCount; p++)
                    {
                        Vector3 faceNormal = Vector3.Zero, normal;
                        for (int k = 0; k < 3; k++)
                        {
                            Vector3.TransformNormal(ref meshVertices[firstVertex + indices[part.StartIndex + p * 3 + k]].Normal, ref transform, out normal);
                            Vector3.Add(ref faceNormal, ref normal, out faceNormal);
                        }
                        if (faceNormal.Z <= 0.0f)
                            continue; // not facing +Z

                        for (int k = 0; k < 3; k++)
                        {
                            Vector3 position;
                            Vector3.Transform(ref meshVertices[firstVertex + indices[part.StartIndex + p * 3 + k]].Position, ref transform, out position);
                            triangle[k] = AddVertex(vertices, position);
                        }
                        if (triangle[0] == triangle[1] || triangle[1] == triangle[2] || triangle[2] == triangle[0])
                            continue; // flat in XY

                        for (int k = 0; k < 3; k++)
                        {
                            int a = triangle[k], b = triangle[(k + 1) % 3];
                            int key = Math.Min(a, b) * 65536 + Math.Max(a, b);
                            if (edges.ContainsKey(key))
                                edges.Remove(key); // shared by two triangles: inside the outline
                            else
                            {
                                edges[key] = new int[] { a, b, triangle[(k + 2) % 3] };
                                edgeOrder.Add(key);
                            }
                        }
                    }
                }
            }

            Vertices = vertices.ToArray();
            previousVertices = (Vector3[])Vertices.Clone();

            List<CollisionSegment> segments = new List<CollisionSegment>();
            foreach (int key in edgeOrder)
            {
                int[] edge;
                if (!edges.TryGetValue(key, out edge))
                    continue;
                edges.Remove(key);

                Vector3 v0 = Vertices[edge[0]], v1 = Vertices[edge[1]];
                Vector3 normal = new Vector3(v0.Y - v1.Y, v1.X - v0.X, 0.0f);
                normal.Normalize();
                // outward: away from the rest of the triangle
                if (Vector3.Dot(normal, Vertices[edge[2]] - v0) > 0.0f)
                    normal = -normal;
                segments.Add(new CollisionSegment((short)edge[0], (short)edge[1], normal));
            }
            CollisionSegments = segments.ToArray();

            if (Vertices.Length > 0)
            {
                Vector3 min = Vertices[0], max = Vertices[0];
                for (int i = 1; i < Vertices.Length; i++)
                {
                    min.X = Math.Min(min.X, Vertices[i].X);
                    min.Y = Math.Min(min.Y, Vertices[i].Y);
                    max.X = Math.Max(max.X, Vertices[i].X);
                    max.Y = Math.Max(max.Y, Vertices[i].Y);
                }
                BoundingSphere.Center = (min + max) / 2.0f;
                for (int i = 0; i < Vertices.Length; i++)
                    BoundingSphere.Radius = Math.Max(BoundingSphere.Radius, Vector3.Distance(BoundingSphere.Center, Vertices[i]));
            }
            previousCenter = BoundingSphere.Center;
        }

        /// <summary>
        /// Creates a deep copy of a collision data template.
        /// </summary>
        public CollisionData(CollisionData template)
        {
            Vertices = (Vector3[])template.Vertices.Clone();
            previousVertices = (Vector3[])template.previousVertices.Clone();
            CollisionSegments = (CollisionSegment[])template.CollisionSegments.Clone();
            BoundingSphere = template.BoundingSphere;
            previousCenter = template.previousCenter;
        }

        /// <summary>
        /// Returns the index of the vertex at the XY position of position, adding it (with Z = 0) if new.
        /// </summary>
        static int AddVertex(List<Vector3> vertices, Vector3 position)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                if (Math.Abs(vertices[i].X - position.X) < 0.0001f && Math.Abs(vertices[i].Y - position.Y) < 0.0001f)
                    return i;
            }
            vertices.Add(new Vector3(position.X, position.Y, 0.0f));
            return vertices.Count - 1;
        }

        #endregion

        #region Destruction

        /// <summary>
        /// Releases the arrays.
        /// </summary>
        public void Dispose()
        {
            Vertices = null;
            previousVertices = null;
            CollisionSegments = null;
        }

        #endregion

        #region Transformation

        /// <summary>
        /// Keeps the current vertices as the previous ones, then transforms the loader's template to world space.
        /// </summary>
        /// <param name="loader">the loader holding the template in model space.</param>
        /// <param name="world">the world matrix of the object.</param>
        /// <param name="orientation">the orientation matrix of the object, for the segment normals.</param>
        /// <param name="scale">the scale of the object, for the bounding sphere radius.</param>
        public void Update(ModelLoader loader, ref Matrix world, ref Matrix orientation, float scale)
        {
            CollisionData template = loader.CollisionData;

            Vector3[] swap = previousVertices;
            previousVertices = Vertices;
            Vertices = swap;
            for (int i = 0; i < Vertices.Length; i++)
                Vector3.Transform(ref template.Vertices[i], ref world, out Vertices[i]);

            for (int i = 0; i < CollisionSegments.Length; i++)
            {
                Vector3.TransformNormal(ref template.CollisionSegments[i].Normal, ref orientation, out CollisionSegments[i].Normal);
                CollisionSegments[i].Normal.Normalize();
            }

            previousCenter = BoundingSphere.Center;
            Vector3.Transform(ref template.BoundingSphere.Center, ref world, out BoundingSphere.Center);
            BoundingSphere.Radius = template.BoundingSphere.Radius * scale;
        }

        #endregion

        #region Collision Detection

        /// <summary>
        /// Tests the segments of this outline against those of other, in their current positions.
        /// </summary>
        /// <param name="other">the outline to test against.</param>
        /// <param name="intersectionPoints">the points where segments cross (null when there is no collision).</param>
        /// <param name="normals">the normals of other's segments at those points, the response for this object.</param>
        /// <param name="averageNormal">the direction this object is pushed in (see Push).</param>
        /// <returns>true if the outlines intersect.</returns>
        public bool CollidesWith(CollisionData other, out List<Vector3> intersectionPoints, out List<Vector3> normals, out Vector3 averageNormal)
        {
            List<Vector3> normalsOfThis;
            bool collides = Intersect(other, out intersectionPoints, out normalsOfThis, out normals);
            averageNormal = Push(normals, normalsOfThis);
            return collides;
        }

        /// <summary>
        /// Tests the segments of this outline against those of other, in their current positions, and returns the
        /// response of both objects.
        /// </summary>
        /// <param name="other">the outline to test against.</param>
        /// <param name="intersectionPoints">the points where segments cross (null when there is no collision).</param>
        /// <param name="normalsForOther">the normals of this outline's segments at those points, the response for other.</param>
        /// <param name="averageNormalForOther">the direction other is pushed in (see Push).</param>
        /// <param name="normalsForThis">the normals of other's segments at those points, the response for this object.</param>
        /// <param name="averageNormalForThis">the direction this object is pushed in (see Push).</param>
        /// <returns>true if the outlines intersect.</returns>
        public bool CollidesWith(CollisionData other, out List<Vector3> intersectionPoints, out List<Vector3> normalsForOther, out Vector3 averageNormalForOther,
            out List<Vector3> normalsForThis, out Vector3 averageNormalForThis)
        {
            bool collides = Intersect(other, out intersectionPoints, out normalsForOther, out normalsForThis);
            averageNormalForOther = Push(normalsForOther, normalsForThis);
            averageNormalForThis = Push(normalsForThis, normalsForOther);
            return collides;
        }

        /// <summary>
        /// Swept test: do the paths of this outline's vertices, from their previous to their current position,
        /// enter other through its segments (an object that passed through another in one frame)?
        /// </summary>
        /// <param name="other">the outline to test against.</param>
        /// <param name="intersectionPoints">the points where the paths cross other's segments (null when false).</param>
        /// <param name="averageNormal">the push-back vector that brings the deepest vertex back out of other.</param>
        /// <returns>true if a vertex entered other.</returns>
        public bool PrevCurrCollideWith(CollisionData other, out List<Vector3> intersectionPoints, out Vector3 averageNormal)
        {
            intersectionPoints = null;
            averageNormal = Vector3.Zero;

            // the paths are taken relative to other, which may have moved too
            Vector3 otherMoved, previous;
            Vector3.Subtract(ref other.BoundingSphere.Center, ref other.previousCenter, out otherMoved);
            Vector3.Add(ref previousCenter, ref otherMoved, out previous);
            float moved;
            Vector3.Distance(ref previous, ref BoundingSphere.Center, out moved);
            if (!MathGeometry.SphereToSphereIntersection(ref BoundingSphere.Center, BoundingSphere.Radius + moved, ref other.BoundingSphere.Center, other.BoundingSphere.Radius))
                return false;

            Vector3 path, pathNormal, interPt, toSurface;
            float depth = 0.0f, distance;
            for (int i = 0; i < Vertices.Length; i++)
            {
                Vector3.Add(ref previousVertices[i], ref otherMoved, out previous);
                Vector3.Subtract(ref Vertices[i], ref previous, out path);
                pathNormal = new Vector3(-path.Y, path.X, 0.0f);
                for (int j = 0; j < other.CollisionSegments.Length; j++)
                {
                    CollisionSegment segment = other.CollisionSegments[j];
                    if (Vector3.Dot(path, segment.Normal) < 0.0f && MathGeometry.SegmentToSegmentIntersection(ref previous, ref Vertices[i], ref pathNormal,
                        ref other.Vertices[segment.V0], ref other.Vertices[segment.V1], ref segment.Normal, out interPt))
                    {
                        if (intersectionPoints == null)
                            intersectionPoints = new List<Vector3>(2);
                        intersectionPoints.Add(interPt);
                        Vector3.Add(ref averageNormal, ref segment.Normal, out averageNormal);

                        Vector3.Subtract(ref interPt, ref Vertices[i], out toSurface);
                        Vector3.Dot(ref toSurface, ref segment.Normal, out distance);
                        depth = Math.Max(depth, distance);
                    }
                }
            }
            if (intersectionPoints == null)
                return false;

            if (averageNormal.Length() > 0.0f)
                averageNormal.Normalize();
            Vector3.Multiply(ref averageNormal, depth + pushBackMargin, out averageNormal);
            return true;
        }

        /// <summary>
        /// Crosses every segment of this outline with every segment of other (after a bounding sphere test).
        /// </summary>
        bool Intersect(CollisionData other, out List<Vector3> intersectionPoints, out List<Vector3> normalsOfThis, out List<Vector3> normalsOfOther)
        {
            intersectionPoints = normalsOfThis = normalsOfOther = null;
            if (!MathGeometry.SphereToSphereIntersection(ref BoundingSphere.Center, BoundingSphere.Radius, ref other.BoundingSphere.Center, other.BoundingSphere.Radius))
                return false;

            Vector3 interPt;
            for (int i = 0; i < CollisionSegments.Length; i++)
            {
                for (int j = 0; j < other.CollisionSegments.Length; j++)
                {
                    if (MathGeometry.SegmentToSegmentIntersection(ref Vertices[CollisionSegments[i].V0], ref Vertices[CollisionSegments[i].V1], ref CollisionSegments[i].Normal,
                        ref other.Vertices[other.CollisionSegments[j].V0], ref other.Vertices[other.CollisionSegments[j].V1], ref other.CollisionSegments[j].Normal, out interPt))
                    {
                        if (intersectionPoints == null)
                        {
                            intersectionPoints = new List<Vector3>(2);
                            normalsOfThis = new List<Vector3>(2);
                            normalsOfOther = new List<Vector3>(2);
                        }
                        intersectionPoints.Add(interPt);
                        normalsOfThis.Add(CollisionSegments[i].Normal);
                        normalsOfOther.Add(other.CollisionSegments[j].Normal);
                    }
                }
            }
            return intersectionPoints != null;
        }

        /// <summary>
        /// Returns the unit average of a list of normals (zero for a null list, or where they cancel).
        /// </summary>
        static Vector3 Average(List<Vector3> normals)
        {
            Vector3 sum = Vector3.Zero;
            if (normals != null)
            {
                for (int i = 0; i < normals.Count; i++)
                    sum += normals[i];
                if (sum.Length() > cancelTolerance)
                    sum.Normalize();
                else
                    sum = Vector3.Zero;
            }
            return sum;
        }

        /// <summary>
        /// The direction an outline is pushed in: the unit average of the normals that push it, or, where they cancel
        /// (its face, wider than what it hits, crosses both sides of it), the reverse of its own crossed segments' normals.
        /// </summary>
        static Vector3 Push(List<Vector3> pushing, List<Vector3> own)
        {
            Vector3 push = Average(pushing);
            return push.Length() > 0.0f ? push : -Average(own);
        }

        #endregion
    }
}
