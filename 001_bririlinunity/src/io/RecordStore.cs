/*
 * Keeps numbered records in numbered stores, each record being one file or one plugin preference
 * whose name joins the store id and a three-digit record id. Instances share a static root Storage
 * opened by Setup or UpdateSetup, unless they are built with an assembly name. A static switch
 * chooses between Storage files and BririlinPlugin preferences, so SetPreferenceMode and Setup
 * should run before records are opened. WriteRecord puts the data's CRC64 in front of it and
 * encrypts the whole buffer; ReadRecord reverses this and rejects a mismatched checksum. Store 1
 * becomes a read-only view of resource files once a resource table is registered, and
 * PreferencesToFile and FileToPreferences move records between the two back ends.
 */
using System;
using System.IO;
using System.Collections.Generic;
using java.lang;
using java.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.common.cfg;
using bririlin.unity.native;


namespace bririlin.unity.io{
    /**
     * セーブデータや設定情報等のデータを保存、取り出しするためのクラスです。
     * @since 2.2
     */
    public class RecordStore : IDisposable {

        private const int ADDR_EXIST_FLAG = -4;
        private const int ADDR_NUM_RECORDS = -8;

        private const int RSTORE_MAX = 5;
        private const int RINFO_SIZE = 25;
        private const int RSINFO_SIZE = 8;

        /// <summary>
        /// Length of the CRC64 prefix that WriteRecord puts before the data and ReadRecord strips;
        /// a 100-byte record is stored as 108 bytes.
        /// </summary>
        private const int CRC_SIZE = 8;


        private static RecordStore[] recordStores_;
        private static RecordStoreListener listener_;

        /// <summary>
        /// Store number: it leads every file name GetFileName builds and is the first character
        /// GetNumRecords matches; 1 is the resource store while resourceFiles_ is set.
        /// </summary>
        private int rsId_;

        /// <summary>
        /// Resource names indexed by record id; while this is non-null, store 1 reads them from the
        /// resource media and ignores writes, adds and removals.
        /// </summary>
        private static string[] resourceFiles_ = null;

        /// <summary>
        /// Shared default storage opened by Setup, UpdateSetup or CreateRecordStore; instances copy
        /// the reference when constructed, so a later reopen does not reach stores that are already
        /// open.
        /// </summary>
        private static Storage rootStorage_ = null;
        /// <summary>
        /// When true, records live in BririlinPlugin preferences keyed by the file name instead of
        /// in files in storage_; it is set only through SetPreferenceMode.
        /// </summary>
        private static bool usePreference_ = false;
        /// <summary>
        /// Storage this instance uses in file mode: either the root storage or a storage under the
        /// assembly name.
        /// </summary>
        private Storage storage_;

        /// <summary>
        /// Key passed to Encrypter; null selects Encrypter's keyless overloads, and reading must
        /// use the same choice as writing.
        /// </summary>
        private byte[] encryptionKey_;

        /// <summary>
        /// Set as soon as the test-data check starts, so the prompt appears at most once per
        /// process.
        /// </summary>
        private static bool testDataDialog_ = false;


        /// <summary>
        /// Leaves encryptionKey_ null and skips the test-data check; the preference migration
        /// methods use this constructor.
        /// </summary>
        public RecordStore(int rsId){
            rsId_ = rsId;
            storage_ = rootStorage_;
        }

