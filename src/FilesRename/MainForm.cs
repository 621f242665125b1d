/*
 * Runs a batch renamer form: rename rules are rows in lvCondition (serial number, rule text in
 * sub-item 1), and target files are rows in lvList (old name, new name, status, with the
 * containing directory in Tag). Toolbar clicks are dispatched through each button's Tag to the
 * command methods. Preview parses every rule and chains them over each file name into the new-name
 * column, then sets HasPriview; Rename acts only while that flag is set and records a status per
 * row. Files and .rncfg rule files arrive through dialogs, drag and drop, the start-up argument or
 * a WM_COPYDATA message.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Win32;

namespace FilesRename {
	public class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// Set true only at the end of a Preview that parsed every rule; adding rules or files,
		/// editing rules and importing a rule file set it back to false, and Rename refuses to run
		/// while it is false.
		/// </summary>
		private bool HasPriview;
		/// <summary>
		/// Executable path captured once in the constructor and handed to RightButtonReg when the
		/// context-menu entry is registered.
		/// </summary>
		private string appFullPath;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.GroupBox gBoxCondition;
		private System.Windows.Forms.ListView lvCondition;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.GroupBox gBoxView;
		private System.Windows.Forms.ListView lvList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ToolStripButton tsBtnNewCDT;
		private System.Windows.Forms.ToolStripButton tsBtnModifyCDT;
		private System.Windows.Forms.ToolStripButton tsBtnDelCDT;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsBtnLoadFiles;
		private System.Windows.Forms.ToolStripButton tsBtnLoadDirectory;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsBtnAbout;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsBtnExit;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ToolStripButton tsBtnDelFiles;
		private System.Windows.Forms.ToolStripButton tsBtnPreview;
		private System.Windows.Forms.ToolStripButton tsBtnRename;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tsBtnClearFiles;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tsBtnExportCDT;
		private System.Windows.Forms.ToolStripButton tsBtnImportCDT;
		private System.Windows.Forms.SaveFileDialog sFileDialog;
		private System.Windows.Forms.OpenFileDialog oFileDialog;
		private System.Windows.Forms.FolderBrowserDialog BrowserDialog;
		private System.Windows.Forms.ToolStripDropDownButton tsBtnRegist;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegist;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnRegist;

		#region 初始化
		/// <summary>
		/// The constructor must set every toolbar Tag before any click, because
		/// toolStrip_ItemClicked chooses the command only from the Tag. A null or empty filename
		/// leaves both lists empty; otherwise the argument is loaded through autoAddFiles.
		/// </summary>
		public MainForm(string filename) {
			InitializeComponent();

			// CreateSubKey opens the key if it exists or creates it, then this window's handle is
			// stored as a decimal string under the value MainHandle.
			RegistryKey regkey = Registry.ClassesRoot.CreateSubKey(@"AllFilesystemObjects\shell\" + ConstFunction.AssemblyProduct());
			regkey.SetValue("MainHandle",Handle.ToInt32().ToString(),Microsoft.Win32.RegistryValueKind.String);
			regkey.Close();


			Text = ConstFunction.AssemblyProduct() + string.Format(" {0} 免费版本 示例软件站 - www.tools.example", Assembly.GetExecutingAssembly().GetName().Version.ToString());
			appFullPath = Application.ExecutablePath;
			// Convert.ToInt32 on an untagged item gives 0, so a button left without a Tag here
			// reaches the switch as 0.
			tsBtnNewCDT.Tag = ConstValue.NewCDT;
			tsBtnModifyCDT.Tag = ConstValue.ModifyCDT;
			tsBtnDelCDT.Tag = ConstValue.DelCDT;
			tsBtnLoadFiles.Tag = ConstValue.AddFiles;
			tsBtnLoadDirectory.Tag = ConstValue.AddDirec;
			tsBtnDelFiles.Tag = ConstValue.DelFiles;
			tsBtnClearFiles.Tag = ConstValue.ClearFiles;
			tsBtnExportCDT.Tag = ConstValue.ExportCDT;
			tsBtnImportCDT.Tag = ConstValue.ImportCDT;
			tsBtnPreview.Tag = ConstValue.Preview;
			tsBtnRename.Tag = ConstValue.Rename;
			tsBtnAbout.Tag = ConstValue.About;
			tsBtnExit.Tag = ConstValue.Exit;

			// Drops the sample rows that InitializeComponent puts into both lists.
			lvCondition.Items.Clear();
			lvList.Items.Clear();
			if (string.IsNullOrEmpty(filename)) {
				return;
			}

			autoAddFiles(filename);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region 事件辅助
		// 双击收缩
		private void splitter1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A left double-click collapses the rule box to 25 pixels; any other button grows it
			// to the form height minus its own top, 38 pixels and lvList.Top.
			if (e.Button == MouseButtons.Left) {
				gBoxCondition.Height = 25;
			} else {
				gBoxCondition.Height = Height - gBoxCondition.Top - 38 - lvList.Top;
			}
		}

		// 工具栏事件
		private void toolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
			switch(Convert.ToInt32(e.ClickedItem.Tag)) {
				case ConstValue.NewCDT: { AddCDT(); break; }
				case ConstValue.ModifyCDT: { EdtCDT(); break; }
				case ConstValue.DelCDT: { DelCDT(); break; }
				case ConstValue.AddFiles: { AddFile(); break; }
				case ConstValue.AddDirec: { AddPath(); break; }
				case ConstValue.DelFiles: { DelFiles(); break; }
				case ConstValue.ClearFiles: { ClearFiles(); break; }
				case ConstValue.ExportCDT: { ExportCfg(); break; }
				case ConstValue.ImportCDT: { ImportCfg(); break; }
				case ConstValue.Preview: { Preview(); break; }
				case ConstValue.Rename: { Rename(); break; }
				case ConstValue.About: { ShowAbout(); break; }
				case ConstValue.Exit: { ExitPgm(); break; }
			}
		}

		/// <summary>
		/// Writes TitleCFG as the first line and then each rule's text in list order, one per line,
		/// which is the layout addCFGFile reads back. An empty rule list returns before the dialog
		/// opens.
		/// </summary>
		private void ExportCfg() {
			if (lvCondition.Items.Count < 1) {
				return;
			}
			sFileDialog.Title = ConstValue.DlgTitalSave;
			if (sFileDialog.ShowDialog() == DialogResult.OK) {
				using (StreamWriter sw = new StreamWriter(sFileDialog.FileName)) {
					sw.WriteLine(ConstValue.TitleCFG);
					for (int i = 0; i < lvCondition.Items.Count; i++) {
						sw.WriteLine(lvCondition.Items[i].SubItems[1].Text);
					}
				}
			}
		}

		private void ImportCfg() {
			oFileDialog.DefaultExt = "rncfg";
			oFileDialog.Filter = "规则文件|*.rncfg";
			oFileDialog.Multiselect = false;
			oFileDialog.Title = ConstValue.DlgTitalOpen;
			if (oFileDialog.ShowDialog() == DialogResult.OK) {
				addCFGFile(oFileDialog.FileName);
			}
		}

		/// <summary>
		/// Missing files and names whose extension is not .rncfg (compared in lower case) are
		/// ignored without a message. Each line after the header is parsed with
		/// GetConditionValue(..., true); lines that fail to parse are skipped, and the rest are
		/// appended after the existing rules with serial numbers continuing from the current count.
		/// </summary>
		private void addCFGFile(string filename) {
			if (!File.Exists(filename)) {
				return;
			}
			if (Path.GetExtension(filename).ToLower() != ".rncfg") {
				return;
			}
			try {
				using (StreamReader sr = new StreamReader(filename)) {
					string line = sr.ReadLine();
					// An empty file gives a null first line, skips the header check and adds no
					// rows.
					if (line != null) {
						if (line != ConstValue.TitleCFG) {
							MessageBox.Show(ConstValue.ErrCFG, ConstValue.MsgTitalErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							// Returning here leaves HasPriview unchanged, because the reset at the
							// end of the method is never reached.
							return;
						}
					}
					// orgCount is the index of the first appended row, so ColorLine recolours only
					// the new rows.
					int orgCount = lvCondition.Items.Count;
					while ((line = sr.ReadLine()) != null) {
						ConditionValue cdtValue = new ConditionValue();
						if (ConstFunction.GetConditionValue(line, ref cdtValue, true)) {
							ListViewItem item = new ListViewItem();
							// The blank sub-item makes sure SubItems[1] exists before
							// UpdateListCondition fills it.
							item.SubItems.Add("");
							ConstFunction.UpdateListCondition(item, cdtValue);
							item.Text = Convert.ToString(lvCondition.Items.Count + 1);
							lvCondition.Items.Add(item);
						}
					}
					ConstFunction.ColorLine(lvCondition, orgCount, lvCondition.Items.Count - 1);
				}
			} catch {
				// Any exception while reading, including one from the parse or list helpers, ends
				// the import with the rows added so far kept.
				MessageBox.Show(ConstValue.ErrReadCFG, ConstValue.MsgTitalErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			HasPriview = false;
		}

		// 退出
		private void ExitPgm() {
			Dispose();
		}

		// 关于
		private void ShowAbout() {
			AboutBox about = new AboutBox();
			about.ShowDialog();
			about.Dispose();
		}
		// 添加条件
		private void AddCDT() {
		    HasPriview = false;
		    
		    ConditionValue valCDTValue = new ConditionValue();
		    // A new ConditionValue with ConditionType -1 is passed to FM_Condition together with
		    // the rule list itself.
		    valCDTValue.ConditionType = -1;
		    FM_Condition fmCondition = new FM_Condition(valCDTValue, lvCondition);
		    fmCondition.ShowDialog(this);
		    fmCondition.Dispose();
		}
		// 编辑条件
		private void EdtCDT() {
			// Needs exactly one selected rule; its stored text is parsed again with the flag
			// false, and if that parse fails no dialog opens.
			if (lvCondition.SelectedItems.Count == 1) {
				HasPriview = false;
				ConditionValue valCDTValue = new ConditionValue();
				if (ConstFunction.GetConditionValue(lvCondition.SelectedItems[0].SubItems[1].Text, ref valCDTValue, false)) {
					FM_Condition fmCondition = new FM_Condition(valCDTValue, lvCondition);
					fmCondition.ShowDialog(this);
					fmCondition.Dispose();
				}
			} else {
				MessageBox.Show(ConstValue.MsgTextSelectOne, ConstValue.MsgTitalInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		}
		// 移除条件
		private void DelCDT() {
			if (lvCondition.SelectedItems.Count < 1) {
				MessageBox.Show(ConstValue.ErrEmpty, ConstValue.MsgTitalInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (MessageBox.Show(ConstValue.MsgTextDelCnfmMulti, ConstValue.MsgTitalCnfm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}
			HasPriview = false;
			// 要操作的是选中条，一行一行操作会导致bgIndex在移除中途产生变化，出现错误的颜色行 
			int bgIndex=ConstFunction.RemoveList(lvCondition);
			ConstFunction.SortListViewSN(lvCondition);
			ConstFunction.ColorLine(lvCondition,bgIndex,lvCondition.Items.Count - 1);
		}
		// 添加文件
		private void AddFile() {
			oFileDialog.DefaultExt = "*";
			oFileDialog.Filter = "所有文件|*.*";
			oFileDialog.Multiselect = true;
			oFileDialog.Title = ConstValue.DlgTitalFileOpen;
			if(oFileDialog.ShowDialog() == DialogResult.OK) {
				AddFilesList(oFileDialog.FileNames);
			}
		}
		// 添加路径
		private void AddPath() {
			// Directory.GetFiles without a search option returns only the top-level files of the
			// chosen folder, so subfolders are not entered.
			BrowserDialog.ShowNewFolderButton = false;
			if (BrowserDialog.ShowDialog() == DialogResult.OK) {
				AddOnePath(BrowserDialog.SelectedPath);
			}
		}

		private void AddOnePath(string path) {
			if (Directory.Exists(path)) {
				AddFilesList(Directory.GetFiles(path));
			}
		}

		private void AddFilesList(string[] paths) {
			AddFilesList(paths, true);
		}

		/// <summary>
		/// Paths that are existing files are added at once. Any other path makes myMessageBox ask
		/// whether to treat it as a folder or as a file. Answers 0 and 1 apply to that path only,
		/// while 2 and 3 also set showDialog so later non-file paths reuse the choice without
		/// asking. For example, with [a.txt, D1, D2] and answer 2 on D1, both folders are expanded
		/// and only one question appears. An answer outside 0–3 keeps the previous choice.
		/// </summary>
		private void AddFilesList(string[] paths, bool showAllBtn) {
			bool showDialog = false;
			bool isPath = false;
			int orgCount = lvList.Items.Count;
			foreach (string str in paths) {
				if (File.Exists(str)) {
					AddOneFileList(str);
				} else if (showDialog) {
					if (isPath) {
						// Treating a path as a folder adds nothing when it is not an existing
						// directory, while treating it as a file adds a row for it whatever it is.
						AddOnePath(str);
					} else {
						AddOneFileList(str);
					}
				} else {
					// showAllBtn is passed to the dialog as given: true from the dialogs and drag
					// and drop, false for a single start-up or WM_COPYDATA path.
					myMessageBox MB = new myMessageBox(showAllBtn);
					MB.Text = ConstValue.DlgTitalFileOpenType;
					MB.lblMessage.Text = string.Format(ConstValue.MsgTextAddType, str);
					MB.ShowDialog();
					int TheDlgAnswer = MB.TheAnswer;
					MB.Dispose();
					switch (TheDlgAnswer) {
						case 0: isPath = true; showDialog = false; break;
						case 1: isPath = false; showDialog = false; break;
						case 2: isPath = true; showDialog = true; break;
						case 3: isPath = false; showDialog = true; break;
					}
					if (isPath) {
						AddOnePath(str);
					} else {
						AddOneFileList(str);
					}
				}
			}
			ConstFunction.ColorLine(lvList, orgCount, lvList.Items.Count - 1);
		}

		private void AddOneFileList(string path) {
			// The two empty sub-items reserve the new-name and status columns that Preview and
			// Rename write by index. Tag keeps the directory, which is joined with "\\" and the
			// name to rebuild the full path.
			ListViewItem item = new ListViewItem();
			item.Text = ConstFunction.GetFileName(path);
			item.SubItems.Add("");
			item.SubItems.Add("");
			item.Tag = ConstFunction.GetDirectoryName(path);
			lvList.Items.Add(item);
			HasPriview = false;
		}
		// 移除条目
		private void DelFiles() {
			if (lvList.SelectedItems.Count < 1) {
				MessageBox.Show(ConstValue.ErrEmpty, ConstValue.MsgTitalInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (MessageBox.Show(ConstValue.MsgTextDelCnfmMulti, ConstValue.MsgTitalCnfm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}
			// 要操作的是选中条，一行一行操作会导致bgIndex在移除中途产生变化，出现错误的颜色行

			int bgIndex=ConstFunction.RemoveList(lvList);
			ConstFunction.ColorLine(lvList ,bgIndex ,lvList.Items.Count-1);
		}

		// 清空条目
		private void ClearFiles() {
			if (MessageBox.Show(ConstValue.MsgTextDelCnfmAll, ConstValue.MsgTitalCnfm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}
			lvList.Items.Clear();
		}
		// 预览
		private void Preview() {
			// All rules are parsed before any file is touched; the first rule that fails is left
			// as the only selected row and the method returns with HasPriview false. Each rule
			// that parses also has its row text refreshed from the parsed value.
			if (lvCondition.Items.Count < 1) {
				MessageBox.Show(ConstValue.MsgTextCFGZero, ConstValue.MsgTitalInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			ConditionValue[] pdtValue = new ConditionValue[lvCondition.Items.Count];
			// Clearing the selection first means that, after a failure, only the failing rule is
			// highlighted.
			foreach (ListViewItem item in lvCondition.SelectedItems) {
				item.Selected = false;
			}
			int i = 0;
			foreach (ListViewItem item in lvCondition.Items) {
				if (!ConstFunction.GetConditionValue(item.SubItems[1].Text, ref pdtValue[i], false)) {
					item.Selected = true;
					HasPriview = false;
					return;
				}
				ConstFunction.UpdateListCondition(item, pdtValue[i]);
				i++;
			}
			foreach (ListViewItem item in lvList.Items) {
				string orgFilename = item.SubItems[0].Text;
				bool isPath = false;
				// A row whose Tag and name do not form an existing file is handled as a folder.
				if (!File.Exists(item.Tag.ToString() + "\\" + orgFilename)) {
					isPath = true;
				}
				// Rules run in list order, each one taking the previous result, and each receives
				// the row index. For a folder row a dot is appended before every rule, so "Photos"
				// reaches the first rule as "Photos.", and that rule's result gets another dot
				// before the second rule.
				foreach (ConditionValue p in pdtValue) {
					if (isPath) {
						orgFilename += ".";
					}
					orgFilename = ConstFunction.ChangeFileName(orgFilename, p, item.Index);
				}
				item.SubItems[1].Text = orgFilename;
			}
			HasPriview = true;
		}
		// 重命名
		private void Rename() {
			// Without a current preview the user is offered one, but the method returns even after
			// previewing, so a second Rename click is needed to act.
			if (!HasPriview) {
				if (MessageBox.Show(ConstValue.MsgTextPrvCnfm, ConstValue.MsgTitalCnfm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					Preview();
				}
				return;
			}
			if (MessageBox.Show(ConstValue.MsgTextRenameCnfm, ConstValue.MsgTitalCnfm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}
			// Rows are checked in order: empty new name, empty directory, then folder or file.
			// Folders are moved only once the file check fails, and a path that is neither gets
			// OprNoFile.
			foreach (ListViewItem item in lvList.Items) {
				if (item.SubItems[1].Text == "") {
					item.SubItems[2].Text = ConstValue.OprNoNewName;
					continue;
				}
				if (item.Tag.ToString() == "") {
					item.SubItems[2].Text = ConstValue.OprLosePath;
					continue;
				}
				string orgFile = item.Tag.ToString() + "\\" + item.SubItems[0].Text;
				string newFile = item.Tag.ToString() + "\\" + item.SubItems[1].Text;
				if (!File.Exists(orgFile)) {
					if (!Directory.Exists(orgFile)) {
						item.SubItems[2].Text = ConstValue.OprNoFile;
					} else {
						if (RenameOnePath(orgFile, newFile)) {
							item.SubItems[2].Text = ConstValue.OprSucess;
						} else {
							item.SubItems[2].Text = ConstValue.OprLose;
						}
					}
					continue;
				} else {
					// String CompareTo compares by the current culture; equal old and new names
					// are marked OprNoChange without touching the disk.
					if (item.SubItems[0].Text.CompareTo(item.SubItems[1].Text) == 0) {
						item.SubItems[2].Text = ConstValue.OprNoChange;
						continue;
					}
					if (RenameOneFile(orgFile, newFile)) {
						item.SubItems[2].Text = ConstValue.OprSucess;
						continue;
					}
					// The first move failed, so a numbered name is tried. The counter starts at 2
					// and is zero-padded to the digit count of the row count: with 150 rows and
					// "a.txt" taken, the candidates are "a_002.txt", then "a_003.txt", and so on
					// until one is free.
					int i = 2;
					int width = lvList.Items.Count.ToString().Length;
					while(File.Exists(newFile)) {
						newFile = item.Tag.ToString() + "\\" + Path.GetFileNameWithoutExtension(item.SubItems[1].Text) + "_" + i.ToString().PadLeft(width, '0') + Path.GetExtension(item.SubItems[1].Text);
						i++;
					}
					// The new-name column is updated only when a suffix was chosen; if the target
					// did not exist the loop never runs and the same move is simply tried again.
					if (i > 2) {
						item.SubItems[1].Text = ConstFunction.GetFileName(newFile);
					}
					if (RenameOneFile(orgFile, newFile)) {
						item.SubItems[2].Text = ConstValue.OprSucess;
						continue;
					} else {
						item.SubItems[2].Text = ConstValue.OprLose;
					}
				}
			}
		}

		/// <summary>
		/// File.Move throws when the target already exists, and any exception becomes false, which
		/// is what sends Rename into the numbered-suffix loop.
		/// </summary>
		private bool RenameOneFile(string orgPath, string newPath) {
			try {
				File.Move(orgPath, newPath);
				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Same contract as RenameOneFile, for folder rows; a folder never gets the numbered-suffix
		/// retry.
		/// </summary>
		private bool RenameOnePath(string orgPath, string newPath) {
			try {
				Directory.Move(orgPath, newPath);
				return true;
			} catch {
				return false;
			}
		}

		#endregion
		// 双击编辑
		private void lvCondition_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			EdtCDT();
		}

		// 按键处理
		private void lvCondition_KeyDowm(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Delete goes through the same confirmation as the toolbar button; Ctrl+A selects
			// every rule.
			if (e.KeyCode == Keys.Delete) {
				DelCDT();
				return;
			}
			if (e.KeyCode == Keys.A && e.Control) {
				foreach (ListViewItem item in lvCondition.Items) {
					item.Selected = true;
				}
			}
		}

		// 按键处理
		private void lvList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				DelFiles();
				return;
			}
			if (e.KeyCode == Keys.A && e.Control) {
				foreach (ListViewItem item in lvList.Items) {
					item.Selected = true;
				}
			}
		}

		// 内部和外部拖放到lvCondition进入坐标
		private void lvCondition_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			// Both lists share this handler. Files dragged in from outside are copied. Rows
			// dragged inside the program carry a format named after their source list, so they are
			// accepted, as a move, only by the list they came from; anything else is refused.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			} else if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem("+((ListView)sender).Name+")")) {
				e.Effect = DragDropEffects.Move;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		// 内部和外部拖放到lvCondition有效处理事件
		private void lvCondition_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			#region 外部
			// Dropped paths become rule imports on lvCondition, where each is filtered by
			// addCFGFile, and file rows on lvList; any exception cancels the rest of the drop.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				try {
					string[] paths = (string[]) e.Data.GetData(DataFormats.FileDrop);
					if (((ListView)sender).Name == "lvCondition") {
						foreach (string path in paths) {
							addCFGFile(path);
						}
					} else {
						AddFilesList(paths);
					}
				} catch {
					return;
				}
			}
			#endregion

			#region 内部
			else if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem(" + ((ListView) sender).Name + ")")) {
				try {
					 Point point = new Point(e.X, e.Y);
					// The drop point arrives in screen coordinates. When it lies below the last
					// row, GetItemAt returns null, the exception is caught and the drop is
					// ignored.
					point = ((ListView)sender).PointToClient(point);
					int dropIndex = ((ListView)sender).GetItemAt(point.X, point.Y).Index;
					// Recolouring starts at the lower of the drop row and the first selected row,
					// since every row from there down may have moved.
					int bgIndex=dropIndex < ((ListView)sender).SelectedItems[0].Index ? dropIndex : ((ListView)sender).SelectedItems[0].Index ;
					ListViewItem[] items = (ListViewItem[]) e.Data.GetData("System.Windows.Forms.ListViewItem(" + ((ListView) sender).Name + ")");
					// Each dragged row is rebuilt as a new item (lvList rows also keep Tag and
					// status), the first selected row is removed and the copy is inserted at
					// dropIndex. This pairing relies on the dragged rows still being the selected
					// ones, in the same order.
					foreach (ListViewItem item in items) {
						ListViewItem lvItem = new ListViewItem(item.Text);
						lvItem.SubItems.Add(item.SubItems[1].Text);
						if (((ListView)sender).Name == "lvList") {
							lvItem.Tag = item.Tag;
							lvItem.SubItems.Add(item.SubItems[2].Text);
						}
						((ListView) sender).Items.Remove(((ListView) sender).SelectedItems[0]);
						((ListView) sender).Items.Insert(dropIndex, lvItem);
						dropIndex++;
						dropIndex = (dropIndex >= ((ListView) sender).Items.Count - 1) ? dropIndex - 1 : dropIndex;
					}
					// Moving rules also renumbers their serial column; file rows only need their
					// colours redone.
					if (((ListView) sender).Name == "lvList") {
						ConstFunction.ColorLine(lvList,bgIndex , lvList.Items.Count - 1);
					} else {
						ConstFunction.ColorLine(lvCondition,bgIndex , lvCondition.Items.Count - 1);
						ConstFunction.SortListViewSN(lvCondition);
					}
				} catch {
					return;
				}
			}
			#endregion
		}

		// 内部拖放到lvCondition
		private void lvCondition_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
			// The selected rows are packed under a format string that includes the source list's
			// Name, which is how DragEnter and DragDrop tell the two lists apart.
			ListViewItem[] items = new ListViewItem[((ListView)sender).SelectedItems.Count];
			int i = 0;
			foreach (ListViewItem item in ((ListView) sender).SelectedItems) {
				items[i] = item;
				i++;
			}
			((ListView) sender).DoDragDrop(new DataObject("System.Windows.Forms.ListViewItem(" + ((ListView) sender).Name + ")", items), DragDropEffects.Move);
		}

        #region 消息
        protected override void DefWndProc(ref Message m) {
            switch (m.Msg) {
                // The string taken from the message goes through the same path as a start-up
                // argument.
                case APICommon.WM_COPYDATA: autoAddFiles(APICommon.ReceiveMessage(ref m)); break;
            }
            // Every message, WM_COPYDATA included, still goes to the base handler after the
            // switch.
            base.DefWndProc(ref m);
        }

        #region autoAddFiles
        /// <summary>
        /// A .rncfg path is imported as rules; any other path is added as one entry with showAllBtn
        /// false. Exceptions are swallowed, so a bad path adds nothing and shows nothing.
        /// </summary>
        private void autoAddFiles(string path) {
            try {
                if (Path.GetExtension(path).ToLower() == ".rncfg") {
                    addCFGFile(path);
                } else {
                    AddFilesList(new string[] { path }, false);
                }
            } catch {
                return;
            }
        }
        #endregion
        #endregion

        #region 注册右键
        private void tsmiRegist_Click(object sender, EventArgs e) {
            // Registration uses the executable path and product name; the confirmation is shown
            // after the call returns, with no result checked in this method.
            RightButtonReg.RegistRightButton(appFullPath, ConstFunction.AssemblyProduct());
            MessageBox.Show("设置鼠标右键菜单完成。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tsmiUnRegist_Click(object sender, EventArgs e) {
            // Removal needs only the product name, which is the same name the constructor uses for
            // its registry key.
            RightButtonReg.UnRegistRightButton(ConstFunction.AssemblyProduct());
            MessageBox.Show("取消鼠标右键菜单完成。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "sadwetqewtq"}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "2",
            "bbbbbbb"}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "tttt",
            "sadga",
            "ok"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.LightGoldenrodYellow, null);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "aaaaa"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Azure, null);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "ccccc"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Gainsboro, null);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnNewCDT = new System.Windows.Forms.ToolStripButton();
            this.tsBtnModifyCDT = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelCDT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnLoadFiles = new System.Windows.Forms.ToolStripButton();
            this.tsBtnLoadDirectory = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelFiles = new System.Windows.Forms.ToolStripButton();
            this.tsBtnClearFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPreview = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnImportCDT = new System.Windows.Forms.ToolStripButton();
            this.tsBtnExportCDT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRegist = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnExit = new System.Windows.Forms.ToolStripButton();
            this.gBoxCondition = new System.Windows.Forms.GroupBox();
            this.lvCondition = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.gBoxView = new System.Windows.Forms.GroupBox();
            this.lvList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.sFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.oFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip.SuspendLayout();
            this.gBoxCondition.SuspendLayout();
            this.gBoxView.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnNewCDT,
            this.tsBtnModifyCDT,
            this.tsBtnDelCDT,
            this.toolStripSeparator1,
            this.tsBtnLoadFiles,
            this.tsBtnLoadDirectory,
            this.tsBtnDelFiles,
            this.tsBtnClearFiles,
            this.toolStripSeparator2,
            this.tsBtnPreview,
            this.tsBtnRename,
            this.toolStripSeparator5,
            this.tsBtnImportCDT,
            this.tsBtnExportCDT,
            this.toolStripSeparator4,
            this.tsBtnRegist,
            this.tsBtnAbout,
            this.toolStripSeparator3,
            this.tsBtnExit});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip.Size = new System.Drawing.Size(752, 42);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // tsBtnNewCDT
            // 
            this.tsBtnNewCDT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNewCDT.Image = global::FilesRename.Properties.Resources.添加配置;
            this.tsBtnNewCDT.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnNewCDT.Name = "tsBtnNewCDT";
            this.tsBtnNewCDT.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnNewCDT.Size = new System.Drawing.Size(42, 39);
            this.tsBtnNewCDT.Text = "添加条件";
            this.tsBtnNewCDT.ToolTipText = "添加条件";
            // 
            // tsBtnModifyCDT
            // 
            this.tsBtnModifyCDT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnModifyCDT.Image = global::FilesRename.Properties.Resources.修改配置;
            this.tsBtnModifyCDT.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnModifyCDT.Name = "tsBtnModifyCDT";
            this.tsBtnModifyCDT.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnModifyCDT.Size = new System.Drawing.Size(42, 39);
            this.tsBtnModifyCDT.Text = "修改条件";
            this.tsBtnModifyCDT.ToolTipText = "修改条件";
            // 
            // tsBtnDelCDT
            // 
            this.tsBtnDelCDT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDelCDT.Image = global::FilesRename.Properties.Resources.删除配置;
            this.tsBtnDelCDT.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnDelCDT.Name = "tsBtnDelCDT";
            this.tsBtnDelCDT.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnDelCDT.Size = new System.Drawing.Size(42, 39);
            this.tsBtnDelCDT.Text = "移除条件";
            this.tsBtnDelCDT.ToolTipText = "移除条件";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 42);
            // 
            // tsBtnLoadFiles
            // 
            this.tsBtnLoadFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnLoadFiles.Image = global::FilesRename.Properties.Resources.文件;
            this.tsBtnLoadFiles.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnLoadFiles.Name = "tsBtnLoadFiles";
            this.tsBtnLoadFiles.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnLoadFiles.Size = new System.Drawing.Size(42, 39);
            this.tsBtnLoadFiles.Text = "指定文件";
            this.tsBtnLoadFiles.ToolTipText = "指定文件";
            // 
            // tsBtnLoadDirectory
            // 
            this.tsBtnLoadDirectory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnLoadDirectory.Image = global::FilesRename.Properties.Resources.文件夹;
            this.tsBtnLoadDirectory.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnLoadDirectory.Name = "tsBtnLoadDirectory";
            this.tsBtnLoadDirectory.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnLoadDirectory.Size = new System.Drawing.Size(42, 39);
            this.tsBtnLoadDirectory.Text = "指定目录";
            this.tsBtnLoadDirectory.ToolTipText = "指定目录";
            // 
            // tsBtnDelFiles
            // 
            this.tsBtnDelFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDelFiles.Image = global::FilesRename.Properties.Resources.删除文件;
            this.tsBtnDelFiles.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnDelFiles.Name = "tsBtnDelFiles";
            this.tsBtnDelFiles.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnDelFiles.Size = new System.Drawing.Size(42, 39);
            this.tsBtnDelFiles.Text = "移除文件";
            this.tsBtnDelFiles.ToolTipText = "移除文件";
            // 
            // tsBtnClearFiles
            // 
            this.tsBtnClearFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnClearFiles.Image = global::FilesRename.Properties.Resources.清空文件;
            this.tsBtnClearFiles.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnClearFiles.Name = "tsBtnClearFiles";
            this.tsBtnClearFiles.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnClearFiles.Size = new System.Drawing.Size(42, 39);
            this.tsBtnClearFiles.Text = "清空文件";
            this.tsBtnClearFiles.ToolTipText = "清空文件";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
            // 
            // tsBtnPreview
            // 
            this.tsBtnPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPreview.Image = global::FilesRename.Properties.Resources.预览;
            this.tsBtnPreview.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnPreview.Name = "tsBtnPreview";
            this.tsBtnPreview.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnPreview.Size = new System.Drawing.Size(42, 39);
            this.tsBtnPreview.Text = "预览";
            // 
            // tsBtnRename
            // 
            this.tsBtnRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRename.Image = global::FilesRename.Properties.Resources.执行;
            this.tsBtnRename.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnRename.Name = "tsBtnRename";
            this.tsBtnRename.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnRename.Size = new System.Drawing.Size(42, 39);
            this.tsBtnRename.Text = "重命名";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 42);
            // 
            // tsBtnImportCDT
            // 
            this.tsBtnImportCDT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnImportCDT.Image = global::FilesRename.Properties.Resources.导入配置;
            this.tsBtnImportCDT.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnImportCDT.Name = "tsBtnImportCDT";
            this.tsBtnImportCDT.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnImportCDT.Size = new System.Drawing.Size(42, 39);
            this.tsBtnImportCDT.Text = "导入条件";
            // 
            // tsBtnExportCDT
            // 
            this.tsBtnExportCDT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnExportCDT.Image = global::FilesRename.Properties.Resources.导出配置;
            this.tsBtnExportCDT.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnExportCDT.Name = "tsBtnExportCDT";
            this.tsBtnExportCDT.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnExportCDT.Size = new System.Drawing.Size(42, 39);
            this.tsBtnExportCDT.Text = "导出条件";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 42);
            // 
            // tsBtnRegist
            // 
            this.tsBtnRegist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRegist.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRegist,
            this.tsmiUnRegist});
            this.tsBtnRegist.Image = global::FilesRename.Properties.Resources.设置;
            this.tsBtnRegist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRegist.Name = "tsBtnRegist";
            this.tsBtnRegist.Size = new System.Drawing.Size(45, 39);
            this.tsBtnRegist.Text = "toolStripDropDownButton1";
            this.tsBtnRegist.ToolTipText = "注册鼠标右键菜单";
            // 
            // tsmiRegist
            // 
            this.tsmiRegist.Name = "tsmiRegist";
            this.tsmiRegist.Size = new System.Drawing.Size(152, 22);
            this.tsmiRegist.Text = "注册右键";
            this.tsmiRegist.Click += new System.EventHandler(this.tsmiRegist_Click);
            // 
            // tsmiUnRegist
            // 
            this.tsmiUnRegist.Name = "tsmiUnRegist";
            this.tsmiUnRegist.Size = new System.Drawing.Size(152, 22);
            this.tsmiUnRegist.Text = "取消右键注册";
            this.tsmiUnRegist.Click += new System.EventHandler(this.tsmiUnRegist_Click);
            // 
            // tsBtnAbout
            // 
            this.tsBtnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAbout.Image = global::FilesRename.Properties.Resources.关于;
            this.tsBtnAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnAbout.Name = "tsBtnAbout";
            this.tsBtnAbout.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnAbout.Size = new System.Drawing.Size(42, 39);
            this.tsBtnAbout.Text = "关于";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
            // 
            // tsBtnExit
            // 
            this.tsBtnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnExit.Image = global::FilesRename.Properties.Resources.退出;
            this.tsBtnExit.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnExit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.tsBtnExit.Name = "tsBtnExit";
            this.tsBtnExit.Padding = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsBtnExit.Size = new System.Drawing.Size(42, 39);
            this.tsBtnExit.Text = "退出程序";
            // 
            // gBoxCondition
            // 
            this.gBoxCondition.Controls.Add(this.lvCondition);
            this.gBoxCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBoxCondition.Location = new System.Drawing.Point(0, 42);
            this.gBoxCondition.Name = "gBoxCondition";
            this.gBoxCondition.Size = new System.Drawing.Size(752, 126);
            this.gBoxCondition.TabIndex = 2;
            this.gBoxCondition.TabStop = false;
            this.gBoxCondition.Text = "更名条件";
            // 
            // lvCondition
            // 
            this.lvCondition.AllowDrop = true;
            this.lvCondition.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.lvCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCondition.FullRowSelect = true;
            this.lvCondition.GridLines = true;
            this.lvCondition.HideSelection = false;
            listViewItem7.StateImageIndex = 0;
            this.lvCondition.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem7,
            listViewItem8});
            this.lvCondition.Location = new System.Drawing.Point(3, 17);
            this.lvCondition.Name = "lvCondition";
            this.lvCondition.Size = new System.Drawing.Size(746, 106);
            this.lvCondition.TabIndex = 0;
            this.lvCondition.UseCompatibleStateImageBehavior = false;
            this.lvCondition.View = System.Windows.Forms.View.Details;
            this.lvCondition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvCondition_MouseDoubleClick);
            this.lvCondition.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvCondition_DragEnter);
            this.lvCondition.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvCondition_DragDrop);
            this.lvCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvCondition_KeyDowm);
            this.lvCondition.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvCondition_ItemDrag);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "序号";
            this.columnHeader4.Width = 45;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "条件";
            this.columnHeader5.Width = 680;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 168);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(752, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitter1_MouseDoubleClick);
            // 
            // gBoxView
            // 
            this.gBoxView.Controls.Add(this.lvList);
            this.gBoxView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBoxView.Location = new System.Drawing.Point(0, 171);
            this.gBoxView.Name = "gBoxView";
            this.gBoxView.Size = new System.Drawing.Size(752, 282);
            this.gBoxView.TabIndex = 6;
            this.gBoxView.TabStop = false;
            this.gBoxView.Text = "更名文件";
            // 
            // lvList
            // 
            this.lvList.AllowDrop = true;
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem9,
            listViewItem10,
            listViewItem11});
            this.lvList.Location = new System.Drawing.Point(3, 17);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(746, 262);
            this.lvList.TabIndex = 2;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvCondition_DragEnter);
            this.lvList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvCondition_DragDrop);
            this.lvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvList_KeyDown);
            this.lvList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvCondition_ItemDrag);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "原文件名";
            this.columnHeader1.Width = 330;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "新文件名";
            this.columnHeader2.Width = 330;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "状态";
            this.columnHeader3.Width = 65;
            // 
            // sFileDialog
            // 
            this.sFileDialog.DefaultExt = "cfg";
            this.sFileDialog.Filter = "规则文件|*.rncfg";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 453);
            this.Controls.Add(this.gBoxView);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gBoxCondition);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(760, 480);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量文件更名";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.gBoxCondition.ResumeLayout(false);
            this.gBoxView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
