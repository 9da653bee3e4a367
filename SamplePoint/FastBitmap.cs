using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SamplePoint
{
	/// <summary>
	/// A bitmap's pixels held in an array between LockImage and UnlockImage, so that several
	/// threads can read and write them without GDI+ calls.
	/// </summary>
	public class FastBitmap
	{
		private Bitmap bitmap;
		private BitmapData data;
		private int[] pixels;
		private int width;
		private int height;

		public FastBitmap(Bitmap bitmap)
		{
			this.bitmap = bitmap;
			width = bitmap.Width;
			height = bitmap.Height;
		}

		public void LockImage()
		{
			data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			pixels = new int[width * height];
			Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
		}

		public void UnlockImage()
		{
			Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
			bitmap.UnlockBits(data);
		}

		public Color GetPixel(int x, int y)
		{
			return Color.FromArgb(pixels[y * width + x]);
		}

		/// <summary>
		/// A pixel outside the bitmap is skipped.
		/// </summary>
		public void SetPixel(int x, int y, Color c)
		{
			if (x >= 0 && x < width && y >= 0 && y < height)
				pixels[y * width + x] = c.ToArgb();
		}
	}

	/// <summary>
	/// One quarter of BigZoom's block zoom: every source pixel in [x0, x1) x [y0, y1) of fb
	/// becomes a W1 x W1 block of fb2 at (x*W1 + x_off, y*W1 + y_off), as BuildBmp does.
	/// </summary>
	public class Core
	{
		private int x0, x1, y0, y1, x_off, y_off, W1;
		private FastBitmap fb, fb2;

		public Core(int x0, int x1, int y0, int y1, int x_off, int y_off, int W1, FastBitmap fb, FastBitmap fb2)
		{
			this.x0 = x0; this.x1 = x1; this.y0 = y0; this.y1 = y1;
			this.x_off = x_off; this.y_off = y_off; this.W1 = W1;
			this.fb = fb; this.fb2 = fb2;
		}

		public void run()
		{
			for (int x = x0; x < x1; x++)
				for (int y = y0; y < y1; y++)
				{
					Color p = fb.GetPixel(x, y);
					for (int i = 0; i < W1; i++)
						for (int j = 0; j < W1; j++)
							fb2.SetPixel(x * W1 + x_off + i, y * W1 + y_off + j, p);
				}
		}
	}
}
