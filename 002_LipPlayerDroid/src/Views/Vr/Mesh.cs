using System;
using Android.Opengl;
using Java.Nio;
using Lip.Player.Views.Components;

namespace Lip.VrComponent.Droid.Views.Vr
{
    /// <summary>
    /// The inside of a sphere (or half sphere) that a 360° or 180° movie is projected on, as a
    /// list of triangles with one set of texture coordinates for each eye.
    /// </summary>
    public class Mesh
    {
        const int CoordsPerVertex = 3;
        const int TexCoordsPerVertex = 2;

        Mesh(float[] positions, float[] leftTexCoords, float[] rightTexCoords)
        {
            Positions = positions;
            LeftTexCoords = leftTexCoords;
            RightTexCoords = rightTexCoords;
            positionBuffer = FloatBuffer.Wrap(positions);
            leftTexCoordBuffer = FloatBuffer.Wrap(leftTexCoords);
            rightTexCoordBuffer = FloatBuffer.Wrap(rightTexCoords);
        }

        readonly FloatBuffer positionBuffer;
        readonly FloatBuffer leftTexCoordBuffer;
        readonly FloatBuffer rightTexCoordBuffer;

        /// <summary>x, y, z of each vertex; the viewer sits at the centre.</summary>
        public float[] Positions { get; }

        /// <summary>u, v of each vertex in the left eye's (or the only) picture.</summary>
        public float[] LeftTexCoords { get; }

        /// <summary>u, v of each vertex in the right eye's picture.</summary>
        public float[] RightTexCoords { get; }

        public int VertexCount => Positions.Length / CoordsPerVertex;

        /// <summary>
        /// A sphere of the given radius cut into latitudes x longitudes quads, each two triangles.
        /// Sphere360 spans all around, Sphere180 the front half; both span from the floor to the
        /// sky. The frame's pictures are mapped per eye as texture says: the whole frame for both
        /// eyes, the top/bottom halves, or the left/right halves.
        /// </summary>
        public static Mesh CreateSphericalMesh(float radius, int latitudes, int longitudes, VrMovieMesh mesh, VrMovieTexture texture)
        {
            double horizontalFov = mesh == VrMovieMesh.Sphere180 ? Math.PI : 2 * Math.PI;
            double verticalFov = Math.PI;
            int vertexCount = latitudes * longitudes * 6;
            var positions = new float[vertexCount * CoordsPerVertex];
            var left = new float[vertexCount * TexCoordsPerVertex];
            var right = new float[vertexCount * TexCoordsPerVertex];

            // Corners of a quad as (longitude step, latitude step), in two counter-clockwise
            // triangles as seen from the centre.
            int[,] corners = { { 0, 0 }, { 1, 0 }, { 0, 1 }, { 0, 1 }, { 1, 0 }, { 1, 1 } };
            int n = 0;
            for (int j = 0; j < latitudes; j++)
            {
                for (int i = 0; i < longitudes; i++)
                {
                    for (int c = 0; c < 6; c++, n++)
                    {
                        double u = (double)(i + corners[c, 0]) / longitudes;
                        double v = (double)(j + corners[c, 1]) / latitudes;
                        // Longitude runs from the left edge of the picture to its right edge,
                        // centred straight ahead (-z); latitude from the sky (v = 0) down.
                        double theta = (u - 0.5) * horizontalFov;
                        double phi = (0.5 - v) * verticalFov;
                        positions[n * 3] = (float)(radius * Math.Sin(theta) * Math.Cos(phi));
                        positions[n * 3 + 1] = (float)(radius * Math.Sin(phi));
                        positions[n * 3 + 2] = (float)(-radius * Math.Cos(theta) * Math.Cos(phi));

                        switch (texture)
                        {
                            case VrMovieTexture.StereoTopBottom:
                                setTexCoord(left, n, u, v * 0.5);
                                setTexCoord(right, n, u, 0.5 + v * 0.5);
                                break;
                            case VrMovieTexture.StereoLeftRight:
                                setTexCoord(left, n, u * 0.5, v);
                                setTexCoord(right, n, 0.5 + u * 0.5, v);
                                break;
                            default:
                                setTexCoord(left, n, u, v);
                                setTexCoord(right, n, u, v);
                                break;
                        }
                    }
                }
            }
            return new Mesh(positions, left, right);
        }

        static void setTexCoord(float[] texCoords, int vertex, double u, double v)
        {
            texCoords[vertex * 2] = (float)u;
            texCoords[vertex * 2 + 1] = (float)v;
        }

        /// <summary>
        /// Draws the mesh with the bound program, taking the right eye's picture when rightEye is
        /// set.
        /// </summary>
        public void Draw(int positionHandle, int texCoordHandle, bool rightEye)
        {
            GLES20.GlEnableVertexAttribArray(positionHandle);
            GLES20.GlVertexAttribPointer(positionHandle, CoordsPerVertex, GLES20.GlFloat, false, 0, positionBuffer);
            GLES20.GlEnableVertexAttribArray(texCoordHandle);
            GLES20.GlVertexAttribPointer(texCoordHandle, TexCoordsPerVertex, GLES20.GlFloat, false, 0, rightEye ? rightTexCoordBuffer : leftTexCoordBuffer);
            GLES20.GlDrawArrays(GLES20.GlTriangles, 0, VertexCount);
            GLES20.GlDisableVertexAttribArray(positionHandle);
            GLES20.GlDisableVertexAttribArray(texCoordHandle);
        }
    }
}
