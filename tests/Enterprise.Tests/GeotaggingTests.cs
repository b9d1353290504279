/*
 * Writes three small JPEGs and a four-line CSV track, runs PhotoTagger.TagFolder and checks both
 * the report and the GPS EXIF tags written into the matched photo. One photo falls inside the
 * track, one falls after it and one has no EXIF time. The report lists the bad track line first,
 * then one line for each photo with its coordinates or the reason it was skipped.
 */
using System;
using System.IO;
using System.Linq;
using GeotaggingPlugin;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Metadata.Profiles.Exif;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Enterprise.Tests
{
	public class GeotaggingTests
	{
		/// <summary>
		/// With taken null the JPEG gets no EXIF profile, which sends c.jpg down the "no EXIF time"
		/// path.
		/// </summary>
		private static void Photo(String path, String taken)
		{
			using (var image = new Image<Rgb24>(8, 8))
			{
				if (taken != null)
				{
					image.Metadata.ExifProfile = new ExifProfile();
					image.Metadata.ExifProfile.SetValue(ExifTag.DateTimeOriginal, taken);
				}
				image.SaveAsJpeg(path);
			}
		}

		[Fact]
		public void NearestTrackPointIsWrittenAndOtherPhotosAreSkippedWithTheReason()
		{
			var folder = Path.Combine(Path.GetTempPath(), "geotag-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			Photo(Path.Combine(folder, "a.jpg"), "2024:05:01 12:00:40");
			Photo(Path.Combine(folder, "b.jpg"), "2024:05:01 14:00:00");
			Photo(Path.Combine(folder, "c.jpg"), null);
			var track = Path.Combine(folder, "track.csv");
			// Each track line is time, latitude, longitude and altitude separated by commas. The
			// third line uses semicolons and is reported as malformed, so only three points are
			// used.
			File.WriteAllLines(track, new[]
			{
				"2024-05-01 12:00:00, 59.9000, 10.7000, 10",
				"2024-05-01 12:01:00, 59.9127, -10.7461, 12.5",
				"2024-05-01 12:02:00; 59.92; 10.76; 14",
				"2024-05-01 12:30:00, 59.9300, 10.7800, 20",
			});

			var report = PhotoTagger.TagFolder(folder, track);

			// a.jpg at 12:00:40 is 40 s from the 12:00:00 point and 20 s from 12:01:00, so the
			// nearer 12:01:00 point is written. b.jpg at 14:00 lies after the last point at 12:30,
			// so it is skipped.
			Assert.Equal(new[]
			{
				"Track line 3 is malformed: '2024-05-01 12:02:00; 59.92; 10.76; 14'",
				"a.jpg: 59.912700, -10.746100, 12.5 m (track point 2024-05-01 12:01:00)",
				"b.jpg: skipped, 2024-05-01 14:00:00 is outside the track (2024-05-01 12:00:00 - 2024-05-01 12:30:00)",
				"c.jpg: skipped, no EXIF time",
			}, report);

			var exif = Image.Identify(Path.Combine(folder, "a.jpg")).Metadata.ExifProfile;
			// The negative longitude -10.7461 is stored as a positive value with "W" as its
			// reference. Latitude and longitude are degree, minute and second rationals, which the
			// test sums back to decimal degrees to six places.
			Assert.Equal("N", exif.GetValue(ExifTag.GPSLatitudeRef).Value);
			Assert.Equal("W", exif.GetValue(ExifTag.GPSLongitudeRef).Value);
			var latitude = exif.GetValue(ExifTag.GPSLatitude).Value.Select(x => x.ToDouble()).ToArray();
			Assert.Equal(59.9127, latitude[0] + latitude[1] / 60 + latitude[2] / 3600, 6);
			var longitude = exif.GetValue(ExifTag.GPSLongitude).Value.Select(x => x.ToDouble()).ToArray();
			Assert.Equal(10.7461, longitude[0] + longitude[1] / 60 + longitude[2] / 3600, 6);
			Assert.Equal(12.5, exif.GetValue(ExifTag.GPSAltitude).Value.ToDouble());
			Assert.Null(Image.Identify(Path.Combine(folder, "b.jpg")).Metadata.ExifProfile.GetValue(ExifTag.GPSLatitude));
			Directory.Delete(folder, true);
		}
	}
}
