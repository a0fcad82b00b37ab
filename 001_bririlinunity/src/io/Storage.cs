/*
 * Reads, writes, lists and deletes named byte arrays on four media: an in-process heap kept in two
 * static parallel vectors, read-only assets through AssetReader, and the data and record-store
 * folders built per account under the app's data path. Open chooses a folder for the media, and
 * the instance methods branch on media_, passing each name through Config.ConvertExtension first.
 * In the folder media, a name containing ':' is used as a full path and any other name is joined
 * to folder_. The static Read, Write, Exists and Delete open a storage, make one call and close
 * it, and UnauthorizedAccessException is rethrown as NotPermitException.
 */
using System;
using System.IO;
using System.Linq;

using java.lang;
using java.util;
using bririlin.common.cfg;
using bririlin.unity.native;
using bririlin.unity.ui;
using bririlin.unity.util;
using UnityEngine;

namespace bririlin.unity.io {

    public class Storage
    {

        /// <summary>
        /// Access and share flags and the root path are stored by Setup.
        /// </summary>
        protected static int access_ = 0;
        protected static int share_ = 0;

        private static String root_ = null;

        /** 保存メディア : ヒープ領域 */
        private static Vector heapName_ = new Vector();
        /// <summary>
        /// Names and contents of heap files at matching indexes; they are static, so every
        /// heap-media instance sees the same files, which exist only in memory.
        /// </summary>
        private static Vector heapData_ = new Vector();

        /// <summary>
        /// Limits used by _filenameCheck: up to 8 characters before the last dot and 3 after it.
        /// </summary>
        private const int FILENAME_MAX = 8;
        private const int FILEEXT_MAX = 3;

        /** 環境 */
        public const int MEDIA_MEMORY = 0;

        /** 保存メディア : StorageManager */
        public const int MEDIA_DATAFOLDER = 1;

        /** 保存メディア : ヒープ領域 */
        public const int MEDIA_HEAP = 2;

        /** 保存メディア : リソース確保領域 */
        public const int MEDIA_RESOURCE = 3;

        /** 保存メディア : RecordStore */
        protected const int MEDIA_RECORDSTORE = 4;

        /** アクセスの設定値 : platform */
        public const int ACCESS_PLATFORM = 0x02;

        /** アクセスの設定値 : series */
        public const int ACCESS_SERIES = 0x04;

        /** アクセスの設定値 : uim */
        public const int ACCESS_UIM = 0x01;

        /** 共有の設定値 application */
        public const int SHARE_APPLICATION = 0x08;

        /** 共有の設定値 contents provider */
        public const int SHARE_CONTENTS_PROVIDER = 0x10;

        public static void Setup(int access, int share, String root)
        {
            // root must not be null, since EndsWith is called on it; afterwards root_ always ends
            // in '/'.
            access_ = access;
            share_ = share;
            root_ = root;
            if(!root_.EndsWith("/")){
                root_ += "/";
            }
        }
            

        private string folder_;
        private int media_;
        private Boolean security_;
        protected Storage(String folder, int media, bool security){
            // folder_ is folder, then a '/' if one is missing, then Config.ROOT_FOLDER with every
            // '/' removed; a null folder gives just that name. With folder x/rs and ROOT_FOLDER
            // save/ the result is x/rs/save.
            folder_ = String.Format("{0}{1}{2}", folder, 
                    folder != null && !folder.EndsWith("/") ? "/" : "",
                    Config.ROOT_FOLDER.Replace("/", ""));
            media_ = media;
            security_ = security;

        }

        protected Storage(String folder, int media, bool security, String assemblyName){
            
            String rootFolder = Config.ROOT_FOLDER;
            // A non-empty assembly name replaces Config.ROOT_FOLDER as the last segment, so each
            // assembly gets its own subfolder.
            if(assemblyName != null && assemblyName.Length > 0){
                rootFolder = assemblyName + "/";
            }

            folder_ = String.Format("{0}{1}{2}", folder, 
                    folder != null && !folder.EndsWith("/") ? "/" : "",
                    rootFolder.Replace("/", ""));
            media_ = media;
            security_ = security;

        }

        /// <summary>
        /// Leaves folder_ null; Open does not use this constructor.
        /// </summary>
        protected Storage(System.Object Null, int media, bool security){
            media_ = media;
            security_ = security;
        }


