/*
 * Checks that DataStore keeps each user's virtual-background images and beauty-filter setting on
 * disk, and that it reads a file holding a type outside its allow-list as no data. Each test gets
 * a new temporary directory: the constructor makes it the current directory and Dispose restores
 * the old one and deletes it. The current directory belongs to the whole process, so the assembly
 * attribute below runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NemoSDK.Tests
{
    /// <summary>
    /// A dictionary of the right shape from outside DataStore's allow-list: without the binder it
    /// would read back as the user's data.
    /// </summary>
    [Serializable]
    public class ForeignDictionary : Dictionary<string, string>
    {
        /// <summary>
        /// The collection initializer in the planted-file test needs this constructor.
        /// </summary>
        public ForeignDictionary() { }
        /// <summary>
        /// BinaryFormatter rebuilds ISerializable types, Dictionary among them, through this
        /// constructor, so the planted object could come back whole if DataStore let it through.
        /// </summary>
        protected ForeignDictionary(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>DataStore works in the current directory; each test gets a new one.</summary>
    public class DataStoreTests : IDisposable
    {
        /// <summary>
        /// Saved at construction so Dispose can put it back.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// The "N" format writes the GUID as 32 hex digits with no hyphens, so each test instance
        /// gets its own directory name.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "nemosdk-" + Guid.NewGuid().ToString("N"));

        public DataStoreTests()
        {
            Directory.CreateDirectory(directory);
            Environment.CurrentDirectory = directory;
        }

        public void Dispose()
        {
            // Restored before the delete so the directory is no longer the process's current
            // directory.
            Environment.CurrentDirectory = previousDirectory;
            // Recursive, so the db folder and any files written under it go too.
            Directory.Delete(directory, true);
        }

        [Fact]
        public void VirtualBackgroundImagesAreAddedListedAndDeleted()
        {
            DataStore store = DataStore.GetDataStoreInstance();
            Assert.True(store.AddVirBgImgInfo("u1", "/img/a.png", "g1"));
            Assert.True(store.AddVirBgImgInfo("u1", "/img/b.png", "g2"));
            Assert.Equal(new[] { "g1", "g2" }, store.GetUserUploadVirBgImgs("u1").Select(i => i.Guid));

            Assert.True(store.DelUserVirBgImgInfo("u1", "g1"));

            // A new DataStore, not the shared instance, so this reads what the delete left in the
            // file rather than what is held in memory.
            List<SDKUserUploadImgInfo> fromDisk = new DataStore().GetUserUploadVirBgImgs("u1");
            SDKUserUploadImgInfo left = Assert.Single(fromDisk);
            Assert.Equal(("u1", "/img/b.png", "g2"), (left.UserId, left.Path, left.Guid));
            // A user with no images gets an empty list, not null.
            Assert.Empty(store.GetUserUploadVirBgImgs("u2"));
        }

        [Fact]
        public void BeautyFilterInfoKeepsTheLatestUpdate()
        {
            DataStore store = DataStore.GetDataStoreInstance();
            // A user with no entry reads as an empty string.
            Assert.Equal("", store.GetUserVirBgBeautyFilterInfo("u1"));

            Assert.True(store.UpdateOrAddUserVirBgBeautyFilterInfo("u1", "blur"));
            Assert.True(store.UpdateOrAddUserVirBgBeautyFilterInfo("u1", "image"));

            Assert.Equal("image", store.GetUserVirBgBeautyFilterInfo("u1"));
        }

        [Fact]
        public void FileHoldingATypeOutsideTheAllowListReadsAsNoData()
        {
            // The path is relative, so it lands in this test's temporary directory, where
            // DataStore is expected to read its data.
            Directory.CreateDirectory("db");
            using (FileStream fs = new FileStream("db/VirBgBeautyFilter.dat", FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, new ForeignDictionary { { "u1", "planted" } });
            }

            // Expected to read the same as a missing entry.
            Assert.Equal("", DataStore.GetDataStoreInstance().GetUserVirBgBeautyFilterInfo("u1"));
        }
    }
}
