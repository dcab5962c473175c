/*
 * Decodes a file entity's byte content into a Splat bitmap, returning null instead of throwing
 * when the MIME type is not an image or loading fails.
 */
using SelvoFen.App.Enums;
using SelvoFen.App.Exceptions;
using SelvoFen.Entities;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Extensions.Entities
{
	public static class FichierExtensions
	{
		public static async Task<Splat.IBitmap> LoadImageAsync(this Fichier fichier, float? desiredWidth = null, float? desiredHeight = null)
		{
			try
			{
				if (MimeTypes.Image.Is(fichier.MIME_TYPE))
				{
					var memoryStream = new System.IO.MemoryStream(fichier.Contenu);
					return await Splat.BitmapLoader.Current.Load(memoryStream, desiredWidth, desiredHeight);
				}
			}
			catch (Exception)
			{
				return null;
			}

			// Reached when the MIME type is not an image.
			return null;
		}
	}
}
