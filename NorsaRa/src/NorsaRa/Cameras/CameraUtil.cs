/*
 * Image helpers that compute a vertically centred crop rectangle two thirds as tall as it is wide,
 * shrink an image as JPEG until it fits a byte limit, and Base64-encode bytes.
 */
namespace NorsaRa.Cameras
{
    using Android.Graphics;
    using System;
    using System.IO;

    public static class CameraUtil
    {
        /// <summary>
        /// For example, 1080x1920 gives targetHeight 720 and margin 600, so the result is Rect(0,
        /// 600, 1080, 1320). A height below targetHeight makes the margin negative.
        /// </summary>
        public static Rect GetStudentPassCameraCroppingSize(int width, int height)
        {
            var targetHeight = (width * 2) / 3;
            var marginTopBottom = (height - targetHeight) / 2;
            return new Rect(0, marginTopBottom, width, targetHeight + marginTopBottom);
        }

        public static byte[] ResizeStudentCard(byte[] cardData, int limitSize)
        {
            var bitmap = BitmapFactory.DecodeByteArray(cardData, 0, cardData.Length);
            var ms = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
            // Each pass scales both sides to 80% (1000x800 → 800x640 → 640x512), recycles the old
            // bitmap and re-encodes at quality 100 into a fresh stream.
            while (ms.Length > limitSize)
            {
                var resizedBitmap = Bitmap.CreateScaledBitmap(bitmap, (int)Math.Round(bitmap.Width * 0.8), (int)Math.Round(bitmap.Height * 0.8), true);
                bitmap.Recycle();
                ms.Close();
                ms = new MemoryStream();
                bitmap = resizedBitmap;
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
            }

            byte[] result = ms.ToArray();
            bitmap.Recycle();
            ms.Close();
            return result;
        }

        public static string ConvertByteToBase64(byte[] cardData)
        {
            return Android.Util.Base64.EncodeToString(cardData, Android.Util.Base64Flags.Default);
        }
    }
}
