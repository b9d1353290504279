/*
 * Geotags the JPEG photos in a folder from a CSV GPS track. The track is read and sorted by time,
 * then each .jpg or .jpeg file's EXIF capture time is read, checked against the track's time span,
 * matched to the closest track point, and that point's position is written into the photo's EXIF
 * GPS tags in place. Every step adds text lines to one report list, which TagFolder returns; a
 * failing photo is reported and the others are still processed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Metadata.Profiles.Exif;

namespace GeotaggingPlugin
{
    /// <summary>
    /// Writes into each JPEG of a folder the position of the GPS track point nearest to the photo's EXIF time.
    /// </summary>
    public static class PhotoTagger
    {
        /// <summary>
        /// Exact layout of EXIF date strings, parsed with the invariant culture so the ':'
        /// separators are read literally.
        /// </summary>
        private const string ExifTimeFormat = "yyyy:MM:dd HH:mm:ss";

        private class TrackPoint
        {
            public DateTime Time;
            public double Latitude, Longitude, Altitude;
        }

        /// <summary>
        /// Tags the photos of the folder from the track (CSV lines of time, latitude, longitude, altitude)
        /// and returns one line per malformed track line and per photo: what was written, or why it was skipped.
        /// </summary>
        public static List<string> TagFolder(string folder, string trackFile)
        {
            var report = new List<string>();
            var track = ReadTrack(trackFile, report);
            // An empty track, with every line blank or malformed, stops before any photo is
            // opened; TagPhoto relies on track[0] existing.
            if (track.Count == 0)
            {
                report.Add("No track points in " + trackFile);
                return report;
            }

            // Only files directly in the folder are taken, the extension test is case-insensitive,
            // and sorting by path gives a fixed report order.
            var photos = Directory.GetFiles(folder)
                .Where(x => new[] { ".jpg", ".jpeg" }.Contains(Path.GetExtension(x).ToLowerInvariant()))
                .OrderBy(x => x);
            foreach (var photo in photos)
            {
                // A photo that cannot be read or saved is reported with the exception's message
                // and skipped, and the loop goes on.
                try
                {
                    report.Add(Path.GetFileName(photo) + ": " + TagPhoto(photo, track));
                }
                catch (Exception e)
                {
                    report.Add(Path.GetFileName(photo) + ": skipped, " + e.Message);
                }
            }
            return report;
        }

        private static List<TrackPoint> ReadTrack(string trackFile, List<string> report)
        {
            var track = new List<TrackPoint>();
            var lines = File.ReadAllLines(trackFile);
            for (var i = 0; i < lines.Length; i++)
            {
                // Blank or whitespace-only lines are skipped without a report line.
                if (lines[i].Trim() == "")
                    continue;

                // Splitting on every comma, with no quoting, means a line must hold exactly four
                // values.
                var fields = lines[i].Split(',').Select(x => x.Trim()).ToArray();
                var point = new TrackPoint();
                // The time uses the invariant culture with no style flags, and the numbers need
                // '.' as the decimal point; a line failing any check is reported with its 1-based
                // number and left out.
                if (fields.Length != 4
                    || !DateTime.TryParse(fields[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out point.Time)
                    || !double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out point.Latitude)
                    || !double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out point.Longitude)
                    || !double.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out point.Altitude))
                {
                    report.Add($"Track line {i + 1} is malformed: '{lines[i]}'");
                    continue;
                }
                track.Add(point);
            }
            // After sorting, the first and last points bound the track's time span, which TagPhoto
            // checks against; OrderBy is stable, so equal times keep their file order.
            return track.OrderBy(x => x.Time).ToList();
        }

        private static string TagPhoto(string photo, List<TrackPoint> track)
        {
            // The capture time comes from metadata alone, with DateTimeOriginal preferred and
            // DateTime as the fallback.
            var exif = Image.Identify(photo)?.Metadata.ExifProfile;
            var taken = exif?.GetValue(ExifTag.DateTimeOriginal)?.Value ?? exif?.GetValue(ExifTag.DateTime)?.Value;
            DateTime time;
            // Trailing NULs and spaces are trimmed before the exact parse; a photo without a
            // usable time is skipped before it is opened for writing.
            if (taken == null || !DateTime.TryParseExact(taken.Trim('\0', ' '), ExifTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                return "skipped, no EXIF time";

            var first = track[0].Time;
            var last = track[track.Count - 1].Time;
            // The bounds are inclusive; a photo taken before the first or after the last point
            // gets no position instead of an end point's.
            if (time < first || time > last)
                return $"skipped, {time:yyyy-MM-dd HH:mm:ss} is outside the track ({first:yyyy-MM-dd HH:mm:ss} - {last:yyyy-MM-dd HH:mm:ss})";

            // The nearest point has the smallest absolute tick difference, and a tie goes to the
            // earlier point. For example, with points at 10:00 and 10:10, a photo taken at 10:04
            // gets the 10:00 point.
            var nearest = track.OrderBy(x => Math.Abs((x.Time - time).Ticks)).First();
            using (var image = Image.Load(photo))
            {
                // An image with no EXIF profile is given a new one so the GPS tags can be set.
                var profile = image.Metadata.ExifProfile ?? (image.Metadata.ExifProfile = new ExifProfile());
                // EXIF stores the magnitudes unsigned, so the sign goes into the Ref tags: S or W
                // when negative, otherwise N or E, and altitude ref 1 for below sea level.
                profile.SetValue(ExifTag.GPSLatitudeRef, nearest.Latitude < 0 ? "S" : "N");
                profile.SetValue(ExifTag.GPSLatitude, ToDegreesMinutesSeconds(nearest.Latitude));
                profile.SetValue(ExifTag.GPSLongitudeRef, nearest.Longitude < 0 ? "W" : "E");
                profile.SetValue(ExifTag.GPSLongitude, ToDegreesMinutesSeconds(nearest.Longitude));
                profile.SetValue(ExifTag.GPSAltitudeRef, (byte)(nearest.Altitude < 0 ? 1 : 0));
                // Altitude is stored in hundredths of a metre, so 123.456 m becomes 12346/100.
                profile.SetValue(ExifTag.GPSAltitude, new Rational((uint)Math.Round(Math.Abs(nearest.Altitude) * 100), 100));
                // The image is saved back to the same path, replacing the original file.
                image.Save(photo);
            }
            return string.Format(CultureInfo.InvariantCulture, "{0:0.000000}, {1:0.000000}, {2:0.0} m (track point {3:yyyy-MM-dd HH:mm:ss})",
                nearest.Latitude, nearest.Longitude, nearest.Altitude, nearest.Time);
        }

        private static Rational[] ToDegreesMinutesSeconds(double value)
        {
            // The sign is dropped here because the caller writes it to the matching Ref tag.
            value = Math.Abs(value);
            var degrees = Math.Floor(value);
            var minutes = Math.Floor((value - degrees) * 60);
            // For 59.9139: degrees 59, minutes floor(0.9139 × 60 = 54.834) = 54, seconds 3290.04 −
            // 3240 = 50.04, stored as 500400/10000.
            var seconds = (value - degrees) * 3600 - minutes * 60;
            return new[] { new Rational((uint)degrees, 1), new Rational((uint)minutes, 1), new Rational((uint)Math.Round(seconds * 10000), 10000) };
        }
    }
}