        /**
         * ストレージを開く
         */
        public static Storage Open(int media, bool security, string assemblyName = null)
        {
            // Heap storage exists only when Config.USE_HEAP_STORAGE is set; otherwise an
            // IOException is thrown.
            if (media == MEDIA_HEAP)
            {
                if (Config.USE_HEAP_STORAGE)
                {
                    return new Storage(null, media, security, assemblyName);
                }
                else
                {
                    throw new IOException("media not found");
                }
            }
            else if (media == MEDIA_RESOURCE)
            {
                // Resource and heap media need no folder.
                return new Storage(null, media, security, assemblyName);
            }
            else if (media == MEDIA_DATAFOLDER)
            {
                
                // Both folder media resolve their folder through GetFolderByAccount, so the path
                // depends on the current server user.
                return new Storage(Storage.GetFolderByAccount(media), media, security, assemblyName);
                
            }
            else if (media == MEDIA_RECORDSTORE)
            {
                return new Storage(Storage.GetFolderByAccount(media), media, security, assemblyName);
            }
            // Any other media value, including MEDIA_MEMORY, gives null.
            return null;
        }


        /**
         * 保存先フォルダを入手
         */
        public static String GetFolder(int media)
        {


            // Only the two folder media have a folder; any other value gives null.
            if (media == MEDIA_DATAFOLDER || media == MEDIA_RECORDSTORE)
            {
                string dataPath = IApplication.GetCurrentApp().GetDataPath();

                if (UnityEngine.Application.platform == RuntimePlatform.Android)
                {
                    string bundleId = dataPath;
                    // On Android the app id is the text between the last data/ and the last /files
                    // of the data path: /data/data/com.example.app/files gives com.example.app.
                    int startLength = bundleId.LastIndexOf("data/") + "data/".Length;
                    int lastLength = bundleId.LastIndexOf("/files") - startLength;
                    string id = bundleId.Substring(startLength, lastLength);

                    // With multi-user support, a non-owner user gets data/user/<serial>/<id>
                    // instead of data/data/<id>; neither path starts with '/'.
                    if (Config.MULTI_USER_ENABLE)
                    {
                        if (BririlinPlugin.IsOwner())
                        {
                            dataPath = "data/data/" + id;
                        }
                        else
                        {
                            dataPath = "data/user/" + BririlinPlugin.GetSerialNumberForUser().ToString() + "/" + id;
                        }
                    } else {
                        dataPath = "data/data/" + id;
                    }
                }

                if (!dataPath.EndsWith("/")){
                    dataPath += "/";
                }

                // A trailing files or rs segment keeps the two media apart.
                if (media == MEDIA_DATAFOLDER)
                {
                    dataPath += "files";
                } else if (media == MEDIA_RECORDSTORE)
                {
                    dataPath += "rs";
                }

                Log.Info("folder not is null ----" + dataPath, null);

                return dataPath;
            }


            Log.Info("folder is null ----", null);

            return null;
        }

        public static String GetFolderByAccount(int media)
        {
            // Builds the same path as GetFolder but adds the current server user id as a segment
            // before files or rs.
            const bool DIVISION_ENABLE = true;

            //アカウントを得る
            String accountId = "";
            // Without a current server, the account id stays empty and no segment is added.
            bririlin.unity.ui.IServerData data = bririlin.unity.ui.IServerData.GetCurrentServer();
            if (data != null){
                accountId = data.GetUserID();
            }

            Log.Info("GetFolderByAccount ->" + accountId, null);

            if (media == MEDIA_DATAFOLDER || media == MEDIA_RECORDSTORE)
            {
                string dataPath = IApplication.GetCurrentApp().GetDataPath();

                if (UnityEngine.Application.platform == RuntimePlatform.Android)
                {
                    string bundleId = dataPath;
                    int startLength = bundleId.LastIndexOf("data/") + "data/".Length;
                    int lastLength = bundleId.LastIndexOf("/files") - startLength;
                    string id = bundleId.Substring(startLength, lastLength);

                    if (Config.MULTI_USER_ENABLE)
                    {
                        if (BririlinPlugin.IsOwner())
                        {
                            dataPath = "data/data/" + id;
                        }
                        else
                        {
                            dataPath = "data/user/" + BririlinPlugin.GetSerialNumberForUser().ToString() + "/" + id;
                        }
                    } else {
                        dataPath = "data/data/" + id;
                    }
                }

                if (!dataPath.EndsWith("/")){
                    dataPath += "/";
                }

                // With data path /p and user u1 the record-store folder is /p/u1/rs; with no user
                // it is /p/rs.
                if(DIVISION_ENABLE && !String.IsNullOrEmpty(accountId)){
                    dataPath += accountId;
                }

                if(!dataPath.EndsWith("/")){
                    dataPath += "/";
                }

                if (media == MEDIA_DATAFOLDER)
                {
                    dataPath += "files";
                } else if (media == MEDIA_RECORDSTORE)
                {
                    dataPath += "rs";
                }

                Log.Info("folder not is null ----" + dataPath, null);

                return dataPath;
            }

            Log.Info("folder is null ----", null);

            return null;
        }