        /// <summary>
        /// Builds an instance and, in debug builds, may seed store 0 from bundled test data.
        /// </summary>
        public RecordStore (int rsId, String assemblyName, byte[] encryptionKey) {
            rsId_ = rsId;
            storage_ = rootStorage_;

            encryptionKey_ = encryptionKey;

            // A non-empty assembly name gives this instance its own Storage on media 4 instead of
            // the shared root.
            if(assemblyName != null && assemblyName.Length > 0){
                storage_ = Storage.Open(4, true, assemblyName);
            }


            // The import runs only in debug builds outside the editor, only for store 0 while it
            // has no records, and at most once per process because the flag is set first.
            if(Config.DEBUG && rsId_ == 0 && GetNumRecords() == 0
                && !Config.UNITY_EDITOR && !testDataDialog_){

                testDataDialog_ = true;

                byte[] buf = Storage.Read(Storage.MEDIA_RESOURCE, false, "save.bin");
                // save.bin is read from the resource media and used only when it starts with the
                // four bytes TEST.
                if(buf != null && buf.Length >= 4 && buf[0] == 'T' && buf[1] == 'E' && buf[2] == 'S' && buf[3] == 'T'){

                    Dialog dialog = new Dialog(3, "確認");
                    dialog.SetText("テストデータを使いますか？");
                    // Entries are written only when the dialog's Show returns 4; any other result
                    // leaves storage untouched.
                    if(dialog.Show() == 4){
                        ByteArrayInputStream bis = new ByteArrayInputStream(buf);
                        bis.Skip(4);

                        // After the header comes an entry count, followed by that many key strings
                        // and byte arrays, read in order by StreamUtil.
                        int len = StreamUtil.ReadInt(bis);
                        for(int i = 0; i < len; i ++){
                            String key = StreamUtil.ReadString(bis);
                            byte[] value = StreamUtil.Read(bis, true);

                            if(!usePreference_){
                                // In file mode each key is a path under the account folder of
                                // media 4, so keys may name subfolders, which are created first;
                                // values are written as given, without the CRC prefix or
                                // encryption that WriteRecord adds.
                                String path = Storage.GetFolderByAccount(4).TrimEnd(new char[] { '/' })
                                            + "/" + key;
                                
                                String direcoryPath = System.IO.Path.GetDirectoryName(path);
                                if (!System.IO.Directory.Exists(direcoryPath))
                                {
                                    System.IO.Directory.CreateDirectory(direcoryPath);
                                }

                                
                                // A key ending in a separator has no file name, so only its folder
                                // is created.
                                if (System.IO.Path.GetFileName(path).Length > 0)
                                {
                                    System.IO.File.WriteAllBytes(path, value);
                                }
                                


                            } else {
                                // In preference mode the key and value go to BririlinPlugin
                                // unchanged.
                                BririlinPlugin.PutPreference(key, value);

                            }
                        }

                        
                    }

                }
            }
        }

        public static void SetPreferenceMode(bool use){
            // Preference mode turns on only when Config.APPLI_TYPE is 2 and the code is not
            // running in the editor; in every other case usePreference_ becomes false, whatever is
            // passed.
            usePreference_ = Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR && use;            

        }

        public static bool Setup(){
            // Opens media 4 under the current account folder; no earlier root storage is closed
            // here.
            rootStorage_ = Storage.Open(4, true);
            return true;
        }

        public static bool UpdateSetup()
        {
            // Closes and reopens the root storage; because GetFolderByAccount reads the current
            // server user id, stores opened afterwards use that account's folder.
            if (rootStorage_ != null) {
                rootStorage_.Close();
                rootStorage_ = null;
            }

            rootStorage_ = Storage.Open(4, true);
            

            return true;


        }

        public static void PreferencesToFile(){
            // Moves record preferences into files, and does nothing while preference mode is on.
            if(usePreference_){
                return;
            }

            String[] keys = BririlinPlugin.GetPreferenceKeys();
            List<Object[]> keyValues = new List<Object[]>();
            for(int i = 0; i < keys.Length; i ++){
                int temp;
                // Only keys of at least four characters that parse as an int are treated as
                // records; other preferences are left alone.
                if(keys[i] == null || keys[i].Length < 4 || !Int32.TryParse(keys[i], out temp)){
                    continue;
                }
                    

                byte[] data = BririlinPlugin.GetPreference(keys[i]);

                keyValues.Add(new Object[]{keys[i], data});

            }

            for(int i = 0; i < keyValues.Count; i ++){
                String key = (String)keyValues[i][0];
                byte[] data = (byte[])keyValues[i][1];
                // A key of 2007 decodes to rsId 2 and rcId 7, matching what GetFileName builds.
                int decKey = Int32.Parse(key);
                int rsId = decKey / 1000;
                int rcId = decKey % 1000;

                RecordStore recordStore = null;
                try {
                    recordStore = new RecordStore(rsId);
                    // An existing record file is never overwritten, and empty values are not
                    // written.
                    if(!recordStore.ExistRecord(rcId) && data.Length != 0){
                        String fileName = GetFileName(rsId, rcId);

                        rootStorage_.Write(fileName, data);

                    }

                    // The preference is removed even when nothing was written, so an already
                    // existing file wins.
                    BririlinPlugin.RemovePreference(key);

                    
                } catch (Exception e) {
                    // A failure is logged and the loop moves on; since the removal comes after the
                    // write, that preference stays for a later run.
                    Log.Info(e);

                    
                } finally {
                    if(recordStore != null){
                        recordStore.CloseRecordStore();
                    }

                    recordStore = null;

                }
            }
        }

