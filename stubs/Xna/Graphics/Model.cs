// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md), and the game's models are missing. Every model is blank boxes
// (ContentManager gives their size): one bone, one mesh, one part, with vertex and index data.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Microsoft.Xna.Framework.Graphics
{
    #region Model
    /// <summary>A model placeholder: blank boxes of the same size at one or more centres.</summary>
    public class Model
    {
        // Per face: normal axis and sign, then the right (u) and up (v) axes seen from outside.
        private static readonly int[][] faces =
        {
            new[] { 0, 1, 1, 2 }, new[] { 0, -1, 2, 1 },
            new[] { 1, 1, 2, 0 }, new[] { 1, -1, 0, 2 },
            new[] { 2, 1, 0, 1 }, new[] { 2, -1, 1, 0 }
        };

        /// <summary>Creates a box of the given half extents at each centre, all in one mesh.</summary>
        internal Model(Vector3 halfExtents, params Vector3[] centres)
        {
            VertexPositionNormalTexture[] vertices = new VertexPositionNormalTexture[24 * centres.Length];
            short[] indices = new short[36 * centres.Length];
            int[] su = { -1, 1, 1, -1 }, sv = { 1, 1, -1, -1 };
            float[] half = { halfExtents.X, halfExtents.Y, halfExtents.Z };
            for (int f = 0; f < 6 * centres.Length; f++)
            {
                int[] face = faces[f % 6];
                for (int c = 0; c < 4; c++)
                {
                    float[] p = new float[3], n = new float[3];
                    n[face[0]] = face[1];
                    p[face[0]] = half[face[0]] * face[1];
                    p[face[2]] = half[face[2]] * su[c];
                    p[face[3]] = half[face[3]] * sv[c];
                    vertices[f * 4 + c] = new VertexPositionNormalTexture(new Vector3(p[0], p[1], p[2]) + centres[f / 6], new Vector3(n[0], n[1], n[2]));
                }
                // Two clockwise triangles seen from outside, as XNA content is wound.
                short b = (short)(f * 4);
                short[] quad = { b, (short)(b + 1), (short)(b + 2), b, (short)(b + 2), (short)(b + 3) };
                quad.CopyTo(indices, f * 6);
            }

            ModelBone bone = new ModelBone();
            ModelMeshPart part = new ModelMeshPart(new BasicEffect(null, null), 12 * centres.Length);
            ModelMesh mesh = new ModelMesh(bone, part,
                new VertexBuffer(MemoryMarshal.AsBytes(vertices.AsSpan()).ToArray()),
                new IndexBuffer(MemoryMarshal.AsBytes(indices.AsSpan()).ToArray()),
                Enclose(vertices));
            Bones = new ModelBoneCollection(new[] { bone });
            Meshes = new ModelMeshCollection(new[] { mesh });
        }

        /// <summary>The sphere centred on the middle of the vertices' box that reaches the farthest vertex.</summary>
        private static BoundingSphere Enclose(VertexPositionNormalTexture[] vertices)
        {
            Vector3 min = new Vector3(float.MaxValue), max = new Vector3(float.MinValue);
            foreach (VertexPositionNormalTexture v in vertices)
            {
                min = new Vector3(Math.Min(min.X, v.Position.X), Math.Min(min.Y, v.Position.Y), Math.Min(min.Z, v.Position.Z));
                max = new Vector3(Math.Max(max.X, v.Position.X), Math.Max(max.Y, v.Position.Y), Math.Max(max.Z, v.Position.Z));
            }
            BoundingSphere sphere = new BoundingSphere { Center = (min + max) / 2 };
            foreach (VertexPositionNormalTexture v in vertices)
                sphere.Radius = Math.Max(sphere.Radius, Vector3.Distance(sphere.Center, v.Position));
            return sphere;
        }

        /// <summary>The model's bones.</summary>
        public ModelBoneCollection Bones { get; private set; }

        /// <summary>The model's meshes.</summary>
        public ModelMeshCollection Meshes { get; private set; }

        /// <summary>Copies each bone's transform relative to the model into an array.</summary>
        public void CopyAbsoluteBoneTransformsTo(Matrix[] destinationBoneTransforms)
        {
            for (int i = 0; i < Bones.Count; i++)
                destinationBoneTransforms[i] = Bones[i].Transform;
        }
    }

    /// <summary>A bone of a model.</summary>
    public class ModelBone
    {
        internal ModelBone()
        {
            Transform = Matrix.Identity;
        }

        /// <summary>Index in the model's bones.</summary>
        public int Index { get; internal set; }

        /// <summary>Transform relative to the parent bone.</summary>
        public Matrix Transform { get; set; }
    }

    /// <summary>The bones of a model.</summary>
    public class ModelBoneCollection : ReadOnlyCollection<ModelBone>
    {
        internal ModelBoneCollection(IList<ModelBone> bones) : base(bones) { }
    }
    #endregion

    #region Meshes
    /// <summary>A mesh of a model; drawing it counts it on the display.</summary>
    public class ModelMesh
    {
        internal ModelMesh(ModelBone parentBone, ModelMeshPart part, VertexBuffer vertexBuffer, IndexBuffer indexBuffer, BoundingSphere boundingSphere)
        {
            ParentBone = parentBone;
            MeshParts = new ModelMeshPartCollection(new[] { part });
            VertexBuffer = vertexBuffer;
            IndexBuffer = indexBuffer;
            BoundingSphere = boundingSphere;
        }

        /// <summary>Sphere enclosing the mesh.</summary>
        public BoundingSphere BoundingSphere { get; private set; }
        /// <summary>The bone the mesh hangs on.</summary>
        public ModelBone ParentBone { get; private set; }
        /// <summary>The mesh's parts.</summary>
        public ModelMeshPartCollection MeshParts { get; private set; }
        /// <summary>Vertices of the mesh.</summary>
        public VertexBuffer VertexBuffer { get; private set; }
        /// <summary>Indices of the mesh.</summary>
        public IndexBuffer IndexBuffer { get; private set; }

        /// <summary>Draws the mesh (counted on the display).</summary>
        public void Draw(SaveStateMode saveStateMode)
        {
            Display.CountMesh();
        }
    }

    /// <summary>The meshes of a model.</summary>
    public class ModelMeshCollection : ReadOnlyCollection<ModelMesh>
    {
        internal ModelMeshCollection(IList<ModelMesh> meshes) : base(meshes) { }
    }

    /// <summary>A part of a mesh: a range of triangles with one effect.</summary>
    public class ModelMeshPart
    {
        internal ModelMeshPart(Effect effect, int primitiveCount)
        {
            Effect = effect;
            PrimitiveCount = primitiveCount;
        }

        /// <summary>Effect the part is drawn with.</summary>
        public Effect Effect { get; set; }
        /// <summary>Number of triangles.</summary>
        public int PrimitiveCount { get; private set; }
        /// <summary>First index.</summary>
        public int StartIndex { get { return 0; } }
        /// <summary>Offset added to each index.</summary>
        public int BaseVertex { get { return 0; } }
        /// <summary>Offset in the vertex buffer, in bytes.</summary>
        public int StreamOffset { get { return 0; } }
        /// <summary>Size of a vertex in bytes.</summary>
        public int VertexStride { get { return VertexPositionNormalTexture.SizeInBytes; } }
    }

    /// <summary>The parts of a mesh.</summary>
    public class ModelMeshPartCollection : ReadOnlyCollection<ModelMeshPart>
    {
        internal ModelMeshPartCollection(IList<ModelMeshPart> parts) : base(parts) { }
    }
    #endregion

    #region Buffers
    /// <summary>The data of a vertex or index buffer, kept as bytes.</summary>
    public abstract class MeshBuffer : GraphicsResource
    {
        private readonly byte[] data;

        internal MeshBuffer(byte[] data)
        {
            this.data = data;
        }

        /// <summary>Size of the data in bytes.</summary>
        public int SizeInBytes { get { return data.Length; } }

        /// <summary>Copies the first elements into an array.</summary>
        public void GetData<T>(T[] data) where T : struct
        {
            MemoryMarshal.Cast<byte, T>(this.data).Slice(0, data.Length).CopyTo(data);
        }

        /// <summary>Copies elementCount elements, one every vertexStride bytes from offsetInBytes on, into data from startIndex on.</summary>
        public void GetData<T>(int offsetInBytes, T[] data, int startIndex, int elementCount, int vertexStride) where T : struct
        {
            for (int i = 0; i < elementCount; i++)
                data[startIndex + i] = MemoryMarshal.Read<T>(this.data.AsSpan(offsetInBytes + i * vertexStride));
        }
    }

    /// <summary>Vertex data of a mesh.</summary>
    public class VertexBuffer : MeshBuffer
    {
        internal VertexBuffer(byte[] data) : base(data) { }
    }

    /// <summary>Index data of a mesh.</summary>
    public class IndexBuffer : MeshBuffer
    {
        internal IndexBuffer(byte[] data) : base(data) { }
    }
    #endregion
}
