/*
 * Keeps one shared record of which content files the current account has on disk and which are
 * still being fetched, in two maps keyed by content ID. Initilize rebuilds that record from the
 * account's folders, removes leftover .tmp files and then sends a downloads sync update. Fetch
 * only reports what is already known, while Create also asks the repository for download info and
 * starts an HTTP task for each unknown ID. The SetAs and Remove methods then move entries between
 * the maps. Initilize should run before Create, because accountID starts at 0 and is part of every
 * destination path.
 */
using Lip.Player.Model;
using Lip.Player.Services;
using Lip.Player.Synchronization;
using Lip.Player.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Lip.Player.Contexts {
	public class DownloadContext {
		public static DownloadContext Instance { get; } = new DownloadContext();

		private long accountID;
		/// <summary>
		/// Finished files by content ID; Fetch and Create use an entry here before one in
		/// downloading.
		/// </summary>
		private Dictionary<string, DownloadTask> downloaded = new Dictionary<string, DownloadTask>();
		/// <summary>
		/// Tasks registered by Create that have not yet been marked downloaded or failed.
		/// </summary>
		private Dictionary<string, DownloadTask> downloading = new Dictionary<string, DownloadTask>();

		private DownloadContext() { }

		public IEnumerable<string> GetDownloadedContents => downloaded?.Keys;

		public Task Initilize() => Task.Run(() => {
			accountID = Repositories.UserID ?? 0;
			Instance.downloaded.Clear();
			Instance.downloading.Clear();

			// An account ID of 0 means no user, so both maps stay empty and no sync update is
			// sent.
			if (accountID == 0) return;

			try {
				foreach (var destPath in FileService.ContentDestPaths) {
					var aidPath = Path.Combine(destPath, accountID.ToString());
					Directory.CreateDirectory(aidPath);

					foreach (var currentFile in Directory.EnumerateFiles(aidPath)) {
						// get downloaded files
						var matchResult = Regex.Match(currentFile, @"([0-9A-Za-z]+)\.mp4$");
						// Only the trailing run of letters and digits before ".mp4" becomes the
						// ID, so a file named "a-b.mp4" is recorded as "b".
						if (matchResult.Success) {
							var cid = matchResult.Groups[1].Value;
							downloaded[cid] = new DownloadTask(aidPath, cid, completeDownload: true);
						}

						// delete temporary files
						try {
							// A failed delete is caught inside the loop, so the remaining files
							// are still scanned.
							if (Regex.IsMatch(currentFile, @".+\.tmp$"))
								File.Delete(currentFile);
						} catch (Exception) { }
					}
				}
			} catch (Exception) { }
			// Sent even when the folder scan threw, because the outer catch swallows the error.
			SyncUtil.SendUpdate(SyncPaths.Downloads);
		});

		public ContentFilesInfo Fetch(ContentData contentData) {
			var contentID = contentData.ContentID;
			// With no multi-angle groups this is null, and Fetch falls back to the single content
			// ID.
			var contentIDs = contentData.MultiAngleGroups?.Select(mag => mag.ContentID).ToList();
			return Fetch(contentID, contentIDs);
		}


		public ContentFilesInfo Fetch(string contentID, List<string> contentIDs = null) {
			if (contentIDs == null || contentIDs.Count == 0)
				contentIDs = new List<string>() { contentID };

			// All or nothing: if any one ID is unknown the whole result is null, even when the
			// others are ready.
			if (contentIDs.All((cid) => downloaded.ContainsKey(cid) || downloading.ContainsKey(cid))) {
				var files = new List<DownloadTask>();

				foreach (var cid in contentIDs) {
					if (downloaded.ContainsKey(cid)) files.Add(downloaded[cid]);
					else if (downloading.ContainsKey(cid)) files.Add(downloading[cid]);
				}

				return new ContentFilesInfo(contentID, files);
			} else return null;
		}


		public async Task<ContentFilesInfo> Create(string destPath, string contentID, DownloadQuality downloadType, List<string> contentIDs = null) {
			if (contentIDs == null || contentIDs.Count == 0)
				contentIDs = new List<string>() { contentID };

			var files = new List<DownloadTask>();

			foreach (var cid in contentIDs) {
				if (downloaded.ContainsKey(cid))
					files.Add(downloaded[cid]);
				else if (downloading.ContainsKey(cid))
					files.Add(downloading[cid]);
				else {
					// Download info is requested one ID at a time, and a null result still yields
					// a task, with null hash and URI.
					var dlInfo = await Repositories.GetDownloadInfo(cid, downloadType);
					var task = new HttpDownloadTask(Path.Combine(destPath, accountID.ToString()),
						cid, dlInfo?.MD5Hash, dlInfo?.Uri);
					// Registered before returning, so a later Fetch or Create for the same ID
					// reuses this task.
					downloading[cid] = task;
					files.Add(task);
				}
			}

			return new ContentFilesInfo(contentID, files);
		}

		/// <summary>
		/// An existing downloaded entry with the same ID is overwritten.
		/// </summary>
		public void SetAsDownloaded(ContentFilesInfo contentFilesInfo) {
			foreach (var file in contentFilesInfo.Files) {
				if (downloading.ContainsKey(file.ContentID)) {
					downloading.Remove(file.ContentID);
				}
				downloaded[file.ContentID] = file;
			}
		}

		public void SetAsDownloaded(DownloadTask file) {
			if (downloading.ContainsKey(file.ContentID)) {
				downloading.Remove(file.ContentID);
			}
			downloaded[file.ContentID] = file;
		}

		/// <summary>
		/// Only clears the in-progress entries, and downloaded entries stay as they are.
		/// </summary>
		public void SetAsFailed(ContentFilesInfo contentFilesInfo) {
			foreach (var file in contentFilesInfo.Files) {
				if (downloading.ContainsKey(file.ContentID)) {
					downloading.Remove(file.ContentID);
				}
			}
		}

		public void SetAsFailed(DownloadTask file) {
			if (downloading.ContainsKey(file.ContentID)) {
				downloading.Remove(file.ContentID);
			}
		}

		/// <summary>
		/// Forgets the IDs in both maps but does not call Delete on the files.
		/// </summary>
		public void Remove(ContentFilesInfo contentFilesInfo) {
			foreach (var file in contentFilesInfo.Files) {
				if (downloading.ContainsKey(file.ContentID)) {
					downloading.Remove(file.ContentID);
				}
				if (downloaded.ContainsKey(file.ContentID)) {
					downloaded.Remove(file.ContentID);
				}
			}
		}

		/// <summary>
		/// Entries in downloading are left untouched.
		/// </summary>
		public void DeleteAll() {
			foreach (var downloadInfo in downloaded.Values) {
				downloadInfo.Delete();
			}
			downloaded.Clear();
		}
	}
}