        public static void FileToPreferences(){
            // Reverse of PreferencesToFile: it runs only in preference mode, with the same key
            // filter and decoding.
            if(!usePreference_){
                return;
            }

            // Files are listed relative to the root storage folder, so files in subfolders fail
            // the int parse and are skipped.
            String[] keys = rootStorage_.GetFiles();
            List<Object[]> keyValues = new List<Object[]>();



            for(int i = 0; i < keys.Length; i ++){
                int decKey;
                if(keys[i] == null || keys[i].Length < 4 || !Int32.TryParse(keys[i], out decKey)){
                    continue;
                }
                    

                byte[] data = rootStorage_.Read(keys[i]);

                keyValues.Add(new Object[]{keys[i], data});

            }

            for(int i = 0; i < keyValues.Count; i ++){
                String key = (String)keyValues[i][0];
                byte[] data = (byte[])keyValues[i][1];
                int decKey = Int32.Parse(key);
                int rsId = decKey / 1000;
                int rcId = decKey % 1000;

                RecordStore recordStore = null;
                try {
                    recordStore = new RecordStore(rsId);
                    // Here ExistRecord checks preference keys, so an existing preference is kept
                    // and not replaced.
                    if(!recordStore.ExistRecord(rcId) && data.Length != 0){
                        BririlinPlugin.PutPreference(GetFileName(rsId, rcId), data);

                    }

                    // The file is deleted after the copy, and also when the preference already
                    // existed.
                    rootStorage_.Delete(key);

                    
                } catch (Exception e) {
                    Log.Info(e);

                    
                } finally {
                    if(recordStore != null){
                        recordStore.CloseRecordStore();
                    }
                    recordStore = null;

                }
            }
        }

        public static void CreateRecordStore() {
            // Same as Setup: reopens the shared root storage.
            RecordStore.Setup();
        }

        /** データの追加 */
        public int AddRecord(int size) {
            // resは追加できない

            if (rsId_ == 1 && resourceFiles_ != null)
                return -1;


            // The new id is one past the highest existing id, not a count: with records 0, 1 and 3
            // present, the new one is 4. The size argument is not used here.
            int recordIdentity = GetNumRecords();

            String code = GetFileName(rsId_, recordIdentity);

            if(!usePreference_){
                // An empty entry reserves the id so the next GetNumRecords call counts it.
                storage_.Write(code, new byte[0]);
            } else {
                BririlinPlugin.PutPreference(code, new byte[0]);

            }


            return recordIdentity;
        }

        /** データを追加して書き込む */
        public int AddRecord(byte[] data) {
            // Reserves the id with an empty entry and then overwrites it with the wrapped data, so
            // two writes take place.
            if (rsId_ == 1 && resourceFiles_ != null)
                return -1;


            int recordIdentity = AddRecord(data.Length);
            WriteRecord(recordIdentity, data);

            return recordIdentity;
        }

        /** 指定したIDのRecordのdataへの書き込み */
        public void WriteRecord(int rcId, byte[] data) {
            // Wraps the data as the only element of the array overload.
            this.WriteRecord(rcId, new byte[][] { data });
        }

        /** 指定したIDのRecordのdataへの書き込み */
        public void WriteRecord(int rcId, byte[][] data) {
            // Returns silently for the resource store.
            if (rsId_ == 1 && resourceFiles_ != null)
                return;

            string fileName = GetFileName(rsId_, rcId);

            
            // Only the first element is written, and the caller's data[0] is set to null.
            byte[] bufArray = data[0];
            data[0] = null;
            data = null;
            byte[] writeBuf = new byte[bufArray.Length+CRC_SIZE];

            // The buffer holds the 8-byte CRC64 of the data followed by the data itself; for 3
            // data bytes, writeBuf is 11 bytes.
            byte[] crc = EncodeUtil.LongToByteAry(CRC64.GetValue(bufArray), true); 
            JSystem.Arraycopy(crc, 0, writeBuf, 0, crc.Length);
            java.lang.JSystem.Arraycopy(bufArray, 0, writeBuf, 8, bufArray.Length);

            // Encrypter encodes the whole buffer in place, checksum included, so the stored length
            // equals writeBuf's length.
            if(encryptionKey_ != null){
                Encrypter.Encode(writeBuf, encryptionKey_);
            } else {
                Encrypter.Encode(writeBuf);
            }

            if(!usePreference_){
                storage_.Write(fileName, writeBuf);

            } else {
                BririlinPlugin.PutPreference(fileName, writeBuf);
            }

        }

        /** 指定したIDのRecordが存在するか? */
        public bool ExistRecord(int rcId) {
            //resは存在すっぞ
            if (rsId_ == 1 && resourceFiles_ != null)
                return true;

            IApplication.GetCurrentApp();

            String fileName = GetFileName(rsId_, rcId);

            // In preference mode the plugin's key list is searched for the file name; otherwise
            // storage_ checks for the file.
            return usePreference_
                ? new List<String>(BririlinPlugin.GetPreferenceKeys()).Contains(fileName)
                : storage_.Exists(fileName);
        }

