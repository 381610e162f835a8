// A stand-in for the Unity engine's textures and camera. Texture2D keeps its pixels (row 0 at the
// bottom, as in the engine) and hands PNG coding on to StbImageSharp and StbImageWriteSharp. The
// device's cameras are not here: each of the two listed cameras shows the picture the host points
// it at, blank until then.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixels(Color[] colors)
        {
            // The array is taken whatever its length, and width and height stay as they were;
            // Unity's SetPixels checks the array against the texture size.
            pixels = (Color[])colors.Clone();
        }

        public Color[] GetPixels()
        {
            return (Color[])pixels.Clone();
        }

        /// <summary>
        /// This does nothing here, since the pixels are read straight from the array; in Unity,
        /// Apply uploads the pixels to the GPU.
        /// </summary>
        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            var bytes = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color c = pixels[(height - 1 - y) * width + x];
                    int at = (y * width + x) * 4;
                    bytes[at] = channel(c.r);
                    bytes[at + 1] = channel(c.g);
                    bytes[at + 2] = channel(c.b);
                    bytes[at + 3] = channel(c.a);
                }
            }
            var png = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(bytes, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, png);
            return png.ToArray();
        }

        public bool LoadImage(byte[] data)
        {
            // Data that is not an image throws here, and the method never returns false, unlike
            // Unity's LoadImage, which returns false.
            var image = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            width = image.Width;
            height = image.Height;
            pixels = new Color[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int at = (y * width + x) * 4;
                    pixels[(height - 1 - y) * width + x] = new Color(image.Data[at] / 255f, image.Data[at + 1] / 255f, image.Data[at + 2] / 255f, image.Data[at + 3] / 255f);
                }
            }
            return true;
        }

        static byte channel(float f)
        {
            return (byte)Mathf.RoundToInt((f < 0 ? 0 : f > 1 ? 1 : f) * 255);
        }
    }

    public struct WebCamDevice
    {
        public string name { get; internal set; }
    }

    public class WebCamTexture : Texture
    {
        static Dictionary<string, Texture2D> pictures = new Dictionary<string, Texture2D>();
        static WebCamTexture inuse;
        public string deviceName = devices[0].name;

        public static WebCamDevice[] devices
        {
            get { return new[] { new WebCamDevice { name = "Front camera" }, new WebCamDevice { name = "Back camera" } }; }
        }

        // From now on the camera in use sees the picture in this PNG file.
        public static void show(string file)
        {
            var picture = new Texture2D(1, 1);
            picture.LoadImage(File.ReadAllBytes(file));
            pictures[inuse == null ? devices[0].name : inuse.deviceName] = picture;
        }

        Texture2D picture
        {
            get { return pictures.TryGetValue(deviceName, out Texture2D p) ? p : new Texture2D(16, 16); }
        }

        public override int width
        {
            get { return picture.width; }
        }

        public override int height
        {
            get { return picture.height; }
        }

        public Color[] GetPixels()
        {
            return picture.GetPixels();
        }

        public void Play()
        {
            inuse = this;
        }

        /// <summary>
        /// This does nothing, so inuse still points at this texture and later calls to show still
        /// set its picture.
        /// </summary>
        public void Stop()
        {
        }
    }
}
