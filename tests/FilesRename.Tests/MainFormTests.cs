/*
 * Drives a MainForm through its toolbar items, private handlers and dialogs, then checks the
 * results in its two lists. lvCondition has the columns 序号 and 条件, and its column 1 holds rule
 * texts in the format ConstFunction writes. lvList has the columns original name, new name and
 * status. xUnit builds a new instance for every test, so each test gets a fresh form, shown in the
 * constructor and disposed afterwards. Rules usually come in through a .rncfg file written by
 * AddRules and files through AddFiles, and steps that show a dialog or message pass answer actions
 * or Ui.Reply values with them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace FilesRename.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// null is passed as the start argument, so nothing is listed at start;
        /// FolderArgumentAsksForFilesOrTheFolder passes a folder instead.
        /// </summary>
        readonly MainForm form = new MainForm(null);

        public MainFormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Both properties read the list again on every access rather than caching it.
        /// </summary>
        ListView Rules { get { return Ui.Get<ListView>(form, "lvCondition"); } }

        ListView Files { get { return Ui.Get<ListView>(form, "lvList"); } }

        void Click(string button, params Action<Form>[] answers)
        {
            ToolStripItem item = Ui.Get<ToolStripItem>(form, button);
            // The item is clicked by naming its owner's OnItemClicked with a
            // ToolStripItemClickedEventArgs for it; ToolStrip.OnItemClicked raises the strip's
            // ItemClicked event.
            Ui.Answer(() => Ui.Call(item.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(item)), answers);
        }

        [Fact]
        public void StartShowsEmptyListsAndProductTitle()
        {
            // The title begins with the product name followed by the assembly version; the same
            // name keys the shell menu in ShellMenuIsRegisteredOnceAndRemoved.
            Assert.StartsWith("批量文件更名 " + typeof(MainForm).Assembly.GetName().Version, form.Text);
            Assert.Empty(Rules.Items);
            Assert.Empty(Files.Items);
            Assert.Equal(new[] { "序号", "条件" }, Rules.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal(new[] { "原文件名", "新文件名", "状态" }, Files.Columns.Cast<ColumnHeader>().Select(c => c.Text));
        }

        [Fact]
        public void AboutOpensAndExitCloses()
        {
            // The answer asserts an AboutBox and presses its accept button, the OK button carrying
            // DialogResult.OK.
            Click("tsBtnAbout", f => { Assert.IsType<AboutBox>(f); f.AcceptButton.PerformClick(); });
            Click("tsBtnExit");
            // Exit must dispose the form, not merely hide it.
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// In order, the rules replace IMG_ with photo_ ignoring case and replace three characters
        /// from position 1 with new. They then set any extension to jpg, add pic_ and a three-digit
        /// row number as a prefix, and upper-case the name.
        /// </summary>
        static readonly string[] FiveRules = { "替换指定内容|IMG_|photo_|False", "替换指定位置|1|3|new", "替换扩展名|任何扩展名|jpg", "前后缀设置|pic_|3|True", "全局配置|文件名大写" };

        static string[] Texts(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>Selects a tab of the rule dialog and clicks its button.</summary>
        static void Press(Form dialog, int tab, string button)
        {
            Ui.Get<TabControl>(dialog, "tabCondition").SelectedIndex = tab;
            Ui.Get<Button>(dialog, button).PerformClick();
        }

        void AddRules(params string[] rules)
        {
            string file = Path.Combine(Ui.NewFolder(), "rules.rncfg");
            // The first line must be the [FilesRename Config] header;
            // ImportOfAnotherFileShowsTheError shows that another header is refused.
            File.WriteAllLines(file, new[] { "[FilesRename Config]" }.Concat(rules));
            Ui.Call(form, "addCFGFile", file);
        }

        /// <summary>Lists the folder's entries as a drop or a start argument does.</summary>
        void AddFiles(string folder, string[] names, params Action<Form>[] answers)
        {
            // AddFilesList receives all full paths together as one string array.
            Ui.Answer(() => Ui.Call(form, "AddFilesList", new object[] { names.Select(n => Path.Combine(folder, n)).ToArray() }), answers);
        }

        [Fact]
        public void RuleOfEachKindIsAddedThroughTheDialog()
        {
            // One dialog session adds all five kinds: each Press selects a tab and clicks its add
            // button, and the dialog stays open between presses.
            Click("tsBtnNewCDT", dialog =>
            {
                Ui.Get<TextBox>(dialog, "txtOrgC").Text = "IMG_";
                Ui.Get<TextBox>(dialog, "txtNewC").Text = "photo_";
                Press(dialog, 0, "btnContent");
                Ui.Get<NumericUpDown>(dialog, "udEndIndex").Value = 3;
                Ui.Get<TextBox>(dialog, "txtPosC").Text = "new";
                Press(dialog, 1, "btnPosition");
                // The original extension is left untouched, and the resulting text shows 任何扩展名,
                // the value AddExt stores for an empty one.
                Ui.Get<TextBox>(dialog, "txtNewExt").Text = "jpg";
                Press(dialog, 2, "btnExtension");
                Ui.Get<TextBox>(dialog, "txtFixContent").Text = "pic_";
                Ui.Get<NumericUpDown>(dialog, "udFixNumber").Value = 3;
                Ui.Get<CheckBox>(dialog, "ckbIsPreFix").Checked = true;
                Press(dialog, 3, "btnAttach");
                // The global tab is pressed with its default option, which yields 文件名大写.
                Press(dialog, 4, "btnGlobal");
                dialog.Close();
            });
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Texts(Rules, 0));
            // Row texts must equal FiveRules exactly, so what the dialog writes matches the rule
            // file format.
            Assert.Equal(FiveRules, Texts(Rules, 1));
        }

        [Fact]
        public void RuleWithSlashIsRefused()
        {
            Click("tsBtnNewCDT", dialog =>
            {
                // / is forbidden in both modes of CheckFileNamePass, so the file-name message is
                // expected and no rule is added.
                Ui.Get<TextBox>(dialog, "txtNewC").Text = "a/b";
                Press(dialog, 0, "btnContent");
                dialog.Close();
            }, Ui.Reply(ConstValue.MsgTextNoFilename, DialogResult.OK));
            Assert.Empty(Rules.Items);
        }

        [Fact]
        public void EditOpensTheRuleAndSavesIt()
        {
            AddRules(FiveRules);
            Rules.Items[3].Selected = true;
            Click("tsBtnModifyCDT", dialog =>
            {
                // Editing opens the dialog on the rule's own tab with its values filled in and the
                // add button renamed 保存.
                Assert.Equal(3, Ui.Get<TabControl>(dialog, "tabCondition").SelectedIndex);
                Assert.Equal("保存", Ui.Get<Button>(dialog, "btnAttach").Text);
                Assert.Equal("pic_", Ui.Get<TextBox>(dialog, "txtFixContent").Text);
                Assert.Equal(3, Ui.Get<NumericUpDown>(dialog, "udFixNumber").Value);
                Assert.True(Ui.Get<CheckBox>(dialog, "ckbIsPreFix").Checked);
                Ui.Get<CheckBox>(dialog, "ckbIsPreFix").Checked = false;
                Press(dialog, 3, "btnAttach");
                dialog.Close();
            });
            // There are still five rows because saving rewrites the selected row, as AddCondition
            // does when isNew is false.
            Assert.Equal(5, Rules.Items.Count);
            Assert.Equal("前后缀设置|pic_|3|False", Rules.Items[3].SubItems[1].Text);
        }

        [Fact]
        public void RemoveAsksThenRenumbersAndRecolours()
        {
            AddRules(FiveRules.Take(3).ToArray());
            Rules.Items[1].Selected = true;
            // Removing asks for confirmation, and the remaining rows are renumbered 1 and 2.
            Click("tsBtnDelCDT", Ui.Reply(ConstValue.MsgTextDelCnfmMulti, DialogResult.Yes));
            Assert.Equal(new[] { "1", "2" }, Texts(Rules, 0));
            Assert.Equal(new[] { FiveRules[0], FiveRules[2] }, Texts(Rules, 1));
            // Rows 0 and 1 must differ in colour, which ColorLine gives by index parity.
            Assert.NotEqual(Rules.Items[0].BackColor, Rules.Items[1].BackColor);
        }

        [Fact]
        public void ExportedRulesImportTheSame()
        {
            AddRules(FiveRules);
            string folder = Ui.NewFolder();
            // The export is saved as saved and the import reads saved.rncfg, so the export is
            // expected to add the .rncfg extension.
            Click("tsBtnExportCDT", Ui.ChooseFiles(Ui.Get<FileDialog>(form, "sFileDialog"), folder, "saved"));
            // Clearing first proves that the imported rows come from the file.
            Rules.Items.Clear();
            Click("tsBtnImportCDT", Ui.ChooseFiles(Ui.Get<FileDialog>(form, "oFileDialog"), folder, "saved.rncfg"));
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Texts(Rules, 0));
            Assert.Equal(FiveRules, Texts(Rules, 1));
        }

        [Fact]
        public void ImportOfAnotherFileShowsTheError()
        {
            string file = Path.Combine(Ui.NewFolder(), "other.rncfg");
            File.WriteAllLines(file, new[] { "[Other]", FiveRules[0] });
            // Only the header differs from a valid file; the import shows ErrCFG and adds nothing.
            Ui.Answer(() => Ui.Call(form, "addCFGFile", file), Ui.Reply(ConstValue.ErrCFG, DialogResult.OK));
            Assert.Empty(Rules.Items);
        }

        [Fact]
        public void DraggedRuleMovesAndListRenumbers()
        {
            AddRules(FiveRules.Take(3).ToArray());
            Rules.Items[0].Selected = true;
            // The drag data holds the dragged rows under a format string naming the ListViewItem
            // type and the lvCondition list.
            string format = "System.Windows.Forms.ListViewItem(lvCondition)";
            // The drop point is item 2's position in screen coordinates, moved 2 pixels inward so
            // it falls inside that row.
            System.Drawing.Point target = Rules.PointToScreen(Rules.Items[2].Position);
            DataObject data = new DataObject(format, new[] { Rules.Items[0] });
            Ui.Call(form, "lvCondition_DragDrop", Rules, new DragEventArgs(data, 0, target.X + 2, target.Y + 2, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal(new[] { "1", "2", "3" }, Texts(Rules, 0));
            // Dropping row 0 on the last row moves it to the end, and the numbers are rewritten to
            // 1 to 3.
            Assert.Equal(new[] { FiveRules[1], FiveRules[2], FiveRules[0] }, Texts(Rules, 1));
        }

        /// <summary>An answer to the file-or-folder box: checks the question, takes the choice for later paths or not, clicks 是 or 否.</summary>
        static Action<Form> Choose(string path, bool later, bool files)
        {
            return box =>
            {
                // The question must be MsgTextAddType formatted with the path.
                Assert.Equal(string.Format(ConstValue.MsgTextAddType, path), ((myMessageBox)box).lblMessage.Text);
                CheckBox same = Ui.Get<CheckBox>(box, "ckbSameType");
                // Visibility is asserted against later: the multi-path tests expect the box, while
                // the single start folder does not.
                Assert.Equal(later, same.Visible);
                same.Checked = later;
                // 是 adds the folder's files and 否 adds the folder itself, matching the answer
                // values of myMessageBox.
                Ui.Get<Button>(box, files ? "btnYes" : "btnNo").PerformClick();
            };
        }

        [Fact]
        public void KeysSelectAndRemoveAndSplitterCollapses()
        {
            AddRules(FiveRules.Take(2).ToArray());
            // Ctrl+A selects every rule, and Delete then asks the same confirmation as the toolbar
            // button.
            Ui.Call(form, "lvCondition_KeyDowm", Rules, new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(2, Rules.SelectedItems.Count);
            Ui.Answer(() => Ui.Call(form, "lvCondition_KeyDowm", Rules, new KeyEventArgs(Keys.Delete)), Ui.Reply(ConstValue.MsgTextDelCnfmMulti, DialogResult.Yes));
            Assert.Empty(Rules.Items);
            // A double click on splitter1 must collapse the rules group box to a height of 25.
            Ui.Call(form, "splitter1_MouseDoubleClick", Ui.Get<Splitter>(form, "splitter1"), new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal(25, Ui.Get<GroupBox>(form, "gBoxCondition").Height);
        }

        [Fact]
        public void FilesComeInThroughBothDialogs()
        {
            string folder = Ui.NewFolder("a.txt", "b.txt", "c.doc");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // Only the two chosen files are listed, and each row's Tag holds the folder path.
            Click("tsBtnLoadFiles", Ui.ChooseFiles(Ui.Get<FileDialog>(form, "oFileDialog"), folder, "c.doc", "a.txt"));
            Assert.Equal(new[] { "a.txt", "c.doc" }, Texts(Files, 0).OrderBy(n => n));
            Assert.All(Files.Items.Cast<ListViewItem>(), i => Assert.Equal(folder, i.Tag));
            Files.Items.Clear();
            // The folder is preset on the browser, so pressing its okButton accepts it.
            FolderBrowserDialog browser = Ui.Get<FolderBrowserDialog>(form, "BrowserDialog");
            browser.SelectedPath = folder;
            Click("tsBtnLoadDirectory", f => Ui.Get<Button>(browser, "okButton").PerformClick());
            // Loading a folder lists its three files but not the sub folder; names are sorted
            // because list order is not asserted.
            Assert.Equal(new[] { "a.txt", "b.txt", "c.doc" }, Texts(Files, 0).OrderBy(n => n));
        }

        [Fact]
        public void DroppedFoldersAskOnceWhenTheChoiceIsKept()
        {
            string one = Ui.NewFolder("a.txt"), two = Ui.NewFolder("b.txt", "c.txt");
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { one, two });
            // Both folders are dropped on lvList through the handler named lvCondition_DragDrop,
            // with a single answer: choosing files and keeping the choice means the second folder
            // is not asked about.
            Ui.Answer(() => Ui.Call(form, "lvCondition_DragDrop", Files, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)),
                Choose(one, true, true));
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, Texts(Files, 0).OrderBy(n => n));
        }

        [Fact]
        public void RemoveAndClearAskThenRemove()
        {
            string folder = Ui.NewFolder("a.txt", "b.txt", "c.txt");
            AddFiles(folder, new[] { "a.txt", "b.txt", "c.txt" });
            // Removing rows 0 and 2 leaves b.txt at index 0, which ColorLine paints White.
            Files.Items[0].Selected = Files.Items[2].Selected = true;
            Click("tsBtnDelFiles", Ui.Reply(ConstValue.MsgTextDelCnfmMulti, DialogResult.Yes));
            Assert.Equal(new[] { "b.txt" }, Texts(Files, 0));
            Assert.Equal(System.Drawing.Color.White, Files.Items[0].BackColor);
            // Clearing asks with its own message for all rows.
            Click("tsBtnClearFiles", Ui.Reply(ConstValue.MsgTextDelCnfmAll, DialogResult.Yes));
            Assert.Empty(Files.Items);
        }

        [Fact]
        public void PreviewAppliesTheRulesInListOrder()
        {
            string folder = Ui.NewFolder("IMG_0001.JPG", "IMG_0002.JPG", "notes.txt");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            AddRules(FiveRules);
            // Answering 否 for sub with the choice kept lists the folder itself next to the three
            // files.
            AddFiles(folder, new[] { "IMG_0001.JPG", "IMG_0002.JPG", "notes.txt", "sub" }, Choose(Path.Combine(folder, "sub"), true, false));
            Click("tsBtnPreview");
            // For IMG_0001.JPG in row 0 the rules run in list order: photo_0001, then newto_0001
            // once three characters are replaced, extension .jpg, prefix pic_001, then upper case,
            // giving PIC_001NEWTO_0001.jpg. notes.txt in row 2 becomes newes and then
            // PIC_003NEWES.jpg.
            Assert.Equal(new[] { "PIC_001NEWTO_0001.jpg", "PIC_002NEWTO_0002.jpg", "PIC_003NEWES.jpg", "PIC_004NEW.JPG" }, Texts(Files, 1));
            // Preview must leave the rule texts unchanged.
            Assert.Equal(FiveRules, Texts(Rules, 1));
        }

        [Fact]
        public void BadRuleIsSkippedOnImportAndShownOnPreview()
        {
            // The middle line has a start of 0, which GetConditionValue refuses; the import skips
            // it, and no reply is given for any message.
            AddRules(FiveRules[0], "替换指定位置|0|1|x", FiveRules[2]);
            Assert.Equal(new[] { FiveRules[0], FiveRules[2] }, Texts(Rules, 1));
            // The bad text is then written straight into row 1, so the preview must parse it and
            // fail.
            Rules.Items[1].SubItems[1].Text = "替换指定位置|0|1|x";
            Click("tsBtnPreview", Ui.Reply(ConstValue.MsgTextCFGErr, DialogResult.OK));
            // Preview shows MsgTextCFGErr and leaves only the bad row selected.
            Assert.Equal(new[] { 1 }, Rules.SelectedIndices.Cast<int>());
        }

        [Fact]
        public void RenameAsksForPreviewThenMovesFilesAndFolders()
        {
            string folder = Ui.NewFolder("IMG_0001.JPG", "IMG_0002.JPG", "photo_0002.JPG", "notes.txt", "gone.txt");
            Directory.CreateDirectory(Path.Combine(folder, "IMG_sub"));
            AddRules(FiveRules[0]);
            // IMG_sub is listed as a folder because 否 is chosen for it.
            AddFiles(folder, new[] { "IMG_0001.JPG", "IMG_0002.JPG", "notes.txt", "gone.txt", "IMG_sub" }, Choose(Path.Combine(folder, "IMG_sub"), true, false));
            // Renaming before a preview first asks MsgTextPrvCnfm; Yes fills in new names, with
            // IMG_ replaced only in the names that contain it.
            Click("tsBtnRename", Ui.Reply(ConstValue.MsgTextPrvCnfm, DialogResult.Yes));
            Assert.Equal(new[] { "photo_0001.JPG", "photo_0002.JPG", "notes.txt", "gone.txt", "photo_sub" }, Texts(Files, 1));
            // gone.txt is deleted after the preview, so its rename finds no original.
            File.Delete(Path.Combine(folder, "gone.txt"));
            Click("tsBtnRename", Ui.Reply(ConstValue.MsgTextRenameCnfm, DialogResult.Yes));
            // 成功 marks the moved files and folder, 未更改 marks notes.txt whose name did not change,
            // and 无原文件 marks gone.txt.
            Assert.Equal(new[] { "成功", "成功", "未更改", "无原文件", "成功" }, Texts(Files, 2));
            // photo_0002.JPG already existed, so the second file takes _2 before its extension,
            // and the list shows the name actually used.
            Assert.Equal("photo_0002_2.JPG", Files.Items[1].SubItems[1].Text);
            Assert.Equal(new[] { "notes.txt", "photo_0001.JPG", "photo_0002.JPG", "photo_0002_2.JPG" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            // Its content, IMG_0002.JPG, ties the suffixed file to the former IMG_0002.JPG and
            // leaves the existing photo_0002.JPG alone.
            Assert.Equal("IMG_0002.JPG", File.ReadAllText(Path.Combine(folder, "photo_0002_2.JPG")));
            Assert.True(Directory.Exists(Path.Combine(folder, "photo_sub")));
        }

        [Fact]
        public void StartArgumentListsTheFile()
        {
            string file = Path.Combine(Ui.NewFolder("a.txt"), "a.txt");
            string[] listed = null;
            // The Windows Forms timer's Tick runs on the UI thread every 50 ms. Any visible
            // MainForm other than the test's own is taken as the one Main started: its file names
            // are recorded and the form is closed.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (MainForm started in Application.OpenForms.OfType<MainForm>().Where(f => f != form && f.Visible).ToArray())
                    {
                        listed = Texts(Ui.Get<ListView>(started, "lvList"), 0);
                        started.Close();
                    }
                };
                timer.Start();
                Ui.Answer(() => Ui.Call(typeof(MainForm).Assembly.GetType("FilesRename.Program"), "Main", new object[] { new[] { file } }));
            }
            // Only the argument file must be listed.
            Assert.Equal(new[] { "a.txt" }, listed);
        }

        [Fact]
        public void FolderArgumentAsksForFilesOrTheFolder()
        {
            string folder = Ui.NewFolder("a.txt", "b.txt");
            MainForm started = null;
            // A single folder argument asks without the keep-choice box, and 是 lists its two
            // files.
            Ui.Answer(() => started = new MainForm(folder), Choose(folder, false, true));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Texts(Ui.Get<ListView>(started, "lvList"), 0).OrderBy(n => n));
            Ui.Answer(() => started = new MainForm(folder), Choose(folder, false, false));
            // 否 lists the folder itself, under its own name.
            Assert.Equal(new[] { Path.GetFileName(folder) }, Texts(Ui.Get<ListView>(started, "lvList"), 0));
        }

        [Fact]
        public void CopyDataMessageLoadsRules()
        {
            string file = Path.Combine(Ui.NewFolder(), "rules.rncfg");
            File.WriteAllLines(file, new[] { "[FilesRename Config]", FiveRules[1] });
            CopyDataStruct cds = new CopyDataStruct { lpData = file, cbData = file.Length + 1 };
            // The struct is copied into unmanaged memory so the message can carry a pointer to it.
            IntPtr pointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(cds));
            System.Runtime.InteropServices.Marshal.StructureToPtr(cds, pointer, false);
            // Message 0x4A, carrying the struct pointer in LParam, goes to DefWndProc, and the
            // rule file named in it must be loaded into lvCondition.
            Ui.Answer(() => Ui.Call(form, "DefWndProc", Message.Create(form.Handle, 0x4A, IntPtr.Zero, pointer)));
            Assert.Equal(new[] { FiveRules[1] }, Texts(Rules, 1));
        }

        [Fact]
        public void ShellMenuIsRegisteredOnceAndRemoved()
        {
            string key = @"AllFilesystemObjects\shell\批量文件更名";
            ToolStripItem regist = Ui.Get<ToolStripItem>(form, "tsmiRegist");
            Ui.Answer(regist.PerformClick, Ui.Reply("设置鼠标右键菜单完成。", DialogResult.OK));
            // Registering twice must leave a single command subkey, since CreateSubKey opens an
            // existing key, holding the quoted executable path followed by "%1".
            Ui.Answer(regist.PerformClick, Ui.Reply("设置鼠标右键菜单完成。", DialogResult.OK));
            using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(key + @"\command"))
            {
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(""));
                Assert.Equal(new[] { "command" }, Registry.ClassesRoot.OpenSubKey(key).GetSubKeyNames());
            }
            // Unregistering removes the whole product key, because DeleteSubKeyTree deletes the
            // key with all its subkeys.
            Ui.Answer(Ui.Get<ToolStripItem>(form, "tsmiUnRegist").PerformClick, Ui.Reply("取消鼠标右键菜单完成。", DialogResult.OK));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
        }
    }
}