        /** 指定したIDのデータの読み込み */
        public byte[] ReadRecord(int rcId) {
            
            // The resource store reads resourceFiles_[rcId] from the resource media, adding .dat
            // when it is missing; no checksum or decryption is applied.
            if (rsId_ == 1 && resourceFiles_ != null)
                return Storage.Read(Storage.MEDIA_RESOURCE, false, resourceFiles_[rcId] + (resourceFiles_[rcId].EndsWith(".dat") ? "" : ".dat"));
            

            IApplication.GetCurrentApp();
            
            string fileName = GetFileName(rsId_, rcId);
            Log.Info("ReadRecord -> file name " + fileName, null);

            byte[] buf = null;

            if (!usePreference_){
                buf = storage_.Read(fileName);

            } else {
                buf = BririlinPlugin.GetPreference(fileName);

            }

            // A missing record reads as an empty array, and an empty array is returned before
            // decoding, so an id that was reserved but never written also reads as empty.
            if(buf == null){
                buf = new byte[0];
            }

            if(buf.Length == 0){
                return buf;
            }
            
            // Decoding must use the same key choice as the write did.
            if(encryptionKey_ != null){
                Encrypter.Decode(buf, encryptionKey_);
            } else {
                Encrypter.Decode(buf);
            }

            // The first CRC_SIZE bytes give the stored checksum; the rest is the data.
            long crc64 = EncodeUtil.ByteAryToLong(buf, true);
            byte[] tempBuf = new byte[buf.Length - CRC_SIZE];
            java.lang.JSystem.Arraycopy(buf, CRC_SIZE, tempBuf, 0, tempBuf.Length);
            buf = null;
            
            // If the checksum of the decoded data differs from the stored one,
            // IllegalFileException is thrown.
            if(CRC64.GetValue(tempBuf) != crc64){
                throw new IllegalFileException();
            }


            return tempBuf;
        }

        /** 最後のデータを消去する */
        public void RemoveLastRecord() {
            if (rsId_ == 1 && resourceFiles_ != null)
                return;

            //いったん最新を入手。
            int num = GetNumRecords();

            // Removes only the record with the highest id, num - 1, so a later AddRecord reuses
            // that id; with no records it just returns.
            if(num == 0){
                return;
            }

            String code = GetFileName(rsId_, num-1);

            if (!usePreference_){
                storage_.Delete(code);

            } else {
                BririlinPlugin.RemovePreference(code);

            }
        }

        /** データの消去 */
        public void RemoveAllRecord() {
            if (rsId_ == 1 && resourceFiles_ != null)
                return;


            // Deletes every file in storage_, or every preference key, not only this store's
            // records.
            if (!usePreference_){
                string[] fileName = storage_.GetFiles();
                for (int i = 0; i < fileName.Length; i++) {
                    storage_.Delete(fileName[i]);

                }

            } else {
                String[] keys = BririlinPlugin.GetPreferenceKeys();
                for(int i = 0; i < keys.Length; i ++){
                    BririlinPlugin.RemovePreference(keys[i]);
                }
            }
            
        }

        /** 指定したIDのRecordのサイズを返す */
        public int GetRecordSize(int rcId) {
            
            if (rsId_ == 1 && resourceFiles_ != null){
                return 0;
            }

            String fileName = GetFileName(rsId_, rcId);


            // The size is that of the stored entry, including the 8-byte checksum; a missing entry
            // gives -1.
            if(!usePreference_){
                return storage_.GetSize(fileName);

            } else {
                byte[] data = BririlinPlugin.GetPreference(fileName);
                if(data == null){
                    return -1;
                }

                return data.Length;
            }
        }

        /** 登録されているrecordの数 */
        public int GetNumRecords() {
            // The resource store reports 0 records.
            if (rsId_ == 1 && resourceFiles_ != null){
                return 0;
            }

            IApplication.GetCurrentApp();

            int num = 0;

            string[] names = null;

            if (!usePreference_){
                names = storage_.GetFiles();

            } else {
                names = BririlinPlugin.GetPreferenceKeys();

            }


            foreach (String name in names) {
                // Names that start with the digit for rsId_ are parsed and their last three digits
                // taken; for store 2 with 2000 and 2004 present, the result is 5.
                if (name != null && name.CharAt(0) == '0' + rsId_) {
                    int n = java.lang.JInteger.ParseInt(System.IO.Path.GetFileNameWithoutExtension(name)) % 1000;
                    if (num <= n) {
                        num = n + 1;
                    }
                }
            }

            return num;
        }