        /**
         * ストレージを閉じる
         */
        public void Close()
        {
            // Clears folder_; most folder-media methods dereference it, so Close should be the
            // last call on this instance.
            folder_ = null;
        }



        /**
         * ファイル名のチェック
         */
        private static bool _filenameCheck(String filename)
        {
            // Checks an 8.3 style name: save.dat passes, abcdefghi fails with 9 characters, and
            // .dat fails because its base name is empty.
            int len = filename.Length;
            int extlen = 0;
            if (filename.LastIndexOf('.') != -1)
            {
                len = filename.LastIndexOf('.');
                extlen = filename.Length - len - 1;
            }
            return len > 0 && len <= FILENAME_MAX && extlen <= FILEEXT_MAX;
        }



        /**
         * ストレージからファイルを読み込む
         */
        public byte[] Read(String filename)
        {
            try
            {
                // Names are converted by Config.ConvertExtension before any lookup, as in every
                // method here.
                filename = Config.ConvertExtension(filename);

                int index;
                if (Config.USE_HEAP_STORAGE && media_ == MEDIA_HEAP)
                {
                    // Heap reads return the stored array, or null when the name is absent.
                    index = _SearchHeapFile(filename);

                    if(index != -1){
                        byte[] temp = (byte[])heapData_.ElementAt(index);
                        return temp;
                    }
                    return null;
                }
                if (media_ == MEDIA_RESOURCE)
                {
                    // Resource reads come from AssetReader.
                    byte[] reader = AssetReader.GetData(filename);
                    return reader;

                }
                // A ':' name is read as a full path; any other name must exist under folder_. A
                // missing file gives null.
                if ((media_ == MEDIA_DATAFOLDER || media_ == MEDIA_RECORDSTORE) && (filename.Contains(':') || Exists(filename)))
                {
                    if (filename.Contains(':'))
                    {
                        if(!System.IO.File.Exists(filename)){
                            return null;
                        }
                        return System.IO.File.ReadAllBytes(filename);

                    }
                    else
                    {
                        return System.IO.File.ReadAllBytes(folder_.TrimEnd(new char[] { '/' }) + "/" + filename);
                    }
                    
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Permission failures become NotPermitException of type Storage, as in the other
                // methods.
                throw new NotPermitException(NotPermitException.PermissionType.Storage, ex.Message, ex);
            }

            return null;
        }



        /**
         * ストレージにファイルをを書きこむ
         */
        public void Write(String filename, byte[] data)
        {
            try
            {
                filename = Config.ConvertExtension(filename);

                int index;
                if (Config.USE_HEAP_STORAGE && media_ == MEDIA_HEAP)
                {
                    // An existing heap name has its data replaced; a new name is appended to both
                    // vectors so the indexes stay paired.
                    index = _SearchHeapFile(filename);
                    if (index != -1)
                    {
                        heapData_.SetElementAt(data, index);
                    }
                    else
                    {
                        heapName_.AddElement(filename);
                        heapData_.AddElement(data);
                    }


                    return;
                }
                // Writes to resources are ignored without an error.
                if (media_ == MEDIA_RESOURCE)
                {
                    //書きこめない
                    return;
                }
                if (media_ == MEDIA_DATAFOLDER || media_ == MEDIA_RECORDSTORE) 
                {
                    // Null data is written as an empty file.
                    if (data == null)
                    {
                        data = new byte[0];
                    }

                    String file = folder_.TrimEnd(new char[] { '/' }) + "/" + filename;
                    if(filename.Contains(':')){
                        file = filename;
                    }

                    Log.Info("Write -> path :" + file, null);

                    // The parent folder is created first, so names that include subfolders can be
                    // written.
                    String directoryPath = System.IO.Path.GetDirectoryName(file);
                    if (!System.IO.Directory.Exists(directoryPath))
                    {
                        System.IO.Directory.CreateDirectory(directoryPath);
                    }

                    
                    // A name ending in a separator only creates the folder.
                    if (System.IO.Path.GetFileName(file).Length > 0)
                    {
                        System.IO.File.WriteAllBytes(file, data);
                    }

                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new NotPermitException(NotPermitException.PermissionType.Storage, ex.Message, ex);
            }
        }



        /**
         * ストレージに格納されているファイルを削除する
         */
        public void Delete(String filename)
        {
            try
            {
                filename = Config.ConvertExtension(filename);

                int index;
                if (Config.USE_HEAP_STORAGE && media_ == MEDIA_HEAP)
                {
                    // Both vectors lose the same index, which keeps names and data paired; an
                    // unknown name is ignored.
                    index = _SearchHeapFile(filename);
                    if (index != -1)
                    {
                        heapData_.RemoveElementAt(index);
                        heapName_.RemoveElementAt(index);
                    }


                    return;
                }
                if (media_ == MEDIA_RESOURCE)
                {
                    return;
                }
                if (media_ == MEDIA_DATAFOLDER || media_ == MEDIA_RECORDSTORE){

                    // For a ':' path, a trailing separator deletes that folder with its contents;
                    // otherwise the file is deleted if it is present.
                    if (filename.Contains(':'))
                    {
                        if(System.IO.Path.GetFileName(filename).Length == 0){
                            filename = System.IO.Path.GetDirectoryName(filename);
                            
                            if (System.IO.Directory.Exists(filename))
                            {
                                System.IO.Directory.Delete(filename, true);
                            }
                        } else if(System.IO.File.Exists(filename)){
                            System.IO.File.Delete(filename);
                        }
                    }
                    else
                    {
                        // For a relative name ending in a separator, the matching folder under
                        // folder_ is deleted recursively.
                        if(System.IO.Path.GetFileName(filename).Length == 0){
                            if(Exists(filename)){
                                System.IO.Directory.Delete(folder_.TrimEnd(new char[] { '/' }) + "/" + filename, true);
                            }
                        } else {
                            if(Exists(filename)){
                                // The relative path is rebuilt from its directory part and file
                                // name joined by '/', then deleted under folder_.
                                String fileDirectory = System.IO.Path.GetDirectoryName(filename);
                                if(fileDirectory.Length > 0){
                                    fileDirectory += "/";
                                }
                                
                                fileDirectory += System.IO.Path.GetFileName(filename);

                                System.IO.File.Delete(folder_.TrimEnd(new char[] { '/' }) + "/" + fileDirectory);
                            }
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new NotPermitException(NotPermitException.PermissionType.Storage, ex.Message, ex);
            }
        }


        /**
         * ストレージ内に指定のファイルが存在するか?
         */
        public bool Exists(String filename)
        {
            try
            {
                filename = Config.ConvertExtension(filename);

                // For the heap, existence is a name lookup; resources ask AssetReader.
                if (Config.USE_HEAP_STORAGE && media_ == MEDIA_HEAP)
                {
                    return this._SearchHeapFile(filename) != -1;
                }
                if (media_ == MEDIA_RESOURCE)
                {
                    return AssetReader.Exist(filename);
                }
                if (media_ == MEDIA_DATAFOLDER || media_ == MEDIA_RECORDSTORE)
                {
                    String checkPath = folder_.TrimEnd(new char[] { '/' }) + "/" + filename;
                    if(filename.Contains(':')){
                        checkPath = filename;
                    }

                    // A missing parent folder means the entry does not exist.
                    if(!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(checkPath))){
                        
                        return false;
                    }

                    if(System.IO.Path.GetFileName(checkPath).Length == 0){
                        //ファイル名がなければディレクトリで判別
                        return true;
                    }

                    return System.IO.File.Exists(checkPath);
                }


            }
            catch (UnauthorizedAccessException ex)
            {
                throw new NotPermitException(NotPermitException.PermissionType.Storage, ex.Message, ex);
            }
            return false;
        }


        /**
         * ストレージに保存されているファイルサイズを得る
         */
        public int GetSize(String filename)
        {
            try
            {
                filename = Config.ConvertExtension(filename);

                int index;
                if (Config.USE_HEAP_STORAGE && media_ == MEDIA_HEAP)
                {
                    // A heap miss matches none of the later branches and ends at -1.
                    index = _SearchHeapFile(filename);
                    if (index != -1)
                    {
                        return ((byte[])heapData_.ElementAt(index)).Length;
                    }
                }
                if (media_ == MEDIA_RESOURCE)
                {
                    // A resource's size is the length of the data AssetReader returns, or -1 when
                    // it returns none.
                    byte[] stream = AssetReader.GetData(filename);
                    
                    if (stream != null)
                    {
                        return stream.Length;
                    }
                    return -1;
                }
                if ((media_ == MEDIA_DATAFOLDER || media_ == MEDIA_RECORDSTORE))
                {
                    // Missing files give -1, for ':' paths and relative names alike; sizes are
                    // cast from long to int.
                    if(filename.Contains(':')){
                        if(!System.IO.File.Exists(filename)){
                            return -1;
                        }
                      

                        return (int)new System.IO.FileInfo(filename).Length;
                    } else if (Exists(filename)){
                        return (int)new System.IO.FileInfo(folder_.TrimEnd(new char[] { '/' }) + "/" + filename).Length;
                    }

                    
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new NotPermitException(NotPermitException.PermissionType.Storage, ex.Message, ex);
            }
            return -1;
        }


        /**
         * ストレージに保存されているファイル一覧を得る
         */
        public String[] GetFiles()
        {
            try
            {
                if (Config.USE_HEAP_STORAGE && media_ == MEDIA_HEAP)
                {
                    // The heap listing copies the names in the order they were added.
                    String[] buf = new String[heapName_.Size()];
                    for(int i = 0; i < buf.Length; i ++){
                        buf[i] = (String)heapName_.ElementAt(i);
                    }

                    return buf;
                }
                // Resources cannot be listed and give null, not an empty array.
                if (media_ == MEDIA_RESOURCE){
                    return null;
                }
                if (media_ == MEDIA_DATAFOLDER || media_ == MEDIA_RECORDSTORE){
                    // A folder not yet created gives an empty array.
                    if(!System.IO.Directory.Exists(folder_)){
                        return new String[0];
                    }

                    String[] files = System.IO.Directory.GetFiles(folder_, 
                        "*.*", SearchOption.AllDirectories);

                    for(int i = 0; i < files.Length; i ++){
                        // Each path is cut to the part after folder_ and stripped of leading
                        // separators: with folder_ /p/rs/save, the path /p/rs/save/2007 becomes
                        // 2007. If folder_ is not found in a path, the whole path is kept apart
                        // from that stripping.
                        int startPos = files[i].IndexOf(folder_);

                        if(startPos != -1){
                            files[i] = files[i].Substring(startPos + folder_.Length);
                        }

                        files[i] = files[i].TrimStart(new char[] { '/', '\\' });
                    }

                    


                    return files;

                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new NotPermitException(NotPermitException.PermissionType.Storage, ex.Message, ex);
            }
            return null;
        }


        /**
         * ヒープ領域内を検索を行いインデックスを返す。
         * ファイルが存在しなければ -1
         */
        private int _SearchHeapFile(String filename)
        {
            filename = Config.ConvertExtension(filename);
            // A linear scan for an exact name match; storages on other media always get -1.
            if (Config.USE_HEAP_STORAGE && media_ == MEDIA_HEAP)
            {
                for (int i = 0; i < heapName_.Size(); i++)
                {
                    if (filename.CompareTo(((String)heapName_.ElementAt(i))) == 0)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }



        /**
         * ストレージを開いてファイルを取り出す
         */
        public static byte[] Read(int media, bool security, String filename)
        {
            filename = Config.ConvertExtension(filename);

            Storage storage = null;
            byte[] data = null;

            try
            {
                // Opens the media with the given security flag, reads once and closes, even when
                // the read throws.
                storage = Storage.Open(media, security);

                data = storage.Read(filename);
            }
            finally
            {
                if (storage != null)
                {
                    storage.Close();
                }

                storage = null;
            }

            return data;
        }



        /**
         * ストレージを開いてファイルを書きこむ
         */
        public static void Write(int media, bool security, String filename, byte[] data)
        {
            filename = Config.ConvertExtension(filename);

            Storage storage = null;

            try
            {
                // The same open, call and close pattern for a single write.
                storage = Storage.Open(media, security);

                storage.Write(filename, data);
            }
            finally
            {
                if (storage != null)
                {
                    storage.Close();
                }

                storage = null;
            }
        }



        /**
         * ストレージを開いて同時にファイルを存在確認する
         */
        public static bool Exists(int media, String filename)
        {
            filename = Config.ConvertExtension(filename);

            Storage storage = null;
            bool exists;

            try
            {
                // Opens with security off before checking.
                storage = Storage.Open(media, false);

                exists = storage.Exists(filename);
            }
            finally
            {
                if (storage != null)
                {
                    storage.Close();
                }

                storage = null;
            }

            return exists;
        }



        /**
         * ストレージを開いて同時にファイルを削除する
         */
        public static void Delete(int media, String filename)
        {
            filename = Config.ConvertExtension(filename);

            Storage storage = null;

            try
            {
                // Opens with security off, deletes, then closes.
                storage = Storage.Open(media, false);
                storage.Delete(filename);
            }
            finally
            {
                if (storage != null)
                {
                    storage.Close();
                }

                storage = null;
            }
        }


    }

}
