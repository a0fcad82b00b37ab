/*
 * Checks the platform layer under the game: the record store and its integrity check, file
 * storage, the form stack, the per-frame update event and the modal dialog. Each test starts the
 * app on a new data folder, so files from other tests are not seen.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using Xunit;

namespace Game.Tests{
    public class FrameworkTests{
        /// <summary>
        /// The record store number, which also begins the store's file name searched for below.
        /// </summary>
        private const int STORE = 5;

        [Fact]
        public void RecordStoreReadsBackWhatItWroteAndRefusesAlteredRecords(){
            string data = App.NewDataFolder();
            App.Start(data);
            RecordStore.Setup();
            RecordStore store = RecordStore.OpenRecordStore(STORE);
            byte[] first = Encoding.UTF8.GetBytes("first record");
            int id = store.AddRecord(first);
            // Writing under the same id replaces the record, so the count stays 1.
            store.WriteRecord(id, Encoding.UTF8.GetBytes("written again"));
            Assert.Equal("written again", Encoding.UTF8.GetString(store.ReadRecord(id)));
            Assert.Equal(1, store.GetNumRecords());

            // Single throws unless exactly one file under rs starts with the store number.
            string file = Directory.GetFiles(Path.Combine(data, "rs"), STORE + "*", SearchOption.AllDirectories).Single();
            byte[] raw = File.ReadAllBytes(file);
            // XOR with a nonzero value always changes the last byte, so the stored bytes no longer
            // match and reading must throw.
            raw[raw.Length - 1] ^= 0x5A;
            File.WriteAllBytes(file, raw);
            Assert.Throws<IllegalFileException>(() => store.ReadRecord(id));
        }

        [Fact]
        public void StorageWritesReadsAndDeletesOnTheDataFolder(){
            string data = App.NewDataFolder();
            App.Start(data);
            // The value 250 checks that a byte above 127 round-trips.
            byte[] bytes = { 1, 2, 3, 250 };
            Storage.Write(Storage.MEDIA_DATAFOLDER, false, "note.bin", bytes);
            Assert.True(Storage.Exists(Storage.MEDIA_DATAFOLDER, "note.bin"));
            Assert.Equal(bytes, Storage.Read(Storage.MEDIA_DATAFOLDER, false, "note.bin"));
            // MEDIA_DATAFOLDER files go to the folder's files subdirectory.
            Assert.True(File.Exists(Path.Combine(data, "files", "note.bin")));
            Storage.Delete(Storage.MEDIA_DATAFOLDER, "note.bin");
            Assert.False(Storage.Exists(Storage.MEDIA_DATAFOLDER, "note.bin"));
        }

        /// <summary>
        /// Each override only counts its calls and returns true, so the manager's calls can be
        /// counted.
        /// </summary>
        private class CountingForm : FormBase{
            public int inits_, updates_, draws_, finishes_;
            public CountingForm() : base(900){
            }
            public override bool Init(){ inits_++; return true; }
            public override bool Update(){ updates_++; return true; }
            public override void Draw(Graphics g){ draws_++; }
            public override bool Finish(){ finishes_++; return true; }
        }

        [Fact]
        public void FormManagerRunsTheTopFormUntilItIsPopped(){
            App.Start(App.NewDataFolder());
            FormManagerBase manager = FormManagerBase.GetInstance();
            CountingForm form = new CountingForm();
            manager.Push(form);
            Assert.Same(form, manager.GetTopForm());
            App.Run("wait 3");
            // Over three frames, Init runs once, Update once per frame, and Draw at least once per
            // frame.
            Assert.Equal(1, form.inits_);
            Assert.Equal(3, form.updates_);
            Assert.True(form.draws_ >= 3);
            Assert.True(form.Pop());
            Assert.NotSame(form, manager.GetTopForm());
            Assert.Equal(1, form.finishes_);
            // Once popped, the form gets no more updates: the count stays 3.
            App.Run("wait 2");
            Assert.Equal(3, form.updates_);
        }

        [Fact]
        public void UpdateHandlerAddedTwiceAroundAnotherRunsOncePerFrame(){
            App.Start(App.NewDataFolder());
            IApplication app = IApplication.GetCurrentApp();
            int panel = 0, dialog = 0;
            EventHandler onPanel = delegate { panel++; }, onDialog = delegate { dialog++; };
            app.Updated += onPanel;
            app.Updated += onDialog;
            // With a plain C# multicast delegate, a handler added twice would run twice per raise.
            // Two frames giving a count of 2 shows the event runs it once.
            app.Updated += onPanel;
            App.Run("wait 2");
            app.Updated -= onPanel;
            app.Updated -= onDialog;
            Assert.Equal(2, panel);
            Assert.Equal(2, dialog);
        }

        [Fact]
        public void DialogFormReturnsTheButtonChosenWithTheKeys(){
            App.Start(App.NewDataFolder());
            // Clearing the stack makes the dialog the top form, so the keys reach it.
            FormManagerBase.GetInstance().RemoveAllForms();
            DialogForm.Start(3, "確認", "続けますか？", null);
            Assert.False(DialogForm.IsEnd());
            App.Run("key RightArrow", "key Return", "wait 2");
            // RightArrow then Return yields result 8, and the dialog leaves the stack.
            Assert.Equal(8, DialogForm.GetResult());
            Assert.False(FormManagerBase.GetInstance().GetTopForm() is DialogForm);
        }
    }
}
