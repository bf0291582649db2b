using Android.Graphics;
using Android.Opengl;
using Android.Views;

namespace Lip.VrComponent.Droid.Views.Vr
{
    /// <summary>
    /// An external GL texture and the surface a movie player decodes into it. The GL objects are
    /// made on the GL thread by Create, so Surface and SurfaceTexture are null until the scene is
    /// ready.
    /// </summary>
    public class Texture
    {
        public int TextureId { get; private set; }

        public SurfaceTexture SurfaceTexture { get; private set; }

        public Surface Surface { get; private set; }

        public void Create()
        {
            var ids = new int[1];
            GLES20.GlGenTextures(1, ids, 0);
            TextureId = ids[0];
            GLES20.GlBindTexture(GLES11Ext.GlTextureExternalOes, TextureId);
            GLES20.GlTexParameteri(GLES11Ext.GlTextureExternalOes, GLES20.GlTextureMinFilter, GLES20.GlLinear);
            GLES20.GlTexParameteri(GLES11Ext.GlTextureExternalOes, GLES20.GlTextureMagFilter, GLES20.GlLinear);
            GLES20.GlTexParameteri(GLES11Ext.GlTextureExternalOes, GLES20.GlTextureWrapS, GLES20.GlClampToEdge);
            GLES20.GlTexParameteri(GLES11Ext.GlTextureExternalOes, GLES20.GlTextureWrapT, GLES20.GlClampToEdge);
            SurfaceTexture = new SurfaceTexture(TextureId);
            Surface = new Surface(SurfaceTexture);
        }

        public void Release()
        {
            Surface?.Release();
            SurfaceTexture?.Release();
            if (TextureId != 0)
            {
                GLES20.GlDeleteTextures(1, new[] { TextureId }, 0);
            }
            Surface = null;
            SurfaceTexture = null;
            TextureId = 0;
        }
    }
}
