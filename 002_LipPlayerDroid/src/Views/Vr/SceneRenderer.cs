/*
 * Draws a movie frame onto a mesh through GvrView's stereo-renderer callbacks, which run on the GL
 * thread. OnSurfaceCreated builds the shader program, looks up its attribute and uniform
 * locations, creates the texture and raises OnSceneReady. After that, OnNewFrame takes in the
 * newest decoded image and its transform once per frame, and OnDrawEye builds each eye's matrix
 * and draws. The rotation matrix is written by SetAdditionalRotation from any thread and read
 * while drawing, so both sides lock gate. OnRendererShutdown deletes the program, and Dispose
 * releases the texture.
 */
using System;
using Android.Opengl;
using Com.Google.VR.Sdk.Base;
using Javax.Microedition.Khronos.Egl;

namespace Lip.VrComponent.Droid.Views.Vr
{
    /// <summary>
    /// Draws the movie texture on the sphere mesh for each eye GvrView asks for. The scene is
    /// ready once the GL surface exists and the texture's surface can take a player's frames;
    /// OnSceneReady says so. A touch rotation can turn the sphere where no gyro tracks the head.
    /// </summary>
    public class SceneRenderer : Java.Lang.Object, GvrView.IStereoRenderer
    {
        /// <summary>
        /// Clip distances passed to eye.GetPerspective; any part of the mesh closer than 0.1 or
        /// farther than 100 units from the eye is cut off.
        /// </summary>
        const float ZNear = 0.1f;
        const float ZFar = 100f;

        /// <summary>
        /// Texture coordinates go through uTexMatrix so the transform that SurfaceTexture reports
        /// for each frame (flips, crop) is applied before sampling.
        /// </summary>
        const string VertexShader =
            "uniform mat4 uMvpMatrix;\n" +
            "uniform mat4 uTexMatrix;\n" +
            "attribute vec4 aPosition;\n" +
            "attribute vec4 aTexCoords;\n" +
            "varying vec2 vTexCoords;\n" +
            "void main() {\n" +
            "  gl_Position = uMvpMatrix * aPosition;\n" +
            "  vTexCoords = (uTexMatrix * aTexCoords).xy;\n" +
            "}\n";

        /// <summary>
        /// Frames from a SurfaceTexture live in a GL_TEXTURE_EXTERNAL_OES texture, which only a
        /// samplerExternalOES can read, so this extension is required.
        /// </summary>
        const string FragmentShader =
            "#extension GL_OES_EGL_image_external : require\n" +
            "precision mediump float;\n" +
            "uniform samplerExternalOES uTexture;\n" +
            "varying vec2 vTexCoords;\n" +
            "void main() {\n" +
            "  gl_FragColor = texture2D(uTexture, vTexCoords);\n" +
            "}\n";

        /// <summary>
        /// Guards rotation, which the setter may write from a UI thread while OnDrawEye reads it on
        /// the GL thread.
        /// </summary>
        readonly object gate = new object();
        readonly float[] rotation = new float[16];
        /// <summary>
        /// Written only in OnNewFrame on the GL thread, so it needs no lock; it stays identity
        /// until the first frame arrives.
        /// </summary>
        readonly float[] texMatrix = new float[16];
        /// <summary>
        /// The program and the handles below are 0 or stale until OnSurfaceCreated runs on a live
        /// GL context.
        /// </summary>
        int program;
        int positionHandle;
        int texCoordsHandle;
        int mvpMatrixHandle;
        int texMatrixHandle;
        int textureHandle;

        public SceneRenderer()
        {
            // Identity means no touch rotation and an untransformed texture until the first
            // SetAdditionalRotation call and the first frame.
            Matrix.SetIdentityM(rotation, 0);
            Matrix.SetIdentityM(texMatrix, 0);
        }

        public Mesh Mesh { get; set; }

        public Texture Texture { get; set; }

        /// <summary>In stereo mode the right eye sees the right eye's picture of the frame.</summary>
        public bool IsStereoMode { get; set; }

        public bool IsSceneReady { get; private set; }

        public event EventHandler OnSceneReady;

        /// <summary>Turns the scene by x degrees to the side and y degrees up or down.</summary>
        public void SetAdditionalRotation(double x, double y)
        {
            // For example, x = 90 and y = 0 give a 90-degree yaw about the Y axis and an identity
            // pitch.
            var yaw = new float[16];
            var pitch = new float[16];
            Matrix.SetRotateM(yaw, 0, (float)x, 0, 1, 0);
            Matrix.SetRotateM(pitch, 0, (float)y, 1, 0, 0);
            lock (gate)
            {
                // Sets rotation = pitch × yaw, so a vertex is yawed first and then pitched; each
                // call replaces the angles rather than adding to the last ones.
                Matrix.MultiplyMM(rotation, 0, pitch, 0, yaw, 0);
            }
        }

