/*
 * Keeps per-user virtual background and beauty filter data on disk so it survives a process
 * restart, in two binary files that each hold one dictionary keyed by user id. Every public call
 * reads the whole file through BackSerialize, changes or looks up the dictionary, and writes the
 * whole dictionary back through Serialize. Nothing is cached in memory, so each call sees what the
 * previous call wrote. A missing, empty or unreadable file reads as null, which the callers treat
 * as an empty store. Reads go through DataStoreBinder, which limits which types the formatter may
 * create.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace NemoSDK
{
    /// <summary>
    /// 用于SDK在运行时，进行数据持久化存储的数据，进程重新启动后数据还能恢复
    /// </summary>
    public class DataStore
    {
        /// <summary>
        /// File name for the image lists, a Dictionary&lt;string,
        /// List&lt;SDKUserUploadImgInfo&gt;&gt; stored under the db folder.
        /// </summary>
        static string VIRBG_IMGSDATA = "VirBgImgsData.dat";
        /// <summary>
        /// File name for the virtual background and beauty filter text, a Dictionary&lt;string,
        /// string&gt; stored under the db folder.
        /// </summary>
        static string VIRBG_BEAUTYFILTER="VirBgBeautyFilter.dat";
        /// <summary>
        /// Read and write failures are swallowed and only logged here at Info level.
        /// </summary>
        static log4net.ILog mLogger = log4net.LogManager.GetLogger(typeof(DataStore).Name);

        /// <summary>
        /// Created on first request and then reused; the instance has no fields of its own, so all
        /// state lives in the files.
        /// </summary>
        private static DataStore dataStore;
        public static DataStore GetDataStoreInstance()
        {
            if (dataStore == null)
            {
                dataStore = new DataStore();
            }
            return dataStore;
        }

        /// <summary>
        /// 只允许反序列化存储数据所需的类型
        /// </summary>
        private sealed class DataStoreBinder : SerializationBinder
        {
            /// <summary>
            /// Passing false to Type.GetType yields null instead of throwing for a type that cannot
            /// be resolved, so unknown and disallowed types both end in the same
            /// SerializationException, which BackSerialize catches and turns into a default result.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Type not allowed: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Checks a type recursively: arrays are judged by their element type, for example
            /// string[] passes because string passes, and a generic type passes only when each type
            /// argument passes and its open definition passes too.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    // After the arguments are checked, the open definition such as Dictionary`2 is
                    // judged by the assembly and namespace rules below.
                    type = type.GetGenericTypeDefinition();
                }
                if (type.Assembly == typeof(DataStore).Assembly)
                {
                    return true;
                }
                // Only primitives and string pass here, so types such as DateTime or decimal are
                // refused.
                if (type.IsPrimitive || type == typeof(string))
                {
                    return true;
                }
                // Allows the core library's generic collections, for example the open Dictionary
                // and List definitions.
                return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
            }
        }

        /// <summary>
        /// Both files live under a "db" folder in the process working directory, so the data
        /// follows whatever directory the host starts in. Returns false when the file could not
        /// be written.
        /// </summary>
        private bool Serialize<T>(T s, string dataName)
        {

            FileStream fs = null;
            try
            {              
                DirectoryInfo d = new DirectoryInfo(Environment.CurrentDirectory + "/db");
                if (!d.Exists)
                {
                    d.Create();
                }
                // FileMode.Create truncates an existing file, so each write replaces the whole
                // stored dictionary rather than appending.
                fs = new FileStream(Environment.CurrentDirectory + "/db/" + dataName, FileMode.Create);
                // No binder is set on this formatter; the type limit applies only when reading.
                BinaryFormatter formatter = new BinaryFormatter();
                //序列化
                formatter.Serialize(fs, s);
                // Closing here flushes the file, so a failed flush is reported too; the finally
                // below closes the stream when an earlier step throws.
                fs.Close();
                return true;
            }
            catch (Exception e)
            {
                // On failure only the message is logged and false is returned; the file may be
                // left truncated if the failure happened during writing.
                mLogger.Info(e.Message);
                return false;
            }
            finally
            {
                // Runs after the success path as well; closing a stream that is already closed has
                // no further effect.
                fs?.Close();
            }
        }

        /// <summary>
        /// Returns default(T), which is null for the dictionary types used here, when the file is
        /// empty, cannot be read, holds a type the binder refuses or does not cast to T.
        /// </summary>
        private T BackSerialize<T>(string dataName)
        {
            FileStream fs = null;
            T d = default(T);
            try
            {
                DirectoryInfo dinfo = new DirectoryInfo(Environment.CurrentDirectory + "/db");
                if (!dinfo.Exists)
                {
                    // The folder is created even on a read, so the FileStream below can open or
                    // create the file.
                    dinfo.Create();
                }
                // OpenOrCreate leaves an empty file behind on the first read, which the length
                // check below then treats as no data.
                fs = new FileStream(Environment.CurrentDirectory + "/db/" + dataName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new DataStoreBinder();
                // An empty file is skipped instead of handed to the formatter, so a fresh store
                // reads as null without logging an error.
                if (fs.Length > 0)
                {
                    // A stored object of another type makes this cast throw, and the catch below
                    // turns it into the default result.
                    d = (T)formatter.Deserialize(fs);
                }
            }
            catch (Exception e)
            {
                mLogger.Info(e.Message);
            }
            finally
            {
                fs?.Close();
            }
            return d;
        }

        #region 用户虚拟背景和美颜信息
        /// <summary>
        /// 获取用户虚拟背景和美颜信息
        /// <param name="userid">用户id</param>
        /// <returns></returns>
        /// </summary>
        public string GetUserVirBgBeautyFilterInfo(string userid)
        {                      
            // A null userid is passed to ContainsKey outside any try block, so it throws instead
            // of returning an empty string.
            Dictionary<string, string> uservirBgs = BackSerialize<Dictionary<string, string>>(VIRBG_BEAUTYFILTER);
            if (uservirBgs == null)
            {
                // An empty string covers both a missing or unreadable file and a user with no
                // entry.
                return "";
            }

            if (uservirBgs.ContainsKey(userid))
            {
                return uservirBgs[userid];
            }
            return "";
        }

        /// <summary>
        /// 更新或添加虚拟背景和美颜信息
        /// <param name="userid">用户id</param>
        /// <param name="info">内容</param>
        /// <returns></returns>
        /// </summary>
        public bool UpdateOrAddUserVirBgBeautyFilterInfo(string userid, string info)
        {
            // Read-modify-write: the whole dictionary is loaded, one entry is set and all of it is
            // written back.
            Dictionary<string, string> uservirBgs = BackSerialize<Dictionary<string, string>>(VIRBG_BEAUTYFILTER);
            if (uservirBgs == null)
            {
                // When the read fails the file is replaced by a dictionary holding only this user,
                // so entries of other users in an unreadable file are not kept.
                uservirBgs = new Dictionary<string, string>();
                uservirBgs.Add(userid, info);
            }
            else
            {
                if (uservirBgs.ContainsKey(userid))
                {
                    // An existing entry is overwritten, so the stored value is always the latest
                    // info passed for that user.
                    uservirBgs[userid]= info;
                }
                else
                {
                    uservirBgs.Add(userid, info);
                }
            }
            return Serialize(uservirBgs, VIRBG_BEAUTYFILTER);
        }
        #endregion
        

        #region 用户上传的虚拟背景图片信息
        /// <summary>
        /// 获取用户上传的虚拟背景图片List
        /// <param name="userid">用户id</param>
        /// <returns></returns>
        /// </summary>
        public List<SDKUserUploadImgInfo> GetUserUploadVirBgImgs(string userid)
        {
            // Returns the stored list for the user, or a new empty list when the file or the user
            // entry is missing.
            Dictionary<string, List<SDKUserUploadImgInfo>> uservirBgs = BackSerialize<Dictionary<string, List<SDKUserUploadImgInfo>>>(VIRBG_IMGSDATA);
            if (uservirBgs == null)
            {
                return new  List<SDKUserUploadImgInfo>();
            }

            if (uservirBgs.ContainsKey(userid))
            {
                return uservirBgs[userid];
            }
            return new List<SDKUserUploadImgInfo>();
        }


        /// <summary>
        /// 用户添加一个虚拟背景图片
        /// <param name="userid">用户id</param>
        /// <param name="imgPath">图片路径</param>
        /// <param name="imgGuid">图片id</param>
        /// <returns></returns>
        /// </summary>
        public bool AddVirBgImgInfo(string userid, string imgPath, string imgGuid)
        {
            // Appends without checking for an existing Guid, so adding the same imgGuid twice
            // stores two entries.
            Dictionary<string, List<SDKUserUploadImgInfo>> uservirBgs = BackSerialize<Dictionary<string, List<SDKUserUploadImgInfo>>>(VIRBG_IMGSDATA);
            List<SDKUserUploadImgInfo> imgs = null;
            if (uservirBgs == null)
            {
                uservirBgs = new Dictionary<string, List<SDKUserUploadImgInfo>>();
                imgs = new List<SDKUserUploadImgInfo>();
            }
            else
            {
                if (uservirBgs.ContainsKey(userid))
                {
                    imgs = uservirBgs[userid];
                }
                else
                {
                    imgs = new List<SDKUserUploadImgInfo>();
                }
            }
            SDKUserUploadImgInfo newImg = new SDKUserUploadImgInfo();
            newImg.UserId = userid;
            newImg.Guid = imgGuid;
            newImg.Path= imgPath;
            imgs.Add(newImg);
            // For an existing user the list is the one already in the dictionary; the lookup still
            // matters for a new user, whose list has to be added.
            if (uservirBgs.ContainsKey(userid))
            {
                uservirBgs[userid] = imgs;
            }
            else
            {
                uservirBgs.Add(userid, imgs);
            }
            return Serialize(uservirBgs, VIRBG_IMGSDATA);
        }


        /// <summary>
        /// 删除用户一个虚拟背景图片
        /// <param name="userid">用户id</param>
        /// <param name="imgGuid">虚拟背景id</param>
        /// <returns></returns>
        /// </summary>
        public bool DelUserVirBgImgInfo(string userid, string imgGuid)
        {
            // Follows the same read, change and write-back pattern as AddVirBgImgInfo.
            Dictionary<string, List<SDKUserUploadImgInfo>> uservirBgs = BackSerialize<Dictionary<string, List<SDKUserUploadImgInfo>>>(VIRBG_IMGSDATA);
            List<SDKUserUploadImgInfo> imgs = null;
            if (uservirBgs == null)
            {
                uservirBgs = new Dictionary<string, List<SDKUserUploadImgInfo>>();
                imgs = new List<SDKUserUploadImgInfo>();
            }
            else
            {               
                if (uservirBgs.ContainsKey(userid))
                {
                    imgs = uservirBgs[userid] ;
                }
                else
                {
                    imgs = new List<SDKUserUploadImgInfo>();
                }
            }

            // Removes only the first image whose Guid matches; with two entries sharing a Guid,
            // one call leaves one behind.
            for (int i = 0; i < imgs.Count; i++)
            {
                if (imgs[i].Guid == imgGuid)
                {
                    imgs.RemoveAt(i);
                    break;
                }
            }
            // The dictionary is written back even when nothing was removed, and a user with no
            // entry gains one holding an empty list.
            if (uservirBgs.ContainsKey(userid))
            {
                uservirBgs[userid] = imgs ;
            }
            else
            {
                uservirBgs.Add(userid, imgs);
            }
            return Serialize(uservirBgs, VIRBG_IMGSDATA);
        }
        #endregion

      
    }
}
