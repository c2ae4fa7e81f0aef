// Stand-in for the Android platform: Android.Graphics (bitmaps decoded from image bytes, colors).
using System;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap()
        {
        }
    }

    public static class BitmapFactory
    {
        /// <summary>Null when the bytes are not an image (PNG, JPEG, GIF or BMP signature), as on Android.</summary>
        public static Bitmap DecodeByteArray(byte[] Data, int Offset, int Length)
        {
            if (Data == null || Offset < 0 || Length <= 0 || Offset + Length > Data.Length)
            {
                return null;
            }
            ReadOnlySpan<byte> oBytes = new ReadOnlySpan<byte>(Data, Offset, Length);
            if (oBytes.StartsWith(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }) || oBytes.StartsWith(new byte[] { 0xFF, 0xD8, 0xFF })
                || oBytes.StartsWith(new byte[] { 0x47, 0x49, 0x46, 0x38 }) || oBytes.StartsWith(new byte[] { 0x42, 0x4D }))
            {
                return new Bitmap();
            }
            return null;
        }

        /// <summary>Decodes Resources/drawable/NAME.png from the app assembly; null when absent or not an image.</summary>
        public static Bitmap DecodeResource(Resources oResources, int Id)
        {
            using (Stream oStream = oResources.OpenAsset("Resources/drawable/" + oResources.GetResourceEntryName(Id) + ".png"))
            {
                if (oStream == null)
                {
                    return null;
                }
                MemoryStream oMemory = new MemoryStream();
                oStream.CopyTo(oMemory);
                byte[] oBytes = oMemory.ToArray();
                return DecodeByteArray(oBytes, 0, oBytes.Length);
            }
        }
    }

    /// <summary>A color value; nothing reads its components, so it carries none.</summary>
    public struct Color
    {
        public static Color Black
        {
            get { return new Color(); }
        }

        /// <summary>Accepts #RRGGBB and #AARRGGBB; anything else throws, as on Android.</summary>
        public static Color ParseColor(string ColorString)
        {
            uint oValue;
            if (ColorString == null || !ColorString.StartsWith("#") || (ColorString.Length != 7 && ColorString.Length != 9)
                || !uint.TryParse(ColorString.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out oValue))
            {
                throw new ArgumentException("Unknown color: " + ColorString);
            }
            return new Color();
        }
    }
}
