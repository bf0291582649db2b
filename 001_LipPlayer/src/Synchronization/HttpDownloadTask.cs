/*
 * Downloads one content file over HTTP and hashes each chunk as it is written, so the check needs
 * no second read of the file. Progress goes out through TotalBytesExpected, TotalBytesWritten and
 * Status, which moves from InProgress to Downloaded to Validated.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Contexts;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// Streams the Uri into {ContentID}.tmp, compares the file's MD5 with the one the server gave,
    /// and only then renames it to {ContentID}.mp4 (Validated). A mismatch or failure removes the
    /// temporary file (Error).
    /// </summary>
    public class HttpDownloadTask : DownloadTask
    {
        public string MD5 { get; }
        public Uri Uri { get; }

        public HttpDownloadTask(string destFolder, string cid, string md5, Uri uri) : base(destFolder, cid, false)
        {
            MD5 = md5;
            Uri = uri;
        }

        protected override async Task download(CancellationToken token)
        {
            Status = DownloadStatus.InProgress;
            // The temporary file is created inside DestFolder, so the folder must exist first; the
            // call does nothing if it already does.
            Directory.CreateDirectory(DestFolder);

            string hash;
            using (var response = await RestClient.GetHttpResponseMessageAsync(Uri))
            using (var source = await response.Content.ReadAsStreamAsync())
            using (var dest = new FileStream(TempFilePath, FileMode.Create, FileAccess.Write))
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // With no Content-Length header, as in a chunked reply, the expected total stays
                // 0.
                TotalBytesExpected = response.Content.Headers.ContentLength ?? 0;
                var buffer = new byte[81920];
                long written = 0;
                int read;
                while ((read = await source.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                {
                    md5.TransformBlock(buffer, 0, read, null, 0);
                    await dest.WriteAsync(buffer, 0, read, token);
                    written += read;
                    TotalBytesWritten = written;
                }
                // An empty final block closes the hash, and md5.Hash is only read after it.
                md5.TransformFinalBlock(buffer, 0, 0);
                // For bytes 0A FF, BitConverter gives "0A-FF" and this yields "0AFF", so the
                // result is 32 upper-case hex digits.
                hash = BitConverter.ToString(md5.Hash).Replace("-", "");
            }
            Status = DownloadStatus.Downloaded;

            // Upper-case and lower-case hex from the server both match.
            if (!string.Equals(hash, MD5, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException($"MD5 mismatch for {ContentID}: {hash}, expected {MD5}");
            }

            File.Move(TempFilePath, FilePath, true);
            Status = DownloadStatus.Validated;
            DownloadContext.Instance.SetAsDownloaded(this);
        }
    }
}
