/*
 * Static graphics helpers with no shared state: screen capture with the mouse cursor drawn in
 * through user32 and gdi32 calls, image conversion to and from bytes and PNG Base64, sampled pixel
 * comparison, aspect-preserving resizing, colour blending, and stamping text onto an icon. The
 * public TelaCapturar passes the primary screen's bounds to the private capture, which can call
 * the cursor routine on the same Graphics. The three resizing entry points all go through
 * imagemTamanhoEnquadrar, and both comparison methods share the per-channel tolerance test in
 * coresIguais.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Atualizacao
{
	public class Desenho
	{
		/// <summary>
		/// Used by IconeSiglaAdicionar to free the handle that Bitmap.GetHicon creates.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern bool DestroyIcon(IntPtr handle);

		/// <summary>
		/// Win32 declarations; the structs use sequential layout so their fields line up with the
		/// native structures these calls fill.
		/// </summary>
		public static class User32
		{
			[StructLayout(LayoutKind.Sequential)]
			public struct CURSORINFO
			{
				public Int32 cbSize;
				public Int32 flags;
				public IntPtr hCursor;
				public POINT ptScreenPos;
			}

			[StructLayout(LayoutKind.Sequential)]
			public struct POINT
			{
				public Int32 x;
				public Int32 y;
			}

			[StructLayout(LayoutKind.Sequential)]
			public struct ICONINFO
			{
				public bool fIcon;
				public Int32 xHotspot;
				public Int32 yHotspot;
				public IntPtr hbmMask;
				public IntPtr hbmColor;
			}

			public const Int32 CURSOR_SHOWING = 0x00000001;

			[DllImport("user32.dll")]
			public static extern bool GetCursorInfo(out CURSORINFO pci);

			[DllImport("user32.dll")]
			public static extern IntPtr CopyIcon(IntPtr hIcon);

			[DllImport("user32.dll")]
			public static extern bool DrawIcon(IntPtr hdc, int x, int y, IntPtr hIcon);

			[DllImport("user32.dll")]
			public static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo);

			[DllImport("user32.dll")]
			public static extern bool DestroyIcon(IntPtr hIcon);

			[DllImport("gdi32.dll")]
			public static extern bool DeleteObject(IntPtr hObject);
		}

		static Bitmap TelaCapturar(int x, int y, int width, int height, bool cursor = false)
		{
			// 24 bits per pixel, so the capture carries no alpha channel.
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.CopyFromScreen(x, y, 0, 0, bitmap.Size, CopyPixelOperation.SourceCopy);
				if (cursor)
					TelaCapturaraMouseCursorAdic(g);
			}
			return bitmap;
		}

		static void TelaCapturaraMouseCursorAdic(Graphics g)
		{
			User32.CURSORINFO pci;
			// GetCursorInfo requires cbSize to hold the struct's size before the call.
			pci.cbSize = Marshal.SizeOf(typeof(User32.CURSORINFO));

			if (User32.GetCursorInfo(out pci))
			{
				// The flags are compared for equality, so the cursor is drawn only when flags is
				// exactly CURSOR_SHOWING.
				if (pci.flags == User32.CURSOR_SHOWING)
				{
					// The copied handle is only used to read the hotspot and is destroyed
					// afterwards; drawing uses the original cursor handle.
					var copyIcon = User32.CopyIcon(pci.hCursor);
					User32.ICONINFO iconInfo;
					if (User32.GetIconInfo(copyIcon, out iconInfo))
					{
						// The hotspot is subtracted so the cursor's tip lands on its screen
						// position: a cursor at (500, 300) with hotspot (10, 10) is drawn at (490,
						// 290). Screen coordinates are used directly as bitmap coordinates,
						// matching the public capture that starts at (0, 0).
						int x = pci.ptScreenPos.x - iconInfo.xHotspot;
						int y = pci.ptScreenPos.y - iconInfo.yHotspot;

						// GetHdc locks the Graphics for GDI use; ReleaseHdc has to follow before
						// GDI+ can draw on it again.
						User32.DrawIcon(g.GetHdc(), x, y, pci.hCursor);
						g.ReleaseHdc();

						// GetIconInfo creates the mask and colour bitmaps, so they are deleted
						// together with the copied icon; the return values are not used.
						bool ret = false;
						if (copyIcon != IntPtr.Zero) ret = User32.DestroyIcon(copyIcon);
						if (iconInfo.hbmColor != IntPtr.Zero) ret = User32.DeleteObject(iconInfo.hbmColor);
						if (iconInfo.hbmMask != IntPtr.Zero) ret = User32.DeleteObject(iconInfo.hbmMask);
					}
				}
			}
		}

        public static bool TelaCapturar(ref Image Imagem, bool MouseCursor = true, bool CompararUltima = false)
        {
            bool resultado = false;

            // The whole primary screen is captured from its top-left corner, with the cursor drawn
            // in by default.
            Imagem = TelaCapturar(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, MouseCursor);
            return resultado;
		}

		public static Image BytesParaImagem(byte[] Imagem)
		{
			Image resultado = null;

			if (Imagem != null)
			{
				// The stream stays open because GDI+ needs an image's source stream for as long as
				// the image lives.
				var ms = new MemoryStream(Imagem);
				resultado = Image.FromStream(ms);
			}

			return resultado;
		}

		public static byte[] ImagemParaBytes(Image Imagem, ImageFormat Formato, long Qualidade = 50)
		{
			byte[] resultado = null;

			if (Imagem != null)
			{
				// The codec is the entry whose FormatID equals the requested format's Guid, and
				// only the Quality parameter is passed, 50 by default.
				ImageCodecInfo jgpEncoder = ImageCodecInfo.GetImageDecoders().FirstOrDefault(ite => ite.FormatID.Equals(Formato.Guid));
				var myEncoder = System.Drawing.Imaging.Encoder.Quality;
				var myEncoder1 = System.Drawing.Imaging.Encoder.ColorDepth;
				EncoderParameters myEncoderParameters = new EncoderParameters(1);
				EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, Qualidade);

				myEncoderParameters.Param[0] = myEncoderParameter;

				MemoryStream ms = new MemoryStream();
				Imagem.Save(ms, jgpEncoder, myEncoderParameters);
				resultado = ms.ToArray();
			}

			return resultado;
		}

		public static byte[] ImagemParaBytes(Image Imagem)
		{
			byte[] resultado = null;

			if (Imagem != null)
			{
				var ms = new MemoryStream();
				// RawFormat keeps the format the image was loaded in, so a JPEG-loaded image is
				// saved as JPEG again.
				Imagem.Save(ms, Imagem.RawFormat);
                resultado = ms.ToArray();
            }

			return resultado;
		}

		public static byte[] ImagemParaBytesPng(Image Imagem)
		{
			byte[] resultado = null;

			if (Imagem != null)
			{
				var ms = new MemoryStream();
				Imagem.Save(ms, ImageFormat.Png);
                resultado = ms.ToArray();
            }

			return resultado;
		}

		/// <summary>
		/// Verifica se duas imagens são iguais a partir de uma percentagem
		/// </summary>
		/// <param name="Percentagem">Percentual da igualdade </param>
		/// <param name="PixelPulo">Número de pixels a serem colocados de lado a cada iteração (quanto maior esse número menos preciso é o cálculo, porém ganha performance. 10 é um bom número padrão)</param>
		public static bool ImagensIguais(Bitmap Imagem1, Bitmap Imagem2, byte Percentagem = 100, int PixelPulo = 1)
		{
			bool resultado = true;

			// Images of different sizes are reported as different without reading any pixel.
			if (Imagem1.Width == Imagem2.Width & Imagem1.Height == Imagem2.Height)
			{
				// PixelPulo samples every Nth column and row: with a width of 1920 and a step of
				// 10, columns 0, 10, …, 1910 are read.
				for (int i = 0; i < Imagem1.Width; i += PixelPulo)
				{
					for (int j = 0; j < Imagem1.Height; j += PixelPulo)
					{
						Color pixel1 = Imagem1.GetPixel(i, j);
						Color pixel2 = Imagem2.GetPixel(i, j);

						if (!coresIguais(pixel1, pixel2, Percentagem))
						{
							resultado = false;
							// The break leaves only the row loop; the column loop goes on, but
							// resultado can no longer become true again.
							break;
						}
					}
				}
				return resultado;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the percentage of sampled pixels within tolerance: 90 matching out of 100
		/// sampled gives 90.0. Images of different sizes give 0.
		/// </summary>
		public static double ImagensIgualdade(Bitmap Imagem1, Bitmap Imagem2, byte Percentagem = 100, int PixelPulo = 1)
		{
			long Iguais = 0;
			long Diferentes = 0;

			if (Imagem1.Width == Imagem2.Width & Imagem1.Height == Imagem2.Height)
			{
				for (int i = 0; i < Imagem1.Width; i += PixelPulo)
				{
					for (int j = 0; j < Imagem1.Height; j += PixelPulo)
					{
						Color pixel1 = Imagem1.GetPixel(i, j);
						Color pixel2 = Imagem2.GetPixel(i, j);

						if (!coresIguais(pixel1, pixel2, Percentagem))
							Diferentes++;
						else
							Iguais++;
					}
				}
				return Iguais/((double)Diferentes + Iguais) * 100;
			}
			else
			{
				return 0;
			}
		}

		private static bool coresIguais(Color Cor1, Color Cor2, byte Percentual = 100)
		{
			// Each channel may differ by at most 2 × (100 − Percentual). At 100 the colours must
			// be exact, at 95 each channel may differ by 10, and at 0 by 200. A value above 100
			// makes the limit negative, so no colours match.
			if (Math.Abs(Cor1.R - Cor2.R) > (2 * (100 - Percentual)) || Math.Abs(Cor1.G - Cor2.G) > (2 * (100 - Percentual)) || Math.Abs(Cor1.B - Cor2.B) > (2 * (100 - Percentual)))
				return false;
			else
				return true;
		}

		public static Image ImagemTamanhoForcadoEnquadrar(Image Imagem, int LarguraMaxima, int AlturaMaxima)
		{
				return imagemTamanhoEnquadrar(Imagem, LarguraMaxima, AlturaMaxima, true);
		}

		/// <summary>
		/// Scales the image to fit the box with its aspect ratio kept, enlarging it if it is
		/// smaller. With ProporcaoForcar the canvas is the whole box and the image is centred on
		/// it; otherwise the canvas is just the scaled image. For example, 800×600 into 400×400:
		/// the box ratio is 1 and the image ratio is 1.333, so the width is 400 and the height is
		/// ceil(400/1.333) = 300. When forced, the canvas is 400×400 and y = ceil(100/2) = 50. A
		/// null image gives a blank bitmap the size of the box.
		/// </summary>
		static Image imagemTamanhoEnquadrar(Image Imagem, int LarguraMaxima, int AlturaMaxima, bool ProporcaoForcar = false)
		{
			Image resultado = null;
			Size tamanhoTela = new Size(LarguraMaxima, AlturaMaxima);

			if (Imagem != null)
			{
				double relacaoTela = (double)LarguraMaxima / (double)AlturaMaxima;
				double relacaoImagem = (double)Imagem.Width / (double)Imagem.Height;

				int larguraImgNova; // largura da imagem redimensionada
				int alturaImgNova; // altura da imagem redimensionada
				int xImgInicial;
				int yImgInicial;

				// A box relatively wider than the image means height is the limiting side;
				// otherwise width is.
				if (relacaoTela > relacaoImagem)
				{
					larguraImgNova = (int)Math.Ceiling((AlturaMaxima * relacaoImagem)); // pega a altura da tela e multiplica pela relacao da imagem Largura/Altura
					alturaImgNova = AlturaMaxima; // a altura fica igual a da tela

					// Pega a largura da tela e subtrai a largura da imagem nova
					// Divide o resultado por dois para ficar simetrico
					xImgInicial = ProporcaoForcar ? (int)Math.Ceiling((LarguraMaxima - larguraImgNova) / (double)2) : 0;
					yImgInicial = 0;
				}
				else
				{
					larguraImgNova = LarguraMaxima;
					alturaImgNova = (int)Math.Ceiling(LarguraMaxima / relacaoImagem);

					xImgInicial = 0;
					yImgInicial = ProporcaoForcar ? (int)Math.Ceiling((AlturaMaxima - alturaImgNova) / (double)2) : 0;
				}

				// Both dimensions are rounded up with Ceiling, so the scaled image may be one
				// pixel larger than the exact ratio gives.
				resultado = new Bitmap(ProporcaoForcar ? LarguraMaxima : larguraImgNova, ProporcaoForcar ? AlturaMaxima : alturaImgNova);
				using (Graphics graphic = Graphics.FromImage(resultado))
				{
					Rectangle destino = new Rectangle(new Point(xImgInicial, yImgInicial), new Size(larguraImgNova, alturaImgNova));
					Rectangle origem = new Rectangle(new Point(0, 0), Imagem.Size);
					graphic.DrawImage(Imagem, destino, origem, GraphicsUnit.Pixel);
				}
			}
			else
				resultado = new Bitmap(tamanhoTela.Width, tamanhoTela.Height);

			return resultado;
		}

		public static Image ImagemTamanhoMaximoEnquadrar(Image Imagem, int LarguraMaxima, int AlturaMaxima)
		{
			return imagemTamanhoEnquadrar(Imagem, LarguraMaxima, AlturaMaxima);
		}

		public static Image ImagemTamanhoMaximoEnquadrarSeMaior(Image Imagem, int LarguraMaxima, int AlturaMaxima)
		{
			// Only images with a side beyond the box are resized; others are returned as the same
			// instance, so the caller cannot tell a copy from the original.
			if (Imagem != null && (Imagem.Size.Width > LarguraMaxima || Imagem.Size.Height > AlturaMaxima))
				Imagem = imagemTamanhoEnquadrar(Imagem, LarguraMaxima, AlturaMaxima);

			return Imagem;
		}

		public static byte[] Base64PngParaBytes(string Imagem64)
		{
			// Only the PNG data-URI prefix is stripped. Text that is not valid Base64 makes the
			// method return null, because the exception is swallowed.
			if (Imagem64.StartsWith("data:image/png;base64,"))
				Imagem64 = Imagem64.Remove(0, "data:image/png;base64,".Length);

            byte[] resultado = null;
            try
            {
                resultado = Convert.FromBase64String(Imagem64);
            }
            catch { }

            return resultado;
		}

		public static string ImagemParaBase64Png(Image Imagem)
		{
			var ms = new MemoryStream();
			Imagem.Save(ms, ImageFormat.Png);
			var resultado = Convert.ToBase64String(ms.ToArray());
			// The prefix is added, so Base64PngParaBytes accepts this output back.
			resultado = "data:image/png;base64," + resultado;
			return resultado;
		}

        public static Color CorMisturar(Color corOriginal, Color corFinal, float intensidade = 0.5f)
        {
            // Linear interpolation with the weight clamped to 0–1: R going from 0 to 200 at 0.25
            // gives 50. The original colour's alpha is kept.
            intensidade = de(intensidade, 0.0f, 1.0f);

            int novaCorR = (int)(corOriginal.R + (corFinal.R - corOriginal.R) * intensidade);
            int novaCorG = (int)(corOriginal.G + (corFinal.G - corOriginal.G) * intensidade);
            int novaCorB = (int)(corOriginal.B + (corFinal.B - corOriginal.B) * intensidade);

            // Garante que os valores RGB estejam no intervalo [0, 255]
            return Color.FromArgb(
                (int)corOriginal.A,
                (int)de(novaCorR, 0, 255),
                (int)de(novaCorG, 0, 255),
                (int)de(novaCorB, 0, 255)
            );
        }

        public static Icon IconeSiglaAdicionar(Icon iconeBase, string letra)
        {
            using (Bitmap bitmap = iconeBase.ToBitmap())
            {
                // The font height is 45% of the bitmap width in pixels, so a 32-pixel icon gets
                // 14.4-pixel text.
                using (Font font = new Font("Arial", (bitmap.Width / 100.0f) * 45, FontStyle.Bold, GraphicsUnit.Pixel))

                using (Graphics graphic = Graphics.FromImage(bitmap))
                {
                    graphic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    SizeF textSize = graphic.MeasureString(letra.ToString(), font);

                    // The text sits at the bottom-right corner, shifted 2 pixels past the edge;
                    // the grey shadow is drawn first, 1 pixel left and down, so the coloured text
                    // covers it.
                    float x = bitmap.Width - textSize.Width + 2;
                    float y = bitmap.Height - textSize.Height + 2;

                    using (Brush brushFrente = new SolidBrush(Color.DarkSlateBlue))
                    using (Brush brushSombra = new SolidBrush(Color.DarkGray))
                    {
                        graphic.DrawString(letra.ToString(), font, brushSombra, x - 1, y + 1);
                        graphic.DrawString(letra.ToString(), font, brushFrente, x, y);
                    }
                }

                IntPtr hIcon = bitmap.GetHicon();

                // The Icon is cloned so that the handle from GetHicon can be destroyed before
                // returning.
                Icon icone = (Icon)Icon.FromHandle(hIcon).Clone();

                DestroyIcon(hIcon);

                return icone;
            }
        }

        /// <summary>
        /// Clamps into [min, max]; for example 1.3 with bounds 0 and 1 gives 1.
        /// </summary>
        internal static float de(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