        /** RecordStoreの生成又は、新規オープンをして対応するRecordStoreオブジェクトを返す */
        public static RecordStore OpenRecordStore(int rsId) {
            // Opens with the root storage and default encryption; this path runs the debug
            // test-data check.
            return new RecordStore(rsId, null, null);
        }

        public static RecordStore OpenRecordStore (int rsId, String assemblyName, byte[] encryptionKey) {
            return new RecordStore(rsId, assemblyName, encryptionKey);
        }

        /** データへの書き込み */
        public static void WriteRecord(int rsId, int rcId, byte[] data) {
            // Opens store rsId with default settings, writes, and closes the store even when the
            // write throws.
            RecordStore recordStore = null;
            try {
                recordStore = RecordStore.OpenRecordStore(rsId);
                recordStore.WriteRecord(rcId, data);
            } finally {
                if (recordStore != null) {
                    recordStore.CloseRecordStore();
                }
                recordStore = null;
            }
        }

        /** データの読み込み */
        public static byte[] ReadRecord(int rsId, int rcId) {
            // Reads through a temporary instance; a checksum failure still propagates after the
            // store is closed.
            RecordStore recordStore = null;
            try {
                recordStore = RecordStore.OpenRecordStore(rsId);
                
                return recordStore.ReadRecord(rcId);
            } finally {
                if (recordStore != null) {
                    recordStore.CloseRecordStore();
                }
                recordStore = null;
            }
        }

        /** オープンしているRecordStoreを閉じる */
        public void CloseRecordStore() {
        }

        /** RecordStoreから取得できる最大サイズを取得 */
        public int GetSizeAvailable() {
            // A fixed 1 MiB figure; no storage is queried.
            return 1024 * 1024;
        }

        /** RecordStoreから取り出し可能な領域のサイズ + 取り出しているデータのサイズ */
        public int GetCapacity() {
            // GetSize returns 0 here, so this equals GetSizeAvailable, 1048576.
            return GetSizeAvailable() + GetSize();
        }


        /** 現在取り出しているA方データのサイズ */
        public int GetSize() {
            return 0;
        }

        /** RecordStore1件の情報のサイズを返す */
        public static int GetRecordInfoSize() {
            // 8 plus RINFO_SIZE, that is 33 bytes.
            return 8 + RINFO_SIZE;

        }

        /** RecordStore1件の書き込みサイズを返す */
        private int GetDataWriteSize(int size) {
            // One byte plus eight plus the data size; 100 bytes give 109.
            return 1 + 8 + size;
        }


        /** RecordStore の Listener を設定する */
        public static void SetListener(RecordStoreListener listener) {
            listener_ = listener;
        }
        
        /** RecordStore の ファイル名を取得する */
        public static String GetFileName(int rsId, int rcId) {
            // In the resource store the name is the registered file name with .dat added.
            // Otherwise rsId is followed by rcId formatted to three places with '0', the form that
            // GetNumRecords and the migration methods parse.
            if (rsId == 1 && resourceFiles_ != null) {
                string temp = resourceFiles_[rcId];
                if(!temp.EndsWith(".dat")){
                    temp += ".dat";
                }

                return temp;
            }
            return rsId + bririlin.unity.util.StringUtil.FormatString(java.lang.JString.ValueOf(rcId), 3, '0', false);
        }

        public static void SetResourceFiles(String[] files){
            // Replaces the whole table; passing null makes store 1 an ordinary store again.
            resourceFiles_ = files;
        }

        public static int CreateResource(String file){
            if(resourceFiles_ == null){
                resourceFiles_ = new String[0];
            }

            // The new id is the current table length, so ids run 0, 1, 2 in call order.
            int i = resourceFiles_.Length;
            RegistResource(i, file);

            return i;
        }

        public static void RegistResource(int id, String file){
            if(resourceFiles_ == null){
                resourceFiles_ = new String[0];
            }

            // Registering past the end passes id + 1 to ArrayUtil.Expand before the name is
            // stored.
            if(id >= resourceFiles_.Length){
                resourceFiles_ = ArrayUtil.Expand(resourceFiles_, id + 1);
            }

            resourceFiles_[id] = file;
        }

        public static String GetResourceFile(int id){
            // Returns null when no table is set or the id is past its end.
            if(resourceFiles_ == null || id >= resourceFiles_.Length){
                return null;
            }

            return resourceFiles_[id];
        }

        /**
         * RecordStore を閉じて破棄を行います。
         * @since 2.2
         */
        public void Dispose() {
            // Disposing only calls CloseRecordStore.
            CloseRecordStore();
        }
    }
}