        public void OnSurfaceCreated(EGLConfig config)
        {
            program = GLES20.GlCreateProgram();
            GLES20.GlAttachShader(program, compileShader(GLES20.GlVertexShader, VertexShader));
            GLES20.GlAttachShader(program, compileShader(GLES20.GlFragmentShader, FragmentShader));
            GLES20.GlLinkProgram(program);
            var status = new int[1];
            GLES20.GlGetProgramiv(program, GLES20.GlLinkStatus, status, 0);
            if (status[0] == 0)
            {
                throw new InvalidOperationException("Linking the movie shader failed");
            }
            positionHandle = GLES20.GlGetAttribLocation(program, "aPosition");
            texCoordsHandle = GLES20.GlGetAttribLocation(program, "aTexCoords");
            mvpMatrixHandle = GLES20.GlGetUniformLocation(program, "uMvpMatrix");
            texMatrixHandle = GLES20.GlGetUniformLocation(program, "uTexMatrix");
            textureHandle = GLES20.GlGetUniformLocation(program, "uTexture");

            // Create runs here because the GL context is current on this thread; a Texture
            // assigned after this call is never created by this class.
            Texture?.Create();
            // The flag is set before the event fires, so a handler already sees IsSceneReady as
            // true; handlers run on the GL thread.
            IsSceneReady = true;
            OnSceneReady?.Invoke(this, EventArgs.Empty);
        }

        public void OnSurfaceChanged(int width, int height)
        {
        }

        /// <summary>Takes the newest movie frame into the texture.</summary>
        public void OnNewFrame(HeadTransform headTransform)
        {
            // UpdateTexImage must run on the GL thread. It takes in the newest frame, and the
            // matrix read next belongs to that frame.
            var surfaceTexture = Texture?.SurfaceTexture;
            if (surfaceTexture != null)
            {
                surfaceTexture.UpdateTexImage();
                surfaceTexture.GetTransformMatrix(texMatrix);
            }
        }

        public void OnDrawEye(Eye eye)
        {
            // The clear comes before the readiness check, so each eye shows black until the scene,
            // mesh and texture are all there.
            GLES20.GlClearColor(0, 0, 0, 1);
            GLES20.GlClear(GLES20.GlColorBufferBit | GLES20.GlDepthBufferBit);
            if (!IsSceneReady || Mesh == null || Texture == null)
            {
                return;
            }

            var view = new float[16];
            var mvp = new float[16];
            lock (gate)
            {
                // Putting rotation on the right applies the touch turn to the sphere in model
                // space, before the eye's head-tracked view.
                Matrix.MultiplyMM(view, 0, eye.GetEyeView(), 0, rotation, 0);
            }
            // Gives mvp = perspective × eyeView × rotation.
            Matrix.MultiplyMM(mvp, 0, eye.GetPerspective(ZNear, ZFar), 0, view, 0);

            GLES20.GlUseProgram(program);
            GLES20.GlUniformMatrix4fv(mvpMatrixHandle, 1, false, mvp, 0);
            GLES20.GlUniformMatrix4fv(texMatrixHandle, 1, false, texMatrix, 0);
            // Unit 0 matches the value given to the sampler uniform two lines below.
            GLES20.GlActiveTexture(GLES20.GlTexture0);
            GLES20.GlBindTexture(GLES11Ext.GlTextureExternalOes, Texture.TextureId);
            GLES20.GlUniform1i(textureHandle, 0);
            // The flag is true only for the right eye in stereo mode; the left eye and mono mode
            // both get false.
            Mesh.Draw(positionHandle, texCoordsHandle, IsStereoMode && eye.Type == Eye.EyeType.Right);
        }

        public void OnFinishFrame(Viewport viewport)
        {
        }

        public void OnRendererShutdown()
        {
            // Setting program to 0 makes a second shutdown skip the delete; the texture is left
            // alone here and is released only in Dispose.
            IsSceneReady = false;
            if (program != 0)
            {
                GLES20.GlDeleteProgram(program);
                program = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on explicit disposal, not from a finalizer, so the texture is released
                // from the caller's thread.
                IsSceneReady = false;
                Texture?.Release();
            }
            base.Dispose(disposing);
        }

        static int compileShader(int type, string source)
        {
            // A compile or link failure throws, and the shader objects made so far are not
            // deleted.
            var shader = GLES20.GlCreateShader(type);
            GLES20.GlShaderSource(shader, source);
            GLES20.GlCompileShader(shader);
            var status = new int[1];
            GLES20.GlGetShaderiv(shader, GLES20.GlCompileStatus, status, 0);
            if (status[0] == 0)
            {
                throw new InvalidOperationException("Compiling a movie shader failed");
            }
            return shader;
        }
    }
}
