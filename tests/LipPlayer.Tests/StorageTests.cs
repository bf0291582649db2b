/*
 * Checks the MsgPack repositories and the account-level operations in Repositories. The first
 * tests build a check-in area repository on a fresh SQLite file each time, so they share nothing.
 * The tests on the static Repositories work on the shared stores, so they clear or overwrite what
 * they use. area builds a check-in area whose key joins event, content group and location IDs,
 * with 100 m of range around 35, 139.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Akavache;
using Akavache.Sqlite3;
using Lip.Player.Model;
using Lip.Player.Model.Core;
using Lip.Player.Util;
using Xunit;

namespace LipPlayer.Tests
{
    public class StorageTests
    {
        static MsgPackKeiedDataRepository<CheckinAreaData> areaRepository(string dbFile)
            => new MsgPackKeiedDataRepository<CheckinAreaData>("checkin_area", new SQLitePersistentBlobCache(dbFile, BlobCache.TaskpoolScheduler));

        static string newDbFile()
        {
            Directory.CreateDirectory(TestSupport.DataDir);
            // A unique file per test keeps data from earlier runs out of the repository.
            return Path.Combine(TestSupport.DataDir, Guid.NewGuid().ToString("N") + ".db");
        }

        static CheckinAreaData area(long eventID, long groupID) => new CheckinAreaData
        {
            EventID = eventID,
            ContentGroupID = groupID,
            LocationID = 1,
            LocationName = "Hall",
            Latitude = 35.0,
            Longitude = 139.0,
            Range = 100,
            EndDate = DateTime.UtcNow.AddDays(1),
        };

        [Fact]
        public async Task StoredValueSurvivesNewRepositoryOnSameDatabase()
        {
            var db = newDbFile();
            await areaRepository(db).StoreAsync(area(5, 6));

            // A separate repository reads the value back, which proves it was written to the file
            // and not only held in memory.
            var loaded = await areaRepository(db).GetAsync("5/6/1");

            Assert.Equal("Hall", loaded.LocationName);
            Assert.Equal(new[] { "5/6/1" }, await areaRepository(db).GetKeysAsync());
        }

        [Fact]
        public async Task UpdateReturnsFalseWhenNothingChanged()
        {
            var repo = areaRepository(newDbFile());
            var data = area(5, 6);

            // Update returns true only when the stored value changes: first for the insert, then
            // for the change of Range.
            Assert.True(await repo.Update(data));
            Assert.False(await repo.Update(data));
            data.Range = 200;
            Assert.True(await repo.Update(data));
        }

        [Fact]
        public async Task UpdateOrCreateAppliesModifierToNewValue()
        {
            var repo = areaRepository(newDbFile());

            // Nothing exists under the key, so the creator makes the area and the modifier is
            // applied to the new value before it is stored.
            Assert.True(await repo.UpdateOrCreate("5/6/1", () => area(5, 6), a => { a.LocationName = "Modified"; return a; }));

            Assert.Equal("Modified", (await repo.GetAsync("5/6/1")).LocationName);
        }

        [Fact]
        public async Task AccountWipeRemovesAccountDataAndKeepsSettingsAndCommonChannels()
        {
            await Repositories.Credential.StoreAsync(new CredentialData { UserID = 7, Identify = "token" });
            await Repositories.Setting.StoreAsync(new SettingData { LastVersion = "test", EnableSound = false });
            await Repositories.Channels.Update(new ChannelData { ChannelId = 901, Name = "Common", IsCommon = true });
            await Repositories.Contents.Update(new ContentData { EventID = "31", ContentID = "c31", SelectedDownloadQuality = DownloadQuality.High });
            await Repositories.CheckinAsLocal(area(31, 32));
            // No repository removes these one by one; only clearing the account database does.
            await Repositories.GetOrCreate(area(33, 34));
            await Repositories.Updated.Update(new UpdateTimeData { Path = "account/test", LastSyncLocalTime = DateTime.UtcNow });
            await Repositories.Updated.Update(new UpdateTimeData { Path = "common/test", LastSyncLocalTime = DateTime.UtcNow });

            await Repositories.RemoveAccountData();

            Assert.False(Repositories.IsLoggedIn);
            Assert.Null(await Repositories.Credential.GetAsync());
            Assert.Empty(await Repositories.Contents.GetKeysAsync());
            Assert.Empty(await Repositories.CheckinHistories.GetKeysAsync());
            Assert.Null(await Repositories.CheckinNotification.GetAsync("33/34"));
            Assert.Null(await Repositories.Updated.GetAsync("account/test"));
            Assert.NotNull(await Repositories.Updated.GetAsync("common/test"));
            Assert.Equal("Common", (await Repositories.Channels.GetAsync("901")).Name);
            // Refresh reloads the settings from storage, so the asserts read what survived the
            // wipe and not what was held in memory.
            await Repositories.Setting.Refresh();
            Assert.False(Repositories.Setting.Value.EnableSound);
            // Download qualities are kept in the settings by user ID, here 7, and then by content
            // key, so they outlast the account data.
            Assert.Equal(DownloadQuality.High, Repositories.Setting.Value.DownloadedQuality[7]["31/c31"]);
        }

        [Fact]
        public async Task AvailableCheckinAreasLeaveOutCheckedInAreas()
        {
            // These are the shared stores, so they are emptied first to keep areas from other
            // tests out of the result.
            await Repositories.CheckinAreas.RemoveAll();
            await Repositories.CheckinHistories.RemoveAll();
            await Repositories.CheckinAreas.Update(area(41, 42));
            await Repositories.CheckinAreas.Update(area(43, 44));

            await Repositories.CheckinAsLocal(area(41, 42));

            var available = await Repositories.GetAvailableCheckinAreas();
            // Area 41/42 was checked in, so only 43/44 is left as available.
            Assert.Equal(new[] { "43/44/1" }, available.Select(a => a.Key));
        }

        [Fact]
        public void IsInAreaComparesDistanceInMetresWithRange()
        {
            var a = area(1, 2);

            // 0.0005 degrees of latitude is about 56 m, 0.0015 about 167 m; the range is 100 m.
            Assert.True(a.IsInArea(new Loc(35.0005, 139.0)));
            Assert.False(a.IsInArea(new Loc(35.0015, 139.0)));
        }
    }
}
