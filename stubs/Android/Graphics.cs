// Stand-in for the Android platform: Android.Graphics (bitmaps decoded from image bytes, colors).
using System;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public byte[] Data { get; }

        internal Bitmap(byte[] Data)
        {
            this.Data = Data;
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
            byte[] oBytes = new byte[Length];
            Array.Copy(Data, Offset, oBytes, 0, Length);
            if (StartsWith(oBytes, 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A) || StartsWith(oBytes, 0xFF, 0xD8, 0xFF)
                || StartsWith(oBytes, 0x47, 0x49, 0x46, 0x38) || StartsWith(oBytes, 0x42, 0x4D))
            {
                return new Bitmap(oBytes);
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

        private static bool StartsWith(byte[] Data, params int[] Signature)
        {
            if (Data.Length < Signature.Length)
            {
                return false;
            }
            for (int i = 0; i < Signature.Length; i++)
            {
                if (Data[i] != Signature[i])
                {
                    return false;
                }
            }
            return true;
        }
    }

    public struct Color
    {
        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public Color(int R, int G, int B, int A)
        {
            this.A = (byte)A;
            this.R = (byte)R;
            this.G = (byte)G;
            this.B = (byte)B;
        }

        public static Color Black
        {
            get { return new Color(0, 0, 0, 255); }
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
            if (ColorString.Length == 7)
            {
                oValue |= 0xFF000000;
            }
            return new Color((int)((oValue >> 16) & 0xFF), (int)((oValue >> 8) & 0xFF), (int)(oValue & 0xFF), (int)(oValue >> 24));
        }

        public override string ToString()
        {
            return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2");
        }
    }
}
