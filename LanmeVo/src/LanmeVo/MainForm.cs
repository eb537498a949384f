/*
 * The main window of a registry scanning and repair tool. It runs a step-by-step scan wizard: pick
 * categories, watch progress, review errors, then fix them. It also hosts settings, an ignore
 * list, backups, startup items and a licence-key page, each a panel placed at the same spot so
 * only one shows at a time. The Scanner does the work, while two 50 ms timers poll its CurrentScan
 * and CurrentAnalyzer, redraw progress, and treat CurrentAnalyzer above 10 as the end of a scan or
 * fix. Four tables of one DataSet feed the four grids, and fixing only proceeds when Log.check
 * accepts the serial key stored in the registry.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using Analyzers.LanmeVo.Utils;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Diagnostics;
using LanmeVo.BLL;
using LanmeVo.Settings;
using ICSharpCode.SharpZipLib.Zip;
using Desktop.Components.QueuedTextBox;


namespace LanmeVo {
	public class MainForm : System.Windows.Forms.Form {
		LanmeVo.UI.ButtonControl bc;
		/// <summary>
		/// Built once in the constructor with this form and shared by every handler; is_running()
		/// is the gate most navigation handlers check before switching panels.
		/// </summary>
		LanmeVo.BLL.Scanner scanner;

		/// <summary>
		/// Set when the user accepts the registration prompt in startFix; checkKey clears it and
		/// resumes the fix once a valid key is entered.
		/// </summary>
		public bool fix_after_key;
		/// <summary>
		/// Read only in MainForm_Shown, where it takes precedence over load_scan_onopen.
		/// </summary>
		public bool load_about_onopen = false;
		public bool load_scan_onopen = false;
		/// <summary>
		/// checkKey calls VersionChecker.check(true) at its end whenever this is set, whether or
		/// not the key was accepted.
		/// </summary>
		public bool check_updates_after_reg = false;

		/// <summary>
		/// Mouse position at MouseDown, in client coordinates, used as the drag anchor while downed
		/// is true.
		/// </summary>
		private int x;
		private int y;
		/// <summary>
		/// True from MouseDown until MouseUp, so MouseMove only moves the form during a drag.
		/// </summary>
		private bool downed;

		private System.ComponentModel.IContainer components;
		private PictureBox imgScan;
		private PictureBox imgSettings;
		private PictureBox imgBackup;
		private PictureBox imgStartup;
		private PictureBox imgResults;
		private PictureBox imgMiddle;
		private Panel panelScan0;
		private PictureBox imgStart;
		private Panel panelScan1;
		private Panel panelSettings0;
		private PictureBox imgIgnoreListSettings;
		private PictureBox imgShedulingSettings;
		private Panel panelSettings1;
		private PictureBox imgGeneralSettings1;
		private PictureBox imgShedulingSettings_1;
		private Panel panelSettings2;
		private PictureBox imgGeneralSettings_2;
		private PictureBox imgIgnoreListSettings_2;
		private Panel panelBackup0;
		private Panel panelStartup0;
		private Panel panelResults0;
		private PCheckbox.PCheckBox pCheckBox1;
		private PCheckbox.PCheckBox pCheckBox5;
		private PCheckbox.PCheckBox pCheckBox4;
		private PCheckbox.PCheckBox pCheckBox3;
		private PCheckbox.PCheckBox pCheckBox2;
		private PCheckbox.PCheckBox checkBox0;
		private PCheckbox.PCheckBox checkBox1;
		private PCheckbox.PCheckBox checkBox2;
		private PCheckbox.PCheckBox checkBox3;
		private PCheckbox.PCheckBox checkBox5;
		private PCheckbox.PCheckBox checkBox4;
		private PCheckbox.PCheckBox checkBox8;
		private PCheckbox.PCheckBox checkBox7;
		private PCheckbox.PCheckBox checkBox6;
		private PCheckbox.PCheckBox checkBox10;
		private PCheckbox.PCheckBox checkBox9;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private PictureBox pbRegister;
		private PictureBox pbAfterReg;
		private PictureBox pictureBox5;
		private PictureBox pictureBox6;
		private PictureBox pictureBox7;
		private Label lblScanning10;
		private Label lblScanning9;
		private Label lblScanning8;
		private Label lblScanning7;
		private Label lblScanning6;
		private Label lblScanning5;
		private Label lblScanning4;
		private Label lblScanning3;
		private Label lblScanning2;
		private Label lblScanning1;
		private Label lblScanning0;
		private ProgressBar pbUpdate;
		private Label lblCurrent;
		private System.Windows.Forms.Timer updateTimer;
		private PictureBox imgScanning10;
		private PictureBox imgScanning9;
		private PictureBox imgScanning8;
		private PictureBox imgScanning7;
		private PictureBox imgScanning6;
		private PictureBox imgScanning5;
		private PictureBox imgScanning4;
		private PictureBox imgScanning3;
		private PictureBox imgScanning2;
		private PictureBox imgScanning1;
		private PictureBox imgScanning0;
		private Label lblScanningCount7;
		private Label lblScanningCount6;
		private Label lblScanningCount5;
		private Label lblScanningCount4;
		private Label lblScanningCount3;
		private Label lblScanningCount2;
		private Label lblScanningCount1;
		private Label lblScanningCount0;
		private Label lblScanningCount10;
		private Label lblScanningCount9;
		private Label lblScanningCount8;
		private PictureBox pbNext;
		private PictureBox pictureBox9;
		private DataGridView gwStartUp;
		private DataSet dsStartUp;
		private DataTable StartUpTable;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private PictureBox pictureBox10;
		private PictureBox pictureBox11;
		private PictureBox pbEnabling;
		private PictureBox pictureBox13;
		private Panel panelScan2;
		private Label lblHeader;
		private PictureBox pictureBox14;
		private Panel panelErrors;
		private Panel panelScan3;
		private Label label2;
		private ProgressBar pbFixing;
		private Label label3;
		private System.Windows.Forms.Timer fixTimer;
		private DataGridView gvResults;
		private DataTable dataTable1;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private PictureBox pictureBox16;
		private DataGridView gvIgnore;
		private DataTable dataTable2;
		private DataColumn dataColumn9;
		private DataColumn dataColumn10;
		private Panel panelAbout0;
		private PictureBox pictureBox17;
		private PictureBox pictureBox18;
		private DataGridView gvBackup;
		private DataTable dataTable3;
		private DataColumn dataColumn11;
		private DataColumn dataColumn12;
		private PictureBox pictureBox19;
		private PictureBox pictureBox20;
		private Label lblIgnoreHint;
		private PictureBox pictureBox8;
		private TextBox edtHint;
		private PictureBox pictureBox3;
		private Label label4;
		private Label label5;
		private TextBox textBox2;
		private TextBox textBox3;
		private Label label6;
		private Label label1;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private PictureBox pictureBox4;
		private Label lblLastScan;
		private Label label14;
		private Label lblRes;
		private PictureBox pbFix;
		private Label lblErrorsFound;
		private Label lblErrorsFixed;
		private Panel panelNoBackups;
		private Label label16;
		private Label label17;
		private Label lblLastScan2;
		private Panel panelScan4;
		private Label lblCongratulations;
		private Label label15;
		private PictureBox pictureBox15;
		private PictureBox pictureBox12;
		private Label lblTotalErrors;
		private Label lblTotalCountNumber;
		private PictureBox imgScanningTotal;
		private PictureBox pictureBox21;
		private PictureBox pictureBox22;
		private Desktop.Components.QueuedTextBox.QueuedTextBox qtb1;
		private Desktop.Components.QueuedTextBox.QueuedTextBox qtb3;
		private Desktop.Components.QueuedTextBox.QueuedTextBox qtb2;
		private Label label19;
		private Label label18;

		/// <summary>
		/// Mirrors the Win32 TOKEN_PRIVILEGES layout holding exactly one LUID and its attributes;
		/// Pack = 1 keeps the fields back to back as the native call reads them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct TokPriv1Luid {
			public int Count;
			public long Luid;
			public int Attr;
		}
		[DllImport("kernel32.dll", ExactSpelling = true)]
		internal static extern IntPtr GetCurrentProcess();
		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);
		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);
		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);
		[DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool ExitWindowsEx(int flg, int rea);
		/// <summary>
		/// Used by the constructor to give the borderless window rounded corners.
		/// </summary>
		[DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
		private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
		internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
		internal const int TOKEN_QUERY = 0x00000008;
		internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
		internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
		internal const int EWX_LOGOFF = 0x00000000;
		internal const int EWX_SHUTDOWN = 0x00000001;
		internal const int EWX_REBOOT = 0x00000002;
		internal const int EWX_FORCE = 0x00000004;
		internal const int EWX_POWEROFF = 0x00000008;
		internal const int EWX_FORCEIFHUNG = 0x00000010;
		/// <summary>
		/// Enables the shutdown privilege on this process's token, then asks Windows to end the
		/// session with the given EWX flags; ExitWindowsEx needs that privilege to shut down or
		/// restart.
		/// </summary>
		private void DoExitWin(int flg)
		{
			bool ok;
			TokPriv1Luid tp;
			IntPtr hproc = GetCurrentProcess();
			IntPtr htok = IntPtr.Zero;
			ok = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
			tp.Count = 1;
			tp.Luid = 0;
			tp.Attr = SE_PRIVILEGE_ENABLED;
			// A null host looks the privilege name up on the local machine, filling tp.Luid in
			// place.
			ok = LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
			
			// Length 0 and null pointers because the previous privilege state is not wanted back.
			ok = AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
			
			ok = ExitWindowsEx(flg, 0);
		}

		/// <summary>
		/// One flag per analyzer index 0 to 10; startScan clears them and updateScanningPage sets
		/// each once, so a finished analyzer's result icon is chosen only one time.
		/// </summary>
		bool[] scannerDone = new bool[11];
		

		public MainForm() {
			InitializeComponent();
			// Clips the window to a rounded rectangle 4 pixels smaller than the form, with 8 by 8
			// corner ellipses; for the fixed 704 by 494 size that is 0,0 to 700,490.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0,Width - 4 , Height - 4, 8, 8));
			scanner = new Scanner(this);
			
			((DataGridView)panelStartup0.Controls["gwStartUp"]).DataSource = dsStartUp.Tables[0].DefaultView;
			((DataGridView)panelResults0.Controls["gvResults"]).DataSource = dsStartUp.Tables[1].DefaultView;
			((DataGridView)panelSettings1.Controls["gvIgnore"]).DataSource = dsStartUp.Tables[2].DefaultView;
			((DataGridView)panelBackup0.Controls["gvBackup"]).DataSource = dsStartUp.Tables[3].DefaultView;
			// The four grids above are bound to tables 0 to 3 in the order InitializeComponent
			// adds them: startup, results, ignore, backup; later handlers refill these same tables
			// and refresh the grids.
			bc = new UI.ButtonControl(this,scanner, dsStartUp);

			// Any failure here, such as the key not opening, is only logged, and the register
			// buttons then stay visible.
			try
			{
				RegistryKey rk = RegistryUtil.GetKey("HKLM\\SOFTWARE\\LanmeVo");
				string skey = (string)rk.GetValue("SerialKey");
				if (Log.check(skey))
				{
					pbRegister.Visible = false;
					pbAfterReg.Visible = false;
				}
			}
			catch (Exception e)
			{
				Logger.Logger.Log(e);
			}
		
		}

		private void imgScan_Click(object sender, EventArgs e)
		{
			bc.selectTab("Scan");
		}

		private void imgSetings_Click(object sender, EventArgs e)
		{
			// Switching to any other tab is refused while the scanner runs, so the progress panel
			// and timer stay in charge.
			if (scanner.is_running())
			{
				new RDMessageBox().show("Warning", "Please wait for scanning to complete");
				return;
			}
			bc.selectTab("Settings");
		}

		private void imgBackup_Click(object sender, EventArgs e)
		{
			if (scanner.is_running())
			{
				new RDMessageBox().show("Warning", "Please wait for scanning to complete");
				return;
			}
			bc.selectTab("Backup");
		}

		private void imgStartup_Click(object sender, EventArgs e)
		{
			if (scanner.is_running())
			{
				new RDMessageBox().show("Warning", "Please wait for scanning to complete");
				return;
			}
			bc.selectTab("Startup");
		}

		private void imgResults_Click(object sender, EventArgs e)
		{
			if (scanner.is_running())
			{
				new RDMessageBox().show("Warning", "Please wait for scanning to complete");
				return;
			}
			bc.selectTab("Results");
		}

		/// <summary>
		/// Substring(8) drops the eight letters of "checkBox", leaving the index, so checkBox10
		/// loads resource "hint_10" into the hint box.
		/// </summary>
		private void chbItems0_MouseHover(object sender, EventArgs e)
		{
			PCheckbox.PCheckBox chb = (PCheckbox.PCheckBox)sender;
			String name = chb.Name.Substring(8);
			edtHint.Text = (String)AppResources.ResourceManager.GetObject("hint_"+name);
		}

		private void chbItems0_CheckedChanged(object sender, EventArgs e)
		{

		}



		/// <summary>
		/// Prepares the progress panel for all 11 categories and starts a scan. Enabled categories
		/// get a count label reset to "0" and a hidden icon, which updateScanningPage later shows
		/// as a spinner or result; disabled ones get a dimmed label and an empty box.
		/// </summary>
		private void startScan()
		{
			Panel p = panelScan1;
			for (int i = 0; i < 11; i++)
			{
				if (scanner.getScanningItem(i))
				{
					p.Controls["lblScanning" + i.ToString()].Enabled = true;
					p.Controls["lblScanningCount" + i.ToString()].Text = "0";
					p.Controls["lblScanningCount" + i.ToString()].Visible = true;
					p.Controls["imgScanning" + i.ToString()].Visible = false;
				}
				else
				{
					p.Controls["lblScanning" + i.ToString()].Enabled = false;
					p.Controls["lblScanningCount" + i.ToString()].Visible = false;
					p.Controls["imgScanning" + i.ToString()].Visible = true;
					(p.Controls["imgScanning" + i.ToString()] as PictureBox).Image = AppResources.checkboxEmpty;
				}
				// Cleared so result icons from an earlier run are drawn again for this one.
				scannerDone[i] = false;
			}
			// Next is enabled at once, but its handler refuses while is_running() is true.
			p.Controls["pbNext"].Enabled = true;
			bc.setScanningPage();
			// cleanUp runs before scan, the same order the back and retry buttons use before
			// returning to the scan tab.
			scanner.cleanUp();
			scanner.scan();
			// The timer ticks every 50 ms and each tick calls updateScanningPage until it sees the
			// scan finish.
			updateTimer.Enabled = true;
			pbUpdate.Value = 0;
			pbUpdate.Visible = true;
		}

		private void imgStart_Click(object sender, EventArgs e)
		{
			startScan();
		}

		/// <summary>
		/// Stops any scan in progress and records that the program closed normally.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			scanner.stop();
			Settings.Settings.setBoolOption("finished_properly", true);
		}

		private void imgScan_MouseHover(object sender, EventArgs e)
		{
			PictureBox pb = (PictureBox)sender;
			// Substring(3) drops "img", so imgSettings yields "Settings", the same tab names
			// passed to selectTab.
			String name = pb.Name.Substring(3);
			bc.hoverTab(name);
		}

		private void imgScan_MouseLeave(object sender, EventArgs e)
		{
			PictureBox pb = (PictureBox)sender;
			String name = pb.Name.Substring(3);
			bc.outTab(name);
		}

		private void imgIgnoreListSettings_Click(object sender, EventArgs e) {
			bc.setSettingsPage("1");
		}

		private void imgShedulingSettings_Click(object sender, EventArgs e) {
			bc.setSettingsPage("2");
		}

		private void imgGeneralSettings1_Click(object sender, EventArgs e) {
			bc.setSettingsPage("0");
		}

		private void pictureBox2_Click(object sender, EventArgs e) {
			WindowState = FormWindowState.Minimized;
		}

		private void pictureBox1_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Each option checkbox writes one named boolean setting: RepairShutdown is read after a
		/// fix, AutoRepair after a scan, CreateRestorePoint before a fix.
		/// </summary>
		private void pCheckBox1_ChangeEvent(object sender, EventArgs e) {
			Settings.Settings.setBoolOption("RepairShutdown", pCheckBox1.Check);
		}

		private void pCheckBox2_ChangeEvent(object sender, EventArgs e) {
			Settings.Settings.setBoolOption("AutoRepair", pCheckBox2.Check);
		}

		private void pCheckBox3_ChangeEvent(object sender, EventArgs e) {
			Settings.Settings.setBoolOption("CreateRestorePoint",pCheckBox3.Check);
		}

		private void pCheckBox4_ChangeEvent(object sender, EventArgs e) {
			Settings.Settings.setBoolOption("AutoUpdate", pCheckBox4.Check);
		}

		private void pCheckBox5_ChangeEvent(object sender, EventArgs e) {
			Settings.Settings.setBoolOption("UpdateWarn", pCheckBox5.Check);
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			updateScanningPage();
		}

		/// <summary>
		/// Called every 50 ms while fixing. The bar loops from 0 to its maximum as a busy
		/// indicator, and the fix counts as done when CurrentAnalyzer passes 10, the last of the 11
		/// analyzer indexes.
		/// </summary>
		private void updateFixingPage() {
			if (pbFixing.Value == pbUpdate.Maximum) pbFixing.Value = 0; else pbFixing.Value++;
			if (scanner.CurrentAnalyzer > 10) {
				fixTimer.Enabled = false;
				pbFixing.Visible = false;
				lblCurrent.Text = "Fix complete";
				// Results are saved before the Results tab is selected so the results table is
				// filled when it appears.
				ResultsFiller.save(scanner);
			
				bc.scanScreen = "0";
				bc.selectTab("Results");

				if (Settings.Settings.getBoolOption("RepairShutdown")) {
					// Shutdown without EWX_FORCE, so Windows asks running programs to close.
					DoExitWin(EWX_SHUTDOWN);
				}
				
			}
		}

		/// <summary>
		/// Called every 50 ms while scanning to show the current item, per-category counts, result
		/// icons and the running total.
		/// </summary>
		private void updateScanningPage()
		{
			string current = scanner.CurrentScan;
			
			if (current != null)
			{
				// Long items are cut to 65 characters plus "..."; an 80-character path shows its
				// first 65 characters.
				if (current.Length > 65)
				{
					lblCurrent.Text = current.Substring(0,65) + "...";
				}
				else
				{
					lblCurrent.Text = current;
				}
				// The bar only advances while the scanner reports a current item, wrapping to 0 at
				// its maximum.
				if (pbUpdate.Value == pbUpdate.Maximum) pbUpdate.Value = 0; else pbUpdate.Value++;
			}
			int totalErrors = 0;
			for (int item = 0; item < 11; item++)
			{
				var scan = scanner.getAnalyzer(item);
				// Only enabled analyzers are updated; disabled ones keep the empty box set by
				// startScan.
				if (scan.Enabled)
				{
					try
					{
						panelScan1.Controls["lblScanningCount" + item.ToString()].Text = scan.ErrorCount.ToString();
						PictureBox pb = panelScan1.Controls["imgScanning" + item.ToString()] as PictureBox;
					
						// Indexes below CurrentAnalyzer are finished. With CurrentAnalyzer at 3,
						// analyzers 0 to 2 get a red icon if they found errors or green if not,
						// and analyzer 3 gets the spinner.
						if (!scannerDone[item] && item < scanner.CurrentAnalyzer)
						{
							scannerDone[item] = true;
							if (scan.ErrorCount >0)
								pb.Image = AppResources.checkboxRed;
							else
								pb.Image = AppResources.checkboxGreen;
							pb.Show();
						}
						
						// The spinner only goes on an icon still hidden since startScan, so a
						// finished icon is never overwritten.
						if (!pb.Visible && item == (scanner.CurrentAnalyzer))
						{
							pb.Image = AppResources.rotation2_white_16x16;
							pb.Show();
						}
						totalErrors += scan.ErrorCount;
					}
					catch (Exception e)
					{
						Logger.Logger.Log(e);
					}
				}

				
			}
			// The total line and its alert icon stay hidden until at least one error is counted.
			if (totalErrors == 0)
			{
				lblTotalErrors.Hide();
				lblTotalCountNumber.Hide();
				imgScanningTotal.Hide();
			}
			else
			{
				lblTotalCountNumber.Text = totalErrors.ToString();
				lblTotalErrors.Show();
				lblTotalCountNumber.Show();
				imgScanningTotal.Show();
			}
			// Once past the last analyzer, the scan ends and the timer stops.
			if (scanner.CurrentAnalyzer > 10)
			{
				scanComplete();
			}
		}

		/// <summary>
		/// Ends the scan: stops the progress timer, records a completed scan under the program's
		/// HKLM key, saves results, and starts a fix at once when AutoRepair is on.
		/// </summary>
		private void scanComplete() {
			updateTimer.Enabled = false;
			pbUpdate.Visible = false;
			panelScan1.Controls["pbNext"].Enabled = true;
			// Writing under HKLM is not guarded here, so a failure leaves the timer stopped
			// without the results saved.
			RegistryKey rk = RegistryUtil.GetWritableKey("HKLM\\SOFTWARE\\LanmeVo");
			rk.SetValue("Scanned", "yes");
			rk.Close();
			ResultsFiller.save(scanner);
			lblCurrent.Text = "Your registry scan has been completed, please click Next to proceed.";
			if (Settings.Settings.getBoolOption("AutoRepair")) {

				startFix();
			}
		}

		
		/// <summary>
		/// Starts a repair only when Log.check accepts the stored serial key; otherwise it shows
		/// the error count and offers registration. Accepting opens the registration page in the
		/// browser and sets fix_after_key, so checkKey can resume the fix.
		/// </summary>
		private void startFix(){
			RegistryKey key = RegistryUtil.GetKey("HKLM\\SOFTWARE\\LanmeVo");
			string skey = (string)key.GetValue("SerialKey");

			if (Log.check(skey))
			{
				if (Settings.Settings.getBoolOption("CreateRestorePoint"))
				{
					// ShowDialog is modal, so the fix starts only after the restore-point window
					// closes.
					new SysRestoreForm().ShowDialog();
				}

				

				bc.setFixingPage();
				// fix runs while fixTimer polls CurrentAnalyzer through updateFixingPage every 50
				// ms.
				scanner.fix();
				fixTimer.Enabled = true;

				
				
				
			}
			else 
			{
				string msg = "Warning! LanmeVo has found " + scanner.TotalErrors + " errors that are impacting the overall performance of your computer and require immediate attention.  It is highly recommended that you register your copy of LanmeVo to fix these errors.\n\n\n Due to the severity of these errors, the unregistered version of LanmeVo is not able to repair any of these " + scanner.TotalErrors + " errors.\n\n Would you like to repair your registry and fix "+scanner.TotalErrors+" errors by registering your version of LanmeVo? (click OK to fix)";
				if (MessageBox.Show(msg, "Registry Defence Activation", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					// Process.Start with a web address opens it in the default browser.
					Process.Start("http://cleaner-app.example/register.php");
					fix_after_key = true;
					bc.selectTab("About");
				}
			}

			
		}

		private void lblScanning0_Click(object sender, EventArgs e)
		{

		}

		private void MainForm_MouseDown(object sender, MouseEventArgs e)
		{
			x = e.X;
			y = e.Y;
			downed = true;
		}

		/// <summary>
		/// The form moves by how far the pointer has moved from the press point; pressing at 100,10
		/// and moving to 110,15 shifts it 10 right and 5 down. Because the form follows the
		/// pointer, the anchor stays valid for the next move.
		/// </summary>
		private void MainForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (downed)
			{
				Top = (Top + (e.Y - y));
				Left = (Left + (e.X - x));
			}
		}

		private void MainForm_MouseUp(object sender, MouseEventArgs e)
		{
			downed = false;
		}

		private void pictureBox9_Click(object sender, EventArgs e)
		{
			if (scanner.is_running())
			{
				new RDMessageBox().show("Warning", "Please wait for scanning to complete");
				return;
			}
			scanner.cleanUp();
			bc.selectTab("Scan");
		}

		/// <summary>
		/// Wired to pbEnabling; toggles the selected startup item between Enabled and Disabled. It
		/// changes the item through StartupManager, writes the new status to both the bound row and
		/// the cell, then sets the button image to the opposite action.
		/// </summary>
		private void pictureBox12_Click(object sender, EventArgs e)
		{
			DataGridView dgv = panelStartup0.Controls["gwStartUp"] as DataGridView;
			if (dgv.SelectedRows.Count > 0)
			{

				// Column 3 is the Status column of the startup table.
				if (dgv.SelectedRows[0].Cells[3].Value.ToString() == "Disabled")
				{
					StartupManager.EnableItem(dgv.SelectedRows[0]);
					((DataRowView)dgv.SelectedRows[0].DataBoundItem).Row[3] = "Enabled";
					dgv.SelectedRows[0].Cells[3].Value = "Enabled";
				}
				else
				{
					StartupManager.DisableItem(dgv.SelectedRows[0]);
					((DataRowView)dgv.SelectedRows[0].DataBoundItem).Row[3] = "Disabled";
					dgv.SelectedRows[0].Cells[3].Value = "Disabled";
				}
				// The row index is saved before Refresh so that row can be selected again
				// afterwards.
				int index = dgv.SelectedRows[0].Index;
				dgv.Refresh();
				dgv.Rows[index].Selected = true;
				PictureBox pb = panelStartup0.Controls["pbEnabling"] as PictureBox;
				if (dgv.SelectedRows.Count > 0)
				{
					if (dgv.SelectedRows[0].Cells[3].Value.ToString() == "Disabled")
					{
						pb.Image = AppResources.imgEnableSelected;
					}
					else
					{
						pb.Image = AppResources.imgDisableSelected;
					}
				}
			}
		}

		/// <summary>
		/// Enables every disabled item, then rebuilds the startup table from StartupManager instead
		/// of editing the rows one by one.
		/// </summary>
		private void pictureBox10_Click(object sender, EventArgs e)
		{
			DataGridView dgv = panelStartup0.Controls["gwStartUp"] as DataGridView;
			for (int i = 0; i < dgv.Rows.Count; i++)
			{
				if (dgv.Rows[i].Cells[3].Value.ToString() == "Disabled")
				{
					StartupManager.EnableItem(dgv.Rows[i]);
				}
			}
			StartupManager.CreateDataSet(dsStartUp);
			
			dgv.Refresh();
		}

		/// <summary>
		/// Disables every enabled item, then rebuilds the table the same way.
		/// </summary>
		private void pictureBox11_Click(object sender, EventArgs e)
		{
			DataGridView dgv = panelStartup0.Controls["gwStartUp"] as DataGridView;
			
			for (int i = 0; i < dgv.Rows.Count; i++)
			{
				if (dgv.Rows[i].Cells[3].Value.ToString() == "Enabled"){
					StartupManager.DisableItem(dgv.Rows[i]);
				
				}
			}
			StartupManager.CreateDataSet(dsStartUp);
			
			dgv.Refresh();

		}

		/// <summary>
		/// The table is rebuilt even when nothing was selected, which simply reloads the current
		/// list.
		/// </summary>
		private void pictureBox13_Click(object sender, EventArgs e)
		{
			DataGridView dgv = (panelStartup0.Controls["gwStartUp"]) as DataGridView;

			if (dgv.SelectedRows.Count > 0)
			{
				StartupManager.DeleteItem(dgv.SelectedRows[0]);
				
			}
			StartupManager.CreateDataSet(dsStartUp);
			dgv.Refresh();

		}

		/// <summary>
		/// Wired to pbNext on the progress panel; moves on to the errors panel once scanning has
		/// stopped.
		/// </summary>
		private void pictureBox8_Click(object sender, EventArgs e)
		{
			if (scanner.is_running())
			{
				new RDMessageBox().show("Warning", "Please wait for scanning to complete");
				return;
			}
			bc.setErrorsPage();
		}

		private void pictureBox15_Click(object sender, EventArgs e){
			bc.setScanningPage();
		}

		/// <summary>
		/// Wired to the Fix button on the errors panel.
		/// </summary>
		private void pictureBox14_Click(object sender, EventArgs e)
		{
			startFix();
		}

		

		private void fixTimer_Tick(object sender, EventArgs e)
		{
			updateFixingPage();
		}

		/// <summary>
		/// Wired to the Register button in the header; refused while scanning.
		/// </summary>
		private void pictureBox3_Click(object sender, EventArgs e)
		{
			if (scanner.is_running())
			{
				new RDMessageBox().show("Warning", "Please wait for scanning to complete");

				return;
			}

			Process.Start("http://cleaner-app.example/register.php");
			bc.selectTab("About");
		}
		
		private void pictureBox5_Click(object sender, EventArgs e)
		{
			Process.Start("http://cleaner-app.example/members/");
		}

		private void pictureBox7_Click(object sender, EventArgs e)
		{
			Process.Start("http://cleaner-app.example/members/about.php");
		}
		
		/// <summary>
		/// Removes the selected ignore entry, then rebuilds the ignore table. Cell 1 holds the key
		/// and cell 0 the category, and they are passed in that order.
		/// </summary>
		private void pictureBox16_Click(object sender, EventArgs e)
		{
			DataGridView dgv = panelSettings1.Controls["gvIgnore"] as DataGridView;
			if (dgv.SelectedRows.Count > 0)
			{
				
				Ignores.remove(dgv.SelectedRows[0].Cells[1].Value.ToString(), dgv.SelectedRows[0].Cells[0].Value.ToString());
			}
			IgnoreListFiller.create(scanner, dsStartUp);
			dgv.Refresh();

		}

		private void pictureBox18_Click(object sender, EventArgs e)
		{
			Process.Start("http://cleaner-app.example/register.php");
		}

		private void pictureBox17_Click(object sender, EventArgs e)
		{
			checkKey(false);
		}

		/// <summary>
		/// Joins the three 5-character boxes with dashes and validates the result. When light is
		/// false, a string that is not 5+1+5+1+5 = 17 characters is rejected before Log.check. On
		/// success it stores the key, hides the register buttons, ends RDAgent processes, removes
		/// the RDAgent Run entry and the upgrade shortcut file, then resumes a pending fix or shows
		/// the scan page.
		/// </summary>
		private void checkKey(bool light)
		{
			string serial = qtb1.Text + "-" + qtb2.Text + "-" + qtb3.Text;
			// Light mode skips the length check and the error box; both callers in this class pass
			// false.
			if (serial.Length != 17 && !light)
			{
				new RDMessageBox().show("", "Serial number format is incorrect. Please check your input");
				return;
			}
			if (Log.check(serial))
			{
				RegistryKey rk = RegistryUtil.GetWritableKey("HKLM\\SOFTWARE\\LanmeVo");
				rk.SetValue("SerialKey", serial);
				
				new RDMessageBox().show("", "Congratulations! Your copy of LanmeVo is now activated.");
				pbRegister.Hide();
				pbAfterReg.Hide();

				
				// Matches by name prefix, so every process whose name starts with RDAgent is
				// ended.
				foreach (Process p in Process.GetProcesses())
				{
					if (p.ProcessName.StartsWith("RDAgent"))
					{
						p.Kill();
					}
				}
				// Each cleanup step has its own try, so a missing Run value or shortcut path is
				// logged without stopping the others.
				try
				{
					RegistryKey startup_key = RegistryUtil.GetWritableKey(@"HKLM\Software\Microsoft\Windows\CurrentVersion\Run");
					startup_key.DeleteValue("RDAgent");
				}
				catch (Exception e)
				{
					Logger.Logger.Log(e);
				}

				try
				{
					RegistryKey rfkey = RegistryUtil.GetWritableKey(@"HKLM\Software\LanmeVo");
					string shortcutPath = (string)rfkey.GetValue("UpgradeShortcut");
					File.Delete(shortcutPath);
				}
				catch (Exception e)
				{
					Logger.Logger.Log(e);
				}
				if (fix_after_key)
				{
					fix_after_key = false;

					startFix();


				}
				else
				{
					bc.setScanPage();
				}
			}
			else 
			{
				Logger.Logger.Log("Invalid key provided");
				if (!light) {
					new RDMessageBox().show("", "Invalid license key");
				}
			}
			// Runs after both outcomes, valid key or not.
			if (check_updates_after_reg)
			{
				VersionChecker.check(true);
			}
		}

		/// <summary>
		/// Chains the three key boxes: GoNextEvent of each goes to HandleVisit of the next box, and
		/// GoBackEvent to the previous one.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			qtb1.GoNextEvent += new Desktop.Components.QueuedTextBox.GoNextEventHandler(qtb2.HandleVisit);
			qtb2.GoNextEvent += new Desktop.Components.QueuedTextBox.GoNextEventHandler(qtb3.HandleVisit);
			qtb2.GoBackEvent += new Desktop.Components.QueuedTextBox.GoBackEventHandler(qtb1.HandleVisit);
			qtb3.GoBackEvent += new Desktop.Components.QueuedTextBox.GoBackEventHandler(qtb2.HandleVisit);

		}

		/// <summary>
		/// Column 0 of the backup table holds the backup path, which is passed to Backuper.restore;
		/// the confirmation appears whenever restore returns without an exception.
		/// </summary>
		private void pictureBox19_Click(object sender, EventArgs e)
		{
			DataGridView dgv = panelBackup0.Controls["gvBackup"] as DataGridView;
			
			if (dgv.SelectedRows.Count > 0)
			{

				Analyzers.Backuper.restore(dgv.SelectedRows[0].Cells[0].Value.ToString());

				MessageBox.Show("Your system state has been successfully restored", "System Restore", MessageBoxButtons.OK);
			}
		}

		private void gvBackup_CellContentClick(object sender, DataGridViewCellEventArgs e) 
		{

		}

		/// <summary>
		/// Deletes the selected backup's directory recursively, then rebuilds the backup table.
		/// </summary>
		private void pictureBox20_Click(object sender, EventArgs e)
		{
			DataGridView dgv = panelBackup0.Controls["gvBackup"] as DataGridView;

			if (dgv.SelectedRows.Count > 0)
			{
				Directory.Delete(dgv.SelectedRows[0].Cells[0].Value.ToString(),true);
				BackupsFiller.create(scanner, dsStartUp);
				dgv.Refresh();
				
			}
			
				
		}

		/// <summary>
		/// Keeps the toggle button in step with the selection: a Disabled row shows the Enable
		/// image and any other status shows the Disable image.
		/// </summary>
		private void gwStartUp_SelectionChanged(object sender, EventArgs e)
		{
			DataGridView dgv = panelStartup0.Controls["gwStartUp"] as DataGridView;
			PictureBox pb = panelStartup0.Controls["pbEnabling"] as PictureBox;
			if (dgv.SelectedRows.Count > 0)
			{
				if (dgv.SelectedRows[0].Cells[3].Value.ToString() == "Disabled")
				{
					pb.Image = AppResources.imgEnableSelected;
				}
				else
				{
					pb.Image = AppResources.imgDisableSelected;
				}
			}
		}

		private void label4_Click(object sender, EventArgs e)
		{

		}

		private void checkBox0_MouseLeave(object sender, EventArgs e)
		{
			// Restores the default hint text that InitializeComponent sets, replacing the category
			// hint shown on mouse enter.
			edtHint.Text = "Please select the items you wish to scan and then click the Start Scan button. It is recommended that all items remain checked.";
		}

		private void pictureBox8_Click_1(object sender, EventArgs e)
		{
			VersionChecker.check(false);
		}

		private void pictureBox3_Click_1(object sender, EventArgs e)
		{
			new wndScheduler().ShowDialog();
		}

		/// <summary>
		/// Passes the index text after "checkBox" (for example "7") and the new state to the
		/// scanner, so startScan and the analyzers pick up the choice.
		/// </summary>
		private void checkBox0_ChangeEvent(object sender, EventArgs e)
		{
			PCheckbox.PCheckBox checkBox = (PCheckbox.PCheckBox)sender;
			String name = checkBox.Name.Substring(8);
			scanner.setScanningItem(name, checkBox.Check);
		}

		private void textBox2_TextChanged(object sender, EventArgs e)
		{

		}

		private void pictureBox4_Click(object sender, EventArgs e)
		{
			scanner.cleanUp();
			bc.selectTab("Scan");
		}

		private void label6_Click(object sender, EventArgs e)
		{

		}

		private void pbFix_Click(object sender, EventArgs e)
		{
			bc.selectTab("About");
		}

		/// <summary>
		/// Runs once the window first appears; the About flag wins over the auto-scan flag, which
		/// switches to the scan tab and starts scanning at once.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			if (load_about_onopen)
			{
				Process.Start("http://cleaner-app.example/register.php");
				bc.selectTab("About");
			}
			else
			{
				if (load_scan_onopen)
				{
					bc.selectTab("Scan");
					startScan();
				}
			}
		}

		private void panelSettings1_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Enter (carriage return) submits the key the same way the Submit button does.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				checkKey(false);
			}
		}

		private void pictureBox12_Click_1(object sender, EventArgs e)
		{

		}

		private void pictureBox15_Click_1(object sender, EventArgs e)
		{
			bc.selectTab("Results");
		}

		/// <summary>
		/// Removes every ignore entry row by row, using the same key and category cells as the
		/// single removal, then rebuilds the table.
		/// </summary>
		private void pictureBox12_Click_2(object sender, EventArgs e)
		{
			DataGridView dgv = panelSettings1.Controls["gvIgnore"] as DataGridView;
			for (int i = 0; i < dgv.RowCount; i++)
			{
				Ignores.remove(dgv.Rows[i].Cells[1].Value.ToString(), dgv.Rows[i].Cells[0].Value.ToString());
			}
			IgnoreListFiller.create(scanner, dsStartUp);
			dgv.Refresh();
		}

		private void label18_Click(object sender, EventArgs e)
		{

		}

		private void pCheckBox1_Load(object sender, EventArgs e)
		{

		}

		private void pCheckBox2_Load(object sender, EventArgs e)
		{

		}

		private void pCheckBox6_ChangeEvent(object sender, EventArgs e)
		{

		}

		private void pictureBox22_Click(object sender, EventArgs e)
		{
			LogSender.Send();
		}

		private void qtb3_GoNextEvent(object sender, QueuedTextBoxEventArgs e)
		{

		}

		/// <summary>
		/// Disposes the designer container, which owns the two timers, before the base form
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Every content panel sits at 195,92 with size 489 by 386, and only
		/// panelScan0 starts visible. Control Name values must match the strings the handlers pass
		/// to Controls[...], such as "lblScanningCount" plus an index.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			DataGridViewCellStyle ignoreHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle ignoreRowHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle backupHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle backupRowHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle startUpHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle startUpRowHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle resultsHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle resultsRowHeaderStyle = new DataGridViewCellStyle();
			this.imgScan = new PictureBox();
			this.imgSettings = new PictureBox();
			this.imgBackup = new PictureBox();
			this.imgStartup = new PictureBox();
			this.imgResults = new PictureBox();
			this.imgMiddle = new PictureBox();
			this.panelScan0 = new Panel();
			this.label11 = new Label();
			this.label5 = new Label();
			this.edtHint = new TextBox();
			this.checkBox10 = new PCheckbox.PCheckBox();
			this.checkBox9 = new PCheckbox.PCheckBox();
			this.checkBox8 = new PCheckbox.PCheckBox();
			this.checkBox7 = new PCheckbox.PCheckBox();
			this.checkBox6 = new PCheckbox.PCheckBox();
			this.checkBox5 = new PCheckbox.PCheckBox();
			this.checkBox4 = new PCheckbox.PCheckBox();
			this.checkBox3 = new PCheckbox.PCheckBox();
			this.checkBox2 = new PCheckbox.PCheckBox();
			this.checkBox1 = new PCheckbox.PCheckBox();
			this.checkBox0 = new PCheckbox.PCheckBox();
			this.imgStart = new PictureBox();
			this.panelScan1 = new Panel();
			this.imgScanningTotal = new PictureBox();
			this.lblTotalCountNumber = new Label();
			this.lblTotalErrors = new Label();
			this.label10 = new Label();
			this.label6 = new Label();
			this.pictureBox9 = new PictureBox();
			this.pbNext = new PictureBox();
			this.lblScanningCount10 = new Label();
			this.lblScanningCount9 = new Label();
			this.lblScanningCount8 = new Label();
			this.lblScanningCount7 = new Label();
			this.lblScanningCount6 = new Label();
			this.lblScanningCount5 = new Label();
			this.lblScanningCount4 = new Label();
			this.lblScanningCount3 = new Label();
			this.lblScanningCount2 = new Label();
			this.lblScanningCount1 = new Label();
			this.lblScanningCount0 = new Label();
			this.imgScanning10 = new PictureBox();
			this.imgScanning9 = new PictureBox();
			this.imgScanning8 = new PictureBox();
			this.imgScanning7 = new PictureBox();
			this.imgScanning6 = new PictureBox();
			this.imgScanning5 = new PictureBox();
			this.imgScanning4 = new PictureBox();
			this.imgScanning3 = new PictureBox();
			this.imgScanning2 = new PictureBox();
			this.imgScanning1 = new PictureBox();
			this.imgScanning0 = new PictureBox();
			this.lblCurrent = new Label();
			this.pbUpdate = new ProgressBar();
			this.lblScanning10 = new Label();
			this.lblScanning9 = new Label();
			this.lblScanning8 = new Label();
			this.lblScanning7 = new Label();
			this.lblScanning6 = new Label();
			this.lblScanning5 = new Label();
			this.lblScanning4 = new Label();
			this.lblScanning3 = new Label();
			this.lblScanning2 = new Label();
			this.lblScanning1 = new Label();
			this.lblScanning0 = new Label();
			this.panelSettings0 = new Panel();
			this.pictureBox22 = new PictureBox();
			this.label9 = new Label();
			this.pictureBox8 = new PictureBox();
			this.pCheckBox5 = new PCheckbox.PCheckBox();
			this.pCheckBox4 = new PCheckbox.PCheckBox();
			this.pCheckBox3 = new PCheckbox.PCheckBox();
			this.pCheckBox2 = new PCheckbox.PCheckBox();
			this.pCheckBox1 = new PCheckbox.PCheckBox();
			this.imgShedulingSettings = new PictureBox();
			this.imgIgnoreListSettings = new PictureBox();
			this.panelSettings1 = new Panel();
			this.pictureBox12 = new PictureBox();
			this.label8 = new Label();
			this.lblIgnoreHint = new Label();
			this.gvIgnore = new DataGridView();
			this.pictureBox16 = new PictureBox();
			this.imgShedulingSettings_1 = new PictureBox();
			this.imgGeneralSettings1 = new PictureBox();
			this.panelSettings2 = new Panel();
			this.label7 = new Label();
			this.pictureBox3 = new PictureBox();
			this.imgIgnoreListSettings_2 = new PictureBox();
			this.imgGeneralSettings_2 = new PictureBox();
			this.panelBackup0 = new Panel();
			this.panelNoBackups = new Panel();
			this.label17 = new Label();
			this.label16 = new Label();
			this.label1 = new Label();
			this.textBox3 = new TextBox();
			this.pictureBox20 = new PictureBox();
			this.pictureBox19 = new PictureBox();
			this.gvBackup = new DataGridView();
			this.panelStartup0 = new Panel();
			this.label13 = new Label();
			this.textBox2 = new TextBox();
			this.pictureBox13 = new PictureBox();
			this.pbEnabling = new PictureBox();
			this.pictureBox11 = new PictureBox();
			this.pictureBox10 = new PictureBox();
			this.gwStartUp = new DataGridView();
			this.panelResults0 = new Panel();
			this.lblErrorsFixed = new Label();
			this.lblErrorsFound = new Label();
			this.pbFix = new PictureBox();
			this.lblRes = new Label();
			this.label12 = new Label();
			this.gvResults = new DataGridView();
			this.pictureBox1 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.pbRegister = new PictureBox();
			this.pbAfterReg = new PictureBox();
			this.pictureBox5 = new PictureBox();
			this.pictureBox6 = new PictureBox();
			this.pictureBox7 = new PictureBox();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.dsStartUp = new DataSet();
			this.StartUpTable = new DataTable();
			this.dataColumn1 = new DataColumn();
			this.dataColumn2 = new DataColumn();
			this.dataColumn3 = new DataColumn();
			this.dataColumn4 = new DataColumn();
			this.dataTable1 = new DataTable();
			this.dataColumn5 = new DataColumn();
			this.dataColumn6 = new DataColumn();
			this.dataColumn7 = new DataColumn();
			this.dataColumn8 = new DataColumn();
			this.dataTable2 = new DataTable();
			this.dataColumn9 = new DataColumn();
			this.dataColumn10 = new DataColumn();
			this.dataTable3 = new DataTable();
			this.dataColumn11 = new DataColumn();
			this.dataColumn12 = new DataColumn();
			this.panelScan2 = new Panel();
			this.pictureBox21 = new PictureBox();
			this.lblLastScan2 = new Label();
			this.label14 = new Label();
			this.lblLastScan = new Label();
			this.pictureBox4 = new PictureBox();
			this.panelErrors = new Panel();
			this.pictureBox14 = new PictureBox();
			this.lblHeader = new Label();
			this.panelScan3 = new Panel();
			this.label3 = new Label();
			this.pbFixing = new ProgressBar();
			this.label2 = new Label();
			this.fixTimer = new System.Windows.Forms.Timer(this.components);
			this.panelAbout0 = new Panel();
			this.label19 = new Label();
			this.label18 = new Label();
			this.qtb3 = new Desktop.Components.QueuedTextBox.QueuedTextBox();
			this.qtb2 = new Desktop.Components.QueuedTextBox.QueuedTextBox();
			this.qtb1 = new Desktop.Components.QueuedTextBox.QueuedTextBox();
			this.pictureBox18 = new PictureBox();
			this.pictureBox17 = new PictureBox();
			this.label4 = new Label();
			this.panelScan4 = new Panel();
			this.pictureBox15 = new PictureBox();
			this.label15 = new Label();
			this.lblCongratulations = new Label();
			((ISupportInitialize)(this.imgScan)).BeginInit();
			((ISupportInitialize)(this.imgSettings)).BeginInit();
			((ISupportInitialize)(this.imgBackup)).BeginInit();
			((ISupportInitialize)(this.imgStartup)).BeginInit();
			((ISupportInitialize)(this.imgResults)).BeginInit();
			((ISupportInitialize)(this.imgMiddle)).BeginInit();
			this.panelScan0.SuspendLayout();
			((ISupportInitialize)(this.imgStart)).BeginInit();
			this.panelScan1.SuspendLayout();
			((ISupportInitialize)(this.imgScanningTotal)).BeginInit();
			((ISupportInitialize)(this.pictureBox9)).BeginInit();
			((ISupportInitialize)(this.pbNext)).BeginInit();
			((ISupportInitialize)(this.imgScanning10)).BeginInit();
			((ISupportInitialize)(this.imgScanning9)).BeginInit();
			((ISupportInitialize)(this.imgScanning8)).BeginInit();
			((ISupportInitialize)(this.imgScanning7)).BeginInit();
			((ISupportInitialize)(this.imgScanning6)).BeginInit();
			((ISupportInitialize)(this.imgScanning5)).BeginInit();
			((ISupportInitialize)(this.imgScanning4)).BeginInit();
			((ISupportInitialize)(this.imgScanning3)).BeginInit();
			((ISupportInitialize)(this.imgScanning2)).BeginInit();
			((ISupportInitialize)(this.imgScanning1)).BeginInit();
			((ISupportInitialize)(this.imgScanning0)).BeginInit();
			this.panelSettings0.SuspendLayout();
			((ISupportInitialize)(this.pictureBox22)).BeginInit();
			((ISupportInitialize)(this.pictureBox8)).BeginInit();
			((ISupportInitialize)(this.imgShedulingSettings)).BeginInit();
			((ISupportInitialize)(this.imgIgnoreListSettings)).BeginInit();
			this.panelSettings1.SuspendLayout();
			((ISupportInitialize)(this.pictureBox12)).BeginInit();
			((ISupportInitialize)(this.gvIgnore)).BeginInit();
			((ISupportInitialize)(this.pictureBox16)).BeginInit();
			((ISupportInitialize)(this.imgShedulingSettings_1)).BeginInit();
			((ISupportInitialize)(this.imgGeneralSettings1)).BeginInit();
			this.panelSettings2.SuspendLayout();
			((ISupportInitialize)(this.pictureBox3)).BeginInit();
			((ISupportInitialize)(this.imgIgnoreListSettings_2)).BeginInit();
			((ISupportInitialize)(this.imgGeneralSettings_2)).BeginInit();
			this.panelBackup0.SuspendLayout();
			this.panelNoBackups.SuspendLayout();
			((ISupportInitialize)(this.pictureBox20)).BeginInit();
			((ISupportInitialize)(this.pictureBox19)).BeginInit();
			((ISupportInitialize)(this.gvBackup)).BeginInit();
			this.panelStartup0.SuspendLayout();
			((ISupportInitialize)(this.pictureBox13)).BeginInit();
			((ISupportInitialize)(this.pbEnabling)).BeginInit();
			((ISupportInitialize)(this.pictureBox11)).BeginInit();
			((ISupportInitialize)(this.pictureBox10)).BeginInit();
			((ISupportInitialize)(this.gwStartUp)).BeginInit();
			this.panelResults0.SuspendLayout();
			((ISupportInitialize)(this.pbFix)).BeginInit();
			((ISupportInitialize)(this.gvResults)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pbRegister)).BeginInit();
			((ISupportInitialize)(this.pbAfterReg)).BeginInit();
			((ISupportInitialize)(this.pictureBox5)).BeginInit();
			((ISupportInitialize)(this.pictureBox6)).BeginInit();
			((ISupportInitialize)(this.pictureBox7)).BeginInit();
			((ISupportInitialize)(this.dsStartUp)).BeginInit();
			((ISupportInitialize)(this.StartUpTable)).BeginInit();
			((ISupportInitialize)(this.dataTable1)).BeginInit();
			((ISupportInitialize)(this.dataTable2)).BeginInit();
			((ISupportInitialize)(this.dataTable3)).BeginInit();
			this.panelScan2.SuspendLayout();
			((ISupportInitialize)(this.pictureBox21)).BeginInit();
			((ISupportInitialize)(this.pictureBox4)).BeginInit();
			((ISupportInitialize)(this.pictureBox14)).BeginInit();
			this.panelScan3.SuspendLayout();
			this.panelAbout0.SuspendLayout();
			((ISupportInitialize)(this.pictureBox18)).BeginInit();
			((ISupportInitialize)(this.pictureBox17)).BeginInit();
			this.panelScan4.SuspendLayout();
			((ISupportInitialize)(this.pictureBox15)).BeginInit();
			this.SuspendLayout();
			// 
			// imgScan
			// 
			this.imgScan.Cursor = Cursors.Hand;
			this.imgScan.Image = AppResources.imgScan_selected;
			this.imgScan.Location = new Point(18, 92);
			this.imgScan.Name = "imgScan";
			this.imgScan.Size = new Size(165, 56);
			this.imgScan.TabIndex = 0;
			this.imgScan.TabStop = false;
			this.imgScan.MouseLeave += new EventHandler(this.imgScan_MouseLeave);
			this.imgScan.Click += new EventHandler(this.imgScan_Click);
			this.imgScan.MouseHover += new EventHandler(this.imgScan_MouseHover);
			this.imgScan.MouseEnter += new EventHandler(this.imgScan_MouseHover);
			// 
			// imgSettings
			// 
			this.imgSettings.Cursor = Cursors.Hand;
			this.imgSettings.Image = AppResources.imgSettings;
			this.imgSettings.Location = new Point(18, 152);
			this.imgSettings.Name = "imgSettings";
			this.imgSettings.Size = new Size(165, 56);
			this.imgSettings.TabIndex = 1;
			this.imgSettings.TabStop = false;
			this.imgSettings.MouseLeave += new EventHandler(this.imgScan_MouseLeave);
			this.imgSettings.Click += new EventHandler(this.imgSetings_Click);
			this.imgSettings.MouseHover += new EventHandler(this.imgScan_MouseHover);
			this.imgSettings.MouseEnter += new EventHandler(this.imgScan_MouseHover);
			// 
			// imgBackup
			// 
			this.imgBackup.Cursor = Cursors.Hand;
			this.imgBackup.Image = AppResources.imgBackup;
			this.imgBackup.Location = new Point(18, 212);
			this.imgBackup.Name = "imgBackup";
			this.imgBackup.Size = new Size(165, 56);
			this.imgBackup.TabIndex = 2;
			this.imgBackup.TabStop = false;
			this.imgBackup.MouseLeave += new EventHandler(this.imgScan_MouseLeave);
			this.imgBackup.Click += new EventHandler(this.imgBackup_Click);
			this.imgBackup.MouseHover += new EventHandler(this.imgScan_MouseHover);
			this.imgBackup.MouseEnter += new EventHandler(this.imgScan_MouseHover);
			// 
			// imgStartup
			// 
			this.imgStartup.Cursor = Cursors.Hand;
			this.imgStartup.Image = AppResources.imgStartup;
			this.imgStartup.Location = new Point(18, 272);
			this.imgStartup.Name = "imgStartup";
			this.imgStartup.Size = new Size(165, 56);
			this.imgStartup.TabIndex = 3;
			this.imgStartup.TabStop = false;
			this.imgStartup.MouseLeave += new EventHandler(this.imgScan_MouseLeave);
			this.imgStartup.Click += new EventHandler(this.imgStartup_Click);
			this.imgStartup.MouseHover += new EventHandler(this.imgScan_MouseHover);
			this.imgStartup.MouseEnter += new EventHandler(this.imgScan_MouseHover);
			// 
			// imgResults
			// 
			this.imgResults.Cursor = Cursors.Hand;
			this.imgResults.Image = AppResources.imgResults;
			this.imgResults.Location = new Point(18, 332);
			this.imgResults.Name = "imgResults";
			this.imgResults.Size = new Size(165, 56);
			this.imgResults.TabIndex = 4;
			this.imgResults.TabStop = false;
			this.imgResults.MouseLeave += new EventHandler(this.imgScan_MouseLeave);
			this.imgResults.Click += new EventHandler(this.imgResults_Click);
			this.imgResults.MouseHover += new EventHandler(this.imgScan_MouseHover);
			this.imgResults.MouseEnter += new EventHandler(this.imgScan_MouseHover);
			// 
			// imgMiddle
			// 
			this.imgMiddle.Image = AppResources.imgScan_middle;
			this.imgMiddle.Location = new Point(183, 92);
			this.imgMiddle.Name = "imgMiddle";
			this.imgMiddle.Size = new Size(12, 390);
			this.imgMiddle.TabIndex = 5;
			this.imgMiddle.TabStop = false;
			// 
			// panelScan0
			// 
			this.panelScan0.BackgroundImage = ((Image)(resources.GetObject("panelScan0.BackgroundImage")));
			this.panelScan0.Controls.Add(this.label11);
			this.panelScan0.Controls.Add(this.label5);
			this.panelScan0.Controls.Add(this.edtHint);
			this.panelScan0.Controls.Add(this.checkBox10);
			this.panelScan0.Controls.Add(this.checkBox9);
			this.panelScan0.Controls.Add(this.checkBox8);
			this.panelScan0.Controls.Add(this.checkBox7);
			this.panelScan0.Controls.Add(this.checkBox6);
			this.panelScan0.Controls.Add(this.checkBox5);
			this.panelScan0.Controls.Add(this.checkBox4);
			this.panelScan0.Controls.Add(this.checkBox3);
			this.panelScan0.Controls.Add(this.checkBox2);
			this.panelScan0.Controls.Add(this.checkBox1);
			this.panelScan0.Controls.Add(this.checkBox0);
			this.panelScan0.Controls.Add(this.imgStart);
			this.panelScan0.Location = new Point(195, 92);
			this.panelScan0.Name = "panelScan0";
			this.panelScan0.Size = new Size(489, 386);
			this.panelScan0.TabIndex = 6;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = Color.Transparent;
			this.label11.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label11.Location = new Point(25, 25);
			this.label11.Name = "label11";
			this.label11.Size = new Size(238, 18);
			this.label11.TabIndex = 27;
			this.label11.Text = "Check the items you want to scan";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.Transparent;
			this.label5.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label5.Location = new Point(370, 25);
			this.label5.Name = "label5";
			this.label5.Size = new Size(84, 18);
			this.label5.TabIndex = 26;
			this.label5.Text = "Step 1 of 3";
			// 
			// edtHint
			// 
			this.edtHint.AccessibleRole = AccessibleRole.None;
			this.edtHint.BackColor = Color.White;
			this.edtHint.BorderStyle = BorderStyle.None;
			this.edtHint.CausesValidation = false;
			this.edtHint.Cursor = Cursors.Arrow;
			this.edtHint.Enabled = false;
			this.edtHint.Font = new Font("Arial", 10F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
			this.edtHint.ForeColor = Color.Gray;
			this.edtHint.Location = new Point(29, 254);
			this.edtHint.Multiline = true;
			this.edtHint.Name = "edtHint";
			this.edtHint.ReadOnly = true;
			this.edtHint.Size = new Size(425, 42);
			this.edtHint.TabIndex = 25;
			this.edtHint.Text = "Please select the items you wish to scan and then click the Start Scan button. It is recommended that all items remain checked.";
			// 
			// checkBox10
			// 
			this.checkBox10.BackColor = Color.Transparent;
			this.checkBox10.BackgroundImage = ((Image)(resources.GetObject("checkBox10.BackgroundImage")));
			this.checkBox10.BackgroundImageLayout = ImageLayout.None;
			this.checkBox10.Caption = "File Associations";
			this.checkBox10.Check = true;
			this.checkBox10.Cursor = Cursors.Hand;
			this.checkBox10.Location = new Point(248, 152);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Red = true;
			this.checkBox10.Size = new Size(171, 15);
			this.checkBox10.TabIndex = 24;
			this.checkBox10.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox10.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox10.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox10.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox9
			// 
			this.checkBox9.BackColor = Color.Transparent;
			this.checkBox9.BackgroundImage = ((Image)(resources.GetObject("checkBox9.BackgroundImage")));
			this.checkBox9.BackgroundImageLayout = ImageLayout.None;
			this.checkBox9.Caption = "Empty Registry Keys";
			this.checkBox9.Check = true;
			this.checkBox9.Cursor = Cursors.Hand;
			this.checkBox9.Location = new Point(248, 129);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Red = true;
			this.checkBox9.Size = new Size(186, 16);
			this.checkBox9.TabIndex = 23;
			this.checkBox9.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox9.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox9.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox9.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox8
			// 
			this.checkBox8.BackColor = Color.Transparent;
			this.checkBox8.BackgroundImage = ((Image)(resources.GetObject("checkBox8.BackgroundImage")));
			this.checkBox8.BackgroundImageLayout = ImageLayout.None;
			this.checkBox8.Caption = "Program Shortcuts";
			this.checkBox8.Check = true;
			this.checkBox8.Cursor = Cursors.Hand;
			this.checkBox8.Location = new Point(248, 106);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Red = true;
			this.checkBox8.Size = new Size(138, 16);
			this.checkBox8.TabIndex = 22;
			this.checkBox8.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox8.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox8.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox8.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox7
			// 
			this.checkBox7.BackColor = Color.Transparent;
			this.checkBox7.BackgroundImage = ((Image)(resources.GetObject("checkBox7.BackgroundImage")));
			this.checkBox7.BackgroundImageLayout = ImageLayout.None;
			this.checkBox7.Caption = "File/Path References";
			this.checkBox7.Check = true;
			this.checkBox7.Cursor = Cursors.Hand;
			this.checkBox7.Location = new Point(248, 83);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Red = true;
			this.checkBox7.Size = new Size(173, 15);
			this.checkBox7.TabIndex = 21;
			this.checkBox7.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox7.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox7.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox7.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox6
			// 
			this.checkBox6.BackColor = Color.Transparent;
			this.checkBox6.BackgroundImage = ((Image)(resources.GetObject("checkBox6.BackgroundImage")));
			this.checkBox6.BackgroundImageLayout = ImageLayout.None;
			this.checkBox6.Caption = "Windows Startup Items";
			this.checkBox6.Check = true;
			this.checkBox6.Cursor = Cursors.Hand;
			this.checkBox6.Location = new Point(248, 60);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Red = true;
			this.checkBox6.Size = new Size(171, 15);
			this.checkBox6.TabIndex = 20;
			this.checkBox6.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox6.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox6.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox6.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox5
			// 
			this.checkBox5.BackColor = Color.Transparent;
			this.checkBox5.BackgroundImage = ((Image)(resources.GetObject("checkBox5.BackgroundImage")));
			this.checkBox5.BackgroundImageLayout = ImageLayout.None;
			this.checkBox5.Caption = "Help Files Information";
			this.checkBox5.Check = true;
			this.checkBox5.Cursor = Cursors.Hand;
			this.checkBox5.Location = new Point(30, 175);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Red = true;
			this.checkBox5.Size = new Size(163, 15);
			this.checkBox5.TabIndex = 19;
			this.checkBox5.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox5.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox5.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox5.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox4
			// 
			this.checkBox4.BackColor = Color.Transparent;
			this.checkBox4.BackgroundImage = ((Image)(resources.GetObject("checkBox4.BackgroundImage")));
			this.checkBox4.BackgroundImageLayout = ImageLayout.None;
			this.checkBox4.Caption = "Application Paths";
			this.checkBox4.Check = true;
			this.checkBox4.Cursor = Cursors.Hand;
			this.checkBox4.Location = new Point(30, 152);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Red = true;
			this.checkBox4.Size = new Size(148, 15);
			this.checkBox4.TabIndex = 18;
			this.checkBox4.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox4.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox4.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox4.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox3
			// 
			this.checkBox3.BackColor = Color.Transparent;
			this.checkBox3.BackgroundImage = ((Image)(resources.GetObject("checkBox3.BackgroundImage")));
			this.checkBox3.BackgroundImageLayout = ImageLayout.None;
			this.checkBox3.Caption = "Shared DLLs";
			this.checkBox3.Check = true;
			this.checkBox3.Cursor = Cursors.Hand;
			this.checkBox3.Location = new Point(30, 129);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Red = true;
			this.checkBox3.Size = new Size(117, 15);
			this.checkBox3.TabIndex = 17;
			this.checkBox3.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox3.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox3.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox3.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox2
			// 
			this.checkBox2.BackColor = Color.Transparent;
			this.checkBox2.BackgroundImage = ((Image)(resources.GetObject("checkBox2.BackgroundImage")));
			this.checkBox2.BackgroundImageLayout = ImageLayout.None;
			this.checkBox2.Caption = "Font Entries";
			this.checkBox2.Check = true;
			this.checkBox2.Cursor = Cursors.Hand;
			this.checkBox2.Location = new Point(30, 106);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Red = true;
			this.checkBox2.Size = new Size(156, 15);
			this.checkBox2.TabIndex = 16;
			this.checkBox2.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox2.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox2.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox2.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox1
			// 
			this.checkBox1.BackColor = Color.Transparent;
			this.checkBox1.BackgroundImage = ((Image)(resources.GetObject("checkBox1.BackgroundImage")));
			this.checkBox1.BackgroundImageLayout = ImageLayout.None;
			this.checkBox1.Caption = "Uninstall Entries";
			this.checkBox1.Check = true;
			this.checkBox1.Cursor = Cursors.Hand;
			this.checkBox1.Location = new Point(30, 83);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Red = true;
			this.checkBox1.Size = new Size(156, 15);
			this.checkBox1.TabIndex = 15;
			this.checkBox1.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox1.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox1.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox1.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// checkBox0
			// 
			this.checkBox0.BackColor = Color.Transparent;
			this.checkBox0.BackgroundImage = ((Image)(resources.GetObject("checkBox0.BackgroundImage")));
			this.checkBox0.BackgroundImageLayout = ImageLayout.None;
			this.checkBox0.Caption = "COM/ActiveX Entries";
			this.checkBox0.Check = true;
			this.checkBox0.Cursor = Cursors.Hand;
			this.checkBox0.Location = new Point(30, 60);
			this.checkBox0.Name = "checkBox0";
			this.checkBox0.Red = true;
			this.checkBox0.Size = new Size(148, 15);
			this.checkBox0.TabIndex = 14;
			this.checkBox0.MouseLeave += new EventHandler(this.checkBox0_MouseLeave);
			this.checkBox0.Click += new EventHandler(this.chbItems0_CheckedChanged);
			this.checkBox0.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.checkBox0_ChangeEvent);
			this.checkBox0.MouseEnter += new EventHandler(this.chbItems0_MouseHover);
			// 
			// imgStart
			// 
			this.imgStart.Cursor = Cursors.Hand;
			this.imgStart.Image = ((Image)(resources.GetObject("imgStart.Image")));
			this.imgStart.Location = new Point(323, 320);
			this.imgStart.Name = "imgStart";
			this.imgStart.Size = new Size(148, 45);
			this.imgStart.TabIndex = 1;
			this.imgStart.TabStop = false;
			this.imgStart.Click += new EventHandler(this.imgStart_Click);
			// 
			// panelScan1
			// 
			this.panelScan1.BackgroundImage = ((Image)(resources.GetObject("panelScan1.BackgroundImage")));
			this.panelScan1.Controls.Add(this.imgScanningTotal);
			this.panelScan1.Controls.Add(this.lblTotalCountNumber);
			this.panelScan1.Controls.Add(this.lblTotalErrors);
			this.panelScan1.Controls.Add(this.label10);
			this.panelScan1.Controls.Add(this.label6);
			this.panelScan1.Controls.Add(this.pictureBox9);
			this.panelScan1.Controls.Add(this.pbNext);
			this.panelScan1.Controls.Add(this.lblScanningCount10);
			this.panelScan1.Controls.Add(this.lblScanningCount9);
			this.panelScan1.Controls.Add(this.lblScanningCount8);
			this.panelScan1.Controls.Add(this.lblScanningCount7);
			this.panelScan1.Controls.Add(this.lblScanningCount6);
			this.panelScan1.Controls.Add(this.lblScanningCount5);
			this.panelScan1.Controls.Add(this.lblScanningCount4);
			this.panelScan1.Controls.Add(this.lblScanningCount3);
			this.panelScan1.Controls.Add(this.lblScanningCount2);
			this.panelScan1.Controls.Add(this.lblScanningCount1);
			this.panelScan1.Controls.Add(this.lblScanningCount0);
			this.panelScan1.Controls.Add(this.imgScanning10);
			this.panelScan1.Controls.Add(this.imgScanning9);
			this.panelScan1.Controls.Add(this.imgScanning8);
			this.panelScan1.Controls.Add(this.imgScanning7);
			this.panelScan1.Controls.Add(this.imgScanning6);
			this.panelScan1.Controls.Add(this.imgScanning5);
			this.panelScan1.Controls.Add(this.imgScanning4);
			this.panelScan1.Controls.Add(this.imgScanning3);
			this.panelScan1.Controls.Add(this.imgScanning2);
			this.panelScan1.Controls.Add(this.imgScanning1);
			this.panelScan1.Controls.Add(this.imgScanning0);
			this.panelScan1.Controls.Add(this.lblCurrent);
			this.panelScan1.Controls.Add(this.pbUpdate);
			this.panelScan1.Controls.Add(this.lblScanning10);
			this.panelScan1.Controls.Add(this.lblScanning9);
			this.panelScan1.Controls.Add(this.lblScanning8);
			this.panelScan1.Controls.Add(this.lblScanning7);
			this.panelScan1.Controls.Add(this.lblScanning6);
			this.panelScan1.Controls.Add(this.lblScanning5);
			this.panelScan1.Controls.Add(this.lblScanning4);
			this.panelScan1.Controls.Add(this.lblScanning3);
			this.panelScan1.Controls.Add(this.lblScanning2);
			this.panelScan1.Controls.Add(this.lblScanning1);
			this.panelScan1.Controls.Add(this.lblScanning0);
			this.panelScan1.Location = new Point(195, 92);
			this.panelScan1.Name = "panelScan1";
			this.panelScan1.Size = new Size(489, 386);
			this.panelScan1.TabIndex = 7;
			this.panelScan1.Visible = false;
			// 
			// imgScanningTotal
			// 
			this.imgScanningTotal.Image = AppResources.alertBig;
			this.imgScanningTotal.Location = new Point(245, 172);
			this.imgScanningTotal.Name = "imgScanningTotal";
			this.imgScanningTotal.Size = new Size(22, 21);
			this.imgScanningTotal.TabIndex = 41;
			this.imgScanningTotal.TabStop = false;
			this.imgScanningTotal.Visible = false;
			// 
			// lblTotalCountNumber
			// 
			this.lblTotalCountNumber.AutoSize = true;
			this.lblTotalCountNumber.BackColor = Color.Transparent;
			this.lblTotalCountNumber.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTotalCountNumber.Location = new Point(273, 175);
			this.lblTotalCountNumber.Name = "lblTotalCountNumber";
			this.lblTotalCountNumber.Size = new Size(15, 16);
			this.lblTotalCountNumber.TabIndex = 40;
			this.lblTotalCountNumber.Text = "0";
			this.lblTotalCountNumber.Visible = false;
			// 
			// lblTotalErrors
			// 
			this.lblTotalErrors.AutoSize = true;
			this.lblTotalErrors.BackColor = Color.Transparent;
			this.lblTotalErrors.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTotalErrors.Location = new Point(320, 175);
			this.lblTotalErrors.Name = "lblTotalErrors";
			this.lblTotalErrors.Size = new Size(89, 16);
			this.lblTotalErrors.TabIndex = 39;
			this.lblTotalErrors.Text = "Errors Found";
			this.lblTotalErrors.Visible = false;
			this.lblTotalErrors.Click += new EventHandler(this.label18_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = Color.Transparent;
			this.label10.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label10.Location = new Point(25, 25);
			this.label10.Name = "label10";
			this.label10.Size = new Size(73, 18);
			this.label10.TabIndex = 38;
			this.label10.Text = "Scanning";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.Transparent;
			this.label6.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label6.Location = new Point(370, 25);
			this.label6.Name = "label6";
			this.label6.Size = new Size(84, 18);
			this.label6.TabIndex = 37;
			this.label6.Text = "Step 2 of 3";
			this.label6.Click += new EventHandler(this.label6_Click);
			// 
			// pictureBox9
			// 
			this.pictureBox9.Cursor = Cursors.Hand;
			this.pictureBox9.Image = AppResources.btnPrev;
			this.pictureBox9.Location = new Point(16, 326);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new Size(60, 37);
			this.pictureBox9.TabIndex = 36;
			this.pictureBox9.TabStop = false;
			this.pictureBox9.Click += new EventHandler(this.pictureBox9_Click);
			// 
			// pbNext
			// 
			this.pbNext.Cursor = Cursors.Hand;
			this.pbNext.Enabled = false;
			this.pbNext.Image = AppResources.btnNext;
			this.pbNext.Location = new Point(382, 326);
			this.pbNext.Name = "pbNext";
			this.pbNext.Size = new Size(85, 40);
			this.pbNext.TabIndex = 35;
			this.pbNext.TabStop = false;
			this.pbNext.Click += new EventHandler(this.pictureBox8_Click);
			// 
			// lblScanningCount10
			// 
			this.lblScanningCount10.AutoSize = true;
			this.lblScanningCount10.BackColor = Color.Transparent;
			this.lblScanningCount10.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount10.Location = new Point(273, 152);
			this.lblScanningCount10.Name = "lblScanningCount10";
			this.lblScanningCount10.Size = new Size(14, 15);
			this.lblScanningCount10.TabIndex = 34;
			this.lblScanningCount10.Text = "0";
			this.lblScanningCount10.Visible = false;
			// 
			// lblScanningCount9
			// 
			this.lblScanningCount9.AutoSize = true;
			this.lblScanningCount9.BackColor = Color.Transparent;
			this.lblScanningCount9.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount9.Location = new Point(273, 129);
			this.lblScanningCount9.Name = "lblScanningCount9";
			this.lblScanningCount9.Size = new Size(14, 15);
			this.lblScanningCount9.TabIndex = 33;
			this.lblScanningCount9.Text = "0";
			this.lblScanningCount9.Visible = false;
			// 
			// lblScanningCount8
			// 
			this.lblScanningCount8.AutoSize = true;
			this.lblScanningCount8.BackColor = Color.Transparent;
			this.lblScanningCount8.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount8.Location = new Point(273, 106);
			this.lblScanningCount8.Name = "lblScanningCount8";
			this.lblScanningCount8.Size = new Size(14, 15);
			this.lblScanningCount8.TabIndex = 32;
			this.lblScanningCount8.Text = "0";
			this.lblScanningCount8.Visible = false;
			// 
			// lblScanningCount7
			// 
			this.lblScanningCount7.AutoSize = true;
			this.lblScanningCount7.BackColor = Color.Transparent;
			this.lblScanningCount7.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount7.Location = new Point(273, 83);
			this.lblScanningCount7.Name = "lblScanningCount7";
			this.lblScanningCount7.Size = new Size(14, 15);
			this.lblScanningCount7.TabIndex = 31;
			this.lblScanningCount7.Text = "0";
			this.lblScanningCount7.Visible = false;
			// 
			// lblScanningCount6
			// 
			this.lblScanningCount6.AutoSize = true;
			this.lblScanningCount6.BackColor = Color.Transparent;
			this.lblScanningCount6.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount6.Location = new Point(273, 60);
			this.lblScanningCount6.Name = "lblScanningCount6";
			this.lblScanningCount6.Size = new Size(14, 15);
			this.lblScanningCount6.TabIndex = 30;
			this.lblScanningCount6.Text = "0";
			this.lblScanningCount6.Visible = false;
			// 
			// lblScanningCount5
			// 
			this.lblScanningCount5.AutoSize = true;
			this.lblScanningCount5.BackColor = Color.Transparent;
			this.lblScanningCount5.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount5.Location = new Point(56, 175);
			this.lblScanningCount5.Name = "lblScanningCount5";
			this.lblScanningCount5.Size = new Size(14, 15);
			this.lblScanningCount5.TabIndex = 29;
			this.lblScanningCount5.Text = "0";
			this.lblScanningCount5.Visible = false;
			// 
			// lblScanningCount4
			// 
			this.lblScanningCount4.AutoSize = true;
			this.lblScanningCount4.BackColor = Color.Transparent;
			this.lblScanningCount4.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount4.Location = new Point(56, 152);
			this.lblScanningCount4.Name = "lblScanningCount4";
			this.lblScanningCount4.Size = new Size(14, 15);
			this.lblScanningCount4.TabIndex = 28;
			this.lblScanningCount4.Text = "0";
			this.lblScanningCount4.Visible = false;
			// 
			// lblScanningCount3
			// 
			this.lblScanningCount3.AutoSize = true;
			this.lblScanningCount3.BackColor = Color.Transparent;
			this.lblScanningCount3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount3.Location = new Point(56, 129);
			this.lblScanningCount3.Name = "lblScanningCount3";
			this.lblScanningCount3.Size = new Size(14, 15);
			this.lblScanningCount3.TabIndex = 27;
			this.lblScanningCount3.Text = "0";
			this.lblScanningCount3.Visible = false;
			// 
			// lblScanningCount2
			// 
			this.lblScanningCount2.AutoSize = true;
			this.lblScanningCount2.BackColor = Color.Transparent;
			this.lblScanningCount2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount2.Location = new Point(56, 106);
			this.lblScanningCount2.Name = "lblScanningCount2";
			this.lblScanningCount2.Size = new Size(14, 15);
			this.lblScanningCount2.TabIndex = 26;
			this.lblScanningCount2.Text = "0";
			this.lblScanningCount2.Visible = false;
			// 
			// lblScanningCount1
			// 
			this.lblScanningCount1.AutoSize = true;
			this.lblScanningCount1.BackColor = Color.Transparent;
			this.lblScanningCount1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount1.Location = new Point(56, 83);
			this.lblScanningCount1.Name = "lblScanningCount1";
			this.lblScanningCount1.Size = new Size(14, 15);
			this.lblScanningCount1.TabIndex = 25;
			this.lblScanningCount1.Text = "0";
			this.lblScanningCount1.Visible = false;
			// 
			// lblScanningCount0
			// 
			this.lblScanningCount0.AutoSize = true;
			this.lblScanningCount0.BackColor = Color.Transparent;
			this.lblScanningCount0.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanningCount0.Location = new Point(56, 60);
			this.lblScanningCount0.Name = "lblScanningCount0";
			this.lblScanningCount0.Size = new Size(14, 15);
			this.lblScanningCount0.TabIndex = 24;
			this.lblScanningCount0.Text = "0";
			this.lblScanningCount0.Visible = false;
			// 
			// imgScanning10
			// 
			this.imgScanning10.Location = new Point(248, 152);
			this.imgScanning10.Name = "imgScanning10";
			this.imgScanning10.Size = new Size(15, 15);
			this.imgScanning10.TabIndex = 23;
			this.imgScanning10.TabStop = false;
			// 
			// imgScanning9
			// 
			this.imgScanning9.Location = new Point(248, 129);
			this.imgScanning9.Name = "imgScanning9";
			this.imgScanning9.Size = new Size(15, 15);
			this.imgScanning9.TabIndex = 22;
			this.imgScanning9.TabStop = false;
			// 
			// imgScanning8
			// 
			this.imgScanning8.Location = new Point(248, 106);
			this.imgScanning8.Name = "imgScanning8";
			this.imgScanning8.Size = new Size(15, 15);
			this.imgScanning8.TabIndex = 21;
			this.imgScanning8.TabStop = false;
			// 
			// imgScanning7
			// 
			this.imgScanning7.Location = new Point(248, 83);
			this.imgScanning7.Name = "imgScanning7";
			this.imgScanning7.Size = new Size(15, 15);
			this.imgScanning7.TabIndex = 20;
			this.imgScanning7.TabStop = false;
			// 
			// imgScanning6
			// 
			this.imgScanning6.Location = new Point(248, 60);
			this.imgScanning6.Name = "imgScanning6";
			this.imgScanning6.Size = new Size(15, 15);
			this.imgScanning6.TabIndex = 19;
			this.imgScanning6.TabStop = false;
			// 
			// imgScanning5
			// 
			this.imgScanning5.Location = new Point(30, 175);
			this.imgScanning5.Name = "imgScanning5";
			this.imgScanning5.Size = new Size(15, 15);
			this.imgScanning5.TabIndex = 18;
			this.imgScanning5.TabStop = false;
			// 
			// imgScanning4
			// 
			this.imgScanning4.Location = new Point(30, 152);
			this.imgScanning4.Name = "imgScanning4";
			this.imgScanning4.Size = new Size(15, 15);
			this.imgScanning4.TabIndex = 17;
			this.imgScanning4.TabStop = false;
			// 
			// imgScanning3
			// 
			this.imgScanning3.Location = new Point(30, 129);
			this.imgScanning3.Name = "imgScanning3";
			this.imgScanning3.Size = new Size(15, 15);
			this.imgScanning3.TabIndex = 16;
			this.imgScanning3.TabStop = false;
			// 
			// imgScanning2
			// 
			this.imgScanning2.Location = new Point(30, 106);
			this.imgScanning2.Name = "imgScanning2";
			this.imgScanning2.Size = new Size(15, 15);
			this.imgScanning2.TabIndex = 15;
			this.imgScanning2.TabStop = false;
			// 
			// imgScanning1
			// 
			this.imgScanning1.Location = new Point(30, 83);
			this.imgScanning1.Name = "imgScanning1";
			this.imgScanning1.Size = new Size(15, 15);
			this.imgScanning1.TabIndex = 14;
			this.imgScanning1.TabStop = false;
			// 
			// imgScanning0
			// 
			this.imgScanning0.Location = new Point(30, 60);
			this.imgScanning0.Name = "imgScanning0";
			this.imgScanning0.Size = new Size(15, 15);
			this.imgScanning0.TabIndex = 13;
			this.imgScanning0.TabStop = false;
			// 
			// lblCurrent
			// 
			this.lblCurrent.AutoSize = true;
			this.lblCurrent.BackColor = Color.Transparent;
			this.lblCurrent.Location = new Point(29, 251);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new Size(0, 13);
			this.lblCurrent.TabIndex = 12;
			// 
			// pbUpdate
			// 
			this.pbUpdate.Location = new Point(30, 273);
			this.pbUpdate.Name = "pbUpdate";
			this.pbUpdate.Size = new Size(429, 23);
			this.pbUpdate.TabIndex = 11;
			// 
			// lblScanning10
			// 
			this.lblScanning10.AutoSize = true;
			this.lblScanning10.BackColor = Color.Transparent;
			this.lblScanning10.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning10.Location = new Point(320, 152);
			this.lblScanning10.Name = "lblScanning10";
			this.lblScanning10.Size = new Size(101, 15);
			this.lblScanning10.TabIndex = 10;
			this.lblScanning10.Text = "File Associations";
			// 
			// lblScanning9
			// 
			this.lblScanning9.AutoSize = true;
			this.lblScanning9.BackColor = Color.Transparent;
			this.lblScanning9.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning9.Location = new Point(320, 129);
			this.lblScanning9.Name = "lblScanning9";
			this.lblScanning9.Size = new Size(119, 15);
			this.lblScanning9.TabIndex = 9;
			this.lblScanning9.Text = "Empty Registry Keys";
			// 
			// lblScanning8
			// 
			this.lblScanning8.AutoSize = true;
			this.lblScanning8.BackColor = Color.Transparent;
			this.lblScanning8.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning8.Location = new Point(320, 106);
			this.lblScanning8.Name = "lblScanning8";
			this.lblScanning8.Size = new Size(110, 15);
			this.lblScanning8.TabIndex = 8;
			this.lblScanning8.Text = "Program Shortcuts";
			// 
			// lblScanning7
			// 
			this.lblScanning7.AutoSize = true;
			this.lblScanning7.BackColor = Color.Transparent;
			this.lblScanning7.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning7.Location = new Point(320, 83);
			this.lblScanning7.Name = "lblScanning7";
			this.lblScanning7.Size = new Size(122, 15);
			this.lblScanning7.TabIndex = 7;
			this.lblScanning7.Text = "File/Path References";
			// 
			// lblScanning6
			// 
			this.lblScanning6.AutoSize = true;
			this.lblScanning6.BackColor = Color.Transparent;
			this.lblScanning6.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning6.Location = new Point(320, 57);
			this.lblScanning6.Name = "lblScanning6";
			this.lblScanning6.Size = new Size(134, 15);
			this.lblScanning6.TabIndex = 6;
			this.lblScanning6.Text = "Windows Startup Items";
			// 
			// lblScanning5
			// 
			this.lblScanning5.AutoSize = true;
			this.lblScanning5.BackColor = Color.Transparent;
			this.lblScanning5.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning5.Location = new Point(101, 175);
			this.lblScanning5.Name = "lblScanning5";
			this.lblScanning5.Size = new Size(128, 15);
			this.lblScanning5.TabIndex = 5;
			this.lblScanning5.Text = "Help Files Information";
			// 
			// lblScanning4
			// 
			this.lblScanning4.AutoSize = true;
			this.lblScanning4.BackColor = Color.Transparent;
			this.lblScanning4.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning4.Location = new Point(101, 152);
			this.lblScanning4.Name = "lblScanning4";
			this.lblScanning4.Size = new Size(102, 15);
			this.lblScanning4.TabIndex = 4;
			this.lblScanning4.Text = "Application Paths";
			// 
			// lblScanning3
			// 
			this.lblScanning3.AutoSize = true;
			this.lblScanning3.BackColor = Color.Transparent;
			this.lblScanning3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning3.Location = new Point(101, 129);
			this.lblScanning3.Name = "lblScanning3";
			this.lblScanning3.Size = new Size(80, 15);
			this.lblScanning3.TabIndex = 3;
			this.lblScanning3.Text = "Shared DLLs";
			// 
			// lblScanning2
			// 
			this.lblScanning2.AutoSize = true;
			this.lblScanning2.BackColor = Color.Transparent;
			this.lblScanning2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning2.Location = new Point(101, 106);
			this.lblScanning2.Name = "lblScanning2";
			this.lblScanning2.Size = new Size(73, 15);
			this.lblScanning2.TabIndex = 2;
			this.lblScanning2.Text = "Font Entries";
			// 
			// lblScanning1
			// 
			this.lblScanning1.AutoSize = true;
			this.lblScanning1.BackColor = Color.Transparent;
			this.lblScanning1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning1.Location = new Point(101, 83);
			this.lblScanning1.Name = "lblScanning1";
			this.lblScanning1.Size = new Size(98, 15);
			this.lblScanning1.TabIndex = 1;
			this.lblScanning1.Text = "Uninstall Entries";
			// 
			// lblScanning0
			// 
			this.lblScanning0.AutoSize = true;
			this.lblScanning0.BackColor = Color.Transparent;
			this.lblScanning0.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
			this.lblScanning0.Location = new Point(101, 60);
			this.lblScanning0.Name = "lblScanning0";
			this.lblScanning0.Size = new Size(117, 15);
			this.lblScanning0.TabIndex = 0;
			this.lblScanning0.Text = "COM/ActiveX Entries";
			this.lblScanning0.Click += new EventHandler(this.lblScanning0_Click);
			// 
			// panelSettings0
			// 
			this.panelSettings0.BackgroundImage = ((Image)(resources.GetObject("panelSettings0.BackgroundImage")));
			this.panelSettings0.Controls.Add(this.pictureBox22);
			this.panelSettings0.Controls.Add(this.label9);
			this.panelSettings0.Controls.Add(this.pictureBox8);
			this.panelSettings0.Controls.Add(this.pCheckBox5);
			this.panelSettings0.Controls.Add(this.pCheckBox4);
			this.panelSettings0.Controls.Add(this.pCheckBox3);
			this.panelSettings0.Controls.Add(this.pCheckBox2);
			this.panelSettings0.Controls.Add(this.pCheckBox1);
			this.panelSettings0.Controls.Add(this.imgShedulingSettings);
			this.panelSettings0.Controls.Add(this.imgIgnoreListSettings);
			this.panelSettings0.Cursor = Cursors.Default;
			this.panelSettings0.Font = new Font("Microsoft Sans Serif", 1F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.panelSettings0.Location = new Point(195, 92);
			this.panelSettings0.Name = "panelSettings0";
			this.panelSettings0.Size = new Size(489, 386);
			this.panelSettings0.TabIndex = 1;
			this.panelSettings0.Visible = false;
			// 
			// pictureBox22
			// 
			this.pictureBox22.Cursor = Cursors.Hand;
			this.pictureBox22.Image = AppResources.btnSendReport;
			this.pictureBox22.Location = new Point(214, 232);
			this.pictureBox22.Name = "pictureBox22";
			this.pictureBox22.Size = new Size(106, 36);
			this.pictureBox22.TabIndex = 9;
			this.pictureBox22.TabStop = false;
			this.pictureBox22.Click += new EventHandler(this.pictureBox22_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = Color.Transparent;
			this.label9.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label9.Location = new Point(25, 25);
			this.label9.Name = "label9";
			this.label9.Size = new Size(65, 18);
			this.label9.TabIndex = 8;
			this.label9.Text = "Settings";
			// 
			// pictureBox8
			// 
			this.pictureBox8.Cursor = Cursors.Hand;
			this.pictureBox8.Image = AppResources.imgCheckUpdate;
			this.pictureBox8.Location = new Point(326, 232);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new Size(143, 35);
			this.pictureBox8.TabIndex = 7;
			this.pictureBox8.TabStop = false;
			this.pictureBox8.Click += new EventHandler(this.pictureBox8_Click_1);
			// 
			// pCheckBox5
			// 
			this.pCheckBox5.BackColor = Color.Transparent;
			this.pCheckBox5.BackgroundImage = ((Image)(resources.GetObject("pCheckBox5.BackgroundImage")));
			this.pCheckBox5.BackgroundImageLayout = ImageLayout.None;
			this.pCheckBox5.Caption = "    Prompt me before downloading the updates";
			this.pCheckBox5.Check = false;
			this.pCheckBox5.Cursor = Cursors.Hand;
			this.pCheckBox5.Location = new Point(32, 184);
			this.pCheckBox5.Margin = new Padding(1, 0, 1, 0);
			this.pCheckBox5.Name = "pCheckBox5";
			this.pCheckBox5.Red = false;
			this.pCheckBox5.Size = new Size(282, 17);
			this.pCheckBox5.TabIndex = 6;
			this.pCheckBox5.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.pCheckBox5_ChangeEvent);
			// 
			// pCheckBox4
			// 
			this.pCheckBox4.BackColor = Color.Transparent;
			this.pCheckBox4.BackgroundImage = ((Image)(resources.GetObject("pCheckBox4.BackgroundImage")));
			this.pCheckBox4.BackgroundImageLayout = ImageLayout.None;
			this.pCheckBox4.Caption = "    Check for updates automatically";
			this.pCheckBox4.Check = false;
			this.pCheckBox4.Cursor = Cursors.Hand;
			this.pCheckBox4.Location = new Point(32, 160);
			this.pCheckBox4.Margin = new Padding(1, 0, 1, 0);
			this.pCheckBox4.Name = "pCheckBox4";
			this.pCheckBox4.Red = false;
			this.pCheckBox4.Size = new Size(229, 16);
			this.pCheckBox4.TabIndex = 5;
			this.pCheckBox4.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.pCheckBox4_ChangeEvent);
			// 
			// pCheckBox3
			// 
			this.pCheckBox3.BackColor = Color.Transparent;
			this.pCheckBox3.BackgroundImage = ((Image)(resources.GetObject("pCheckBox3.BackgroundImage")));
			this.pCheckBox3.BackgroundImageLayout = ImageLayout.None;
			this.pCheckBox3.Caption = "    Create a system restore point before repairing errors";
			this.pCheckBox3.Check = false;
			this.pCheckBox3.Cursor = Cursors.Hand;
			this.pCheckBox3.Location = new Point(32, 136);
			this.pCheckBox3.Margin = new Padding(1, 0, 1, 0);
			this.pCheckBox3.Name = "pCheckBox3";
			this.pCheckBox3.Red = false;
			this.pCheckBox3.Size = new Size(338, 16);
			this.pCheckBox3.TabIndex = 4;
			this.pCheckBox3.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.pCheckBox3_ChangeEvent);
			// 
			// pCheckBox2
			// 
			this.pCheckBox2.BackColor = Color.Transparent;
			this.pCheckBox2.BackgroundImage = ((Image)(resources.GetObject("pCheckBox2.BackgroundImage")));
			this.pCheckBox2.BackgroundImageLayout = ImageLayout.None;
			this.pCheckBox2.Caption = "    Automatically repair items after scanning";
			this.pCheckBox2.Check = false;
			this.pCheckBox2.Cursor = Cursors.Hand;
			this.pCheckBox2.Location = new Point(32, 112);
			this.pCheckBox2.Margin = new Padding(1, 0, 1, 0);
			this.pCheckBox2.Name = "pCheckBox2";
			this.pCheckBox2.Red = false;
			this.pCheckBox2.Size = new Size(268, 16);
			this.pCheckBox2.TabIndex = 3;
			this.pCheckBox2.Load += new EventHandler(this.pCheckBox2_Load);
			this.pCheckBox2.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.pCheckBox2_ChangeEvent);
			// 
			// pCheckBox1
			// 
			this.pCheckBox1.BackColor = Color.Transparent;
			this.pCheckBox1.BackgroundImage = ((Image)(resources.GetObject("pCheckBox1.BackgroundImage")));
			this.pCheckBox1.BackgroundImageLayout = ImageLayout.None;
			this.pCheckBox1.Caption = "    Shutdown after repair";
			this.pCheckBox1.Check = false;
			this.pCheckBox1.Cursor = Cursors.Hand;
			this.pCheckBox1.Location = new Point(32, 88);
			this.pCheckBox1.Margin = new Padding(1, 0, 1, 0);
			this.pCheckBox1.Name = "pCheckBox1";
			this.pCheckBox1.Red = false;
			this.pCheckBox1.Size = new Size(229, 16);
			this.pCheckBox1.TabIndex = 2;
			this.pCheckBox1.Load += new EventHandler(this.pCheckBox1_Load);
			this.pCheckBox1.ChangeEvent += new PCheckbox.PCheckBox.ChangeEventHandler(this.pCheckBox1_ChangeEvent);
			// 
			// imgShedulingSettings
			// 
			this.imgShedulingSettings.Cursor = Cursors.Hand;
			this.imgShedulingSettings.Image = AppResources.btnShedulingSettings;
			this.imgShedulingSettings.Location = new Point(382, 16);
			this.imgShedulingSettings.Name = "imgShedulingSettings";
			this.imgShedulingSettings.Size = new Size(78, 33);
			this.imgShedulingSettings.TabIndex = 1;
			this.imgShedulingSettings.TabStop = false;
			this.imgShedulingSettings.Click += new EventHandler(this.imgShedulingSettings_Click);
			// 
			// imgIgnoreListSettings
			// 
			this.imgIgnoreListSettings.Cursor = Cursors.Hand;
			this.imgIgnoreListSettings.Image = AppResources.btnIgnoreListSettings;
			this.imgIgnoreListSettings.Location = new Point(296, 16);
			this.imgIgnoreListSettings.Name = "imgIgnoreListSettings";
			this.imgIgnoreListSettings.Size = new Size(81, 33);
			this.imgIgnoreListSettings.TabIndex = 0;
			this.imgIgnoreListSettings.TabStop = false;
			this.imgIgnoreListSettings.Click += new EventHandler(this.imgIgnoreListSettings_Click);
			// 
			// panelSettings1
			// 
			this.panelSettings1.BackgroundImage = ((Image)(resources.GetObject("panelSettings1.BackgroundImage")));
			this.panelSettings1.Controls.Add(this.pictureBox12);
			this.panelSettings1.Controls.Add(this.label8);
			this.panelSettings1.Controls.Add(this.lblIgnoreHint);
			this.panelSettings1.Controls.Add(this.gvIgnore);
			this.panelSettings1.Controls.Add(this.pictureBox16);
			this.panelSettings1.Controls.Add(this.imgShedulingSettings_1);
			this.panelSettings1.Controls.Add(this.imgGeneralSettings1);
			this.panelSettings1.Location = new Point(195, 92);
			this.panelSettings1.Name = "panelSettings1";
			this.panelSettings1.Size = new Size(489, 386);
			this.panelSettings1.TabIndex = 8;
			this.panelSettings1.Visible = false;
			this.panelSettings1.Paint += new PaintEventHandler(this.panelSettings1_Paint);
			// 
			// pictureBox12
			// 
			this.pictureBox12.Cursor = Cursors.Hand;
			this.pictureBox12.Image = AppResources.imgRemoveAllItems;
			this.pictureBox12.Location = new Point(190, 331);
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new Size(135, 37);
			this.pictureBox12.TabIndex = 6;
			this.pictureBox12.TabStop = false;
			this.pictureBox12.Click += new EventHandler(this.pictureBox12_Click_2);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = Color.Transparent;
			this.label8.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label8.Location = new Point(25, 25);
			this.label8.Name = "label8";
			this.label8.Size = new Size(65, 18);
			this.label8.TabIndex = 5;
			this.label8.Text = "Settings";
			// 
			// lblIgnoreHint
			// 
			this.lblIgnoreHint.AutoSize = true;
			this.lblIgnoreHint.BackColor = Color.Transparent;
			this.lblIgnoreHint.Location = new Point(86, 172);
			this.lblIgnoreHint.Name = "lblIgnoreHint";
			this.lblIgnoreHint.Size = new Size(325, 13);
			this.lblIgnoreHint.TabIndex = 4;
			this.lblIgnoreHint.Text = "Please run scan and select items you want to be ignored afterwards";
			this.lblIgnoreHint.Click += new EventHandler(this.label4_Click);
			// 
			// gvIgnore
			// 
			this.gvIgnore.AllowUserToAddRows = false;
			this.gvIgnore.AllowUserToDeleteRows = false;
			this.gvIgnore.AllowUserToResizeRows = false;
			this.gvIgnore.BackgroundColor = SystemColors.Window;
			this.gvIgnore.BorderStyle = BorderStyle.None;
			this.gvIgnore.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.gvIgnore.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			ignoreHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			ignoreHeaderStyle.BackColor = SystemColors.ControlLightLight;
			ignoreHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			ignoreHeaderStyle.ForeColor = SystemColors.WindowText;
			ignoreHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			ignoreHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			ignoreHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gvIgnore.ColumnHeadersDefaultCellStyle = ignoreHeaderStyle;
			this.gvIgnore.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvIgnore.GridColor = SystemColors.ControlLight;
			this.gvIgnore.Location = new Point(30, 90);
			this.gvIgnore.MultiSelect = false;
			this.gvIgnore.Name = "gvIgnore";
			this.gvIgnore.ReadOnly = true;
			ignoreRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			ignoreRowHeaderStyle.BackColor = SystemColors.ControlLightLight;
			ignoreRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			ignoreRowHeaderStyle.ForeColor = SystemColors.WindowText;
			ignoreRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			ignoreRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			ignoreRowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gvIgnore.RowHeadersDefaultCellStyle = ignoreRowHeaderStyle;
			this.gvIgnore.RowHeadersVisible = false;
			this.gvIgnore.RowTemplate.Resizable = DataGridViewTriState.False;
			this.gvIgnore.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gvIgnore.Size = new Size(430, 220);
			this.gvIgnore.TabIndex = 3;
			// 
			// pictureBox16
			// 
			this.pictureBox16.Cursor = Cursors.Hand;
			this.pictureBox16.Image = AppResources.imgRemoveSelectedGreen;
			this.pictureBox16.Location = new Point(329, 331);
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.Size = new Size(138, 38);
			this.pictureBox16.TabIndex = 2;
			this.pictureBox16.TabStop = false;
			this.pictureBox16.Click += new EventHandler(this.pictureBox16_Click);
			// 
			// imgShedulingSettings_1
			// 
			this.imgShedulingSettings_1.Cursor = Cursors.Hand;
			this.imgShedulingSettings_1.Image = AppResources.btnShedulingSettings;
			this.imgShedulingSettings_1.Location = new Point(382, 16);
			this.imgShedulingSettings_1.Name = "imgShedulingSettings_1";
			this.imgShedulingSettings_1.Size = new Size(77, 33);
			this.imgShedulingSettings_1.TabIndex = 1;
			this.imgShedulingSettings_1.TabStop = false;
			this.imgShedulingSettings_1.Click += new EventHandler(this.imgShedulingSettings_Click);
			// 
			// imgGeneralSettings1
			// 
			this.imgGeneralSettings1.Cursor = Cursors.Hand;
			this.imgGeneralSettings1.Image = AppResources.btnGeneralSettings;
			this.imgGeneralSettings1.Location = new Point(184, 16);
			this.imgGeneralSettings1.Name = "imgGeneralSettings1";
			this.imgGeneralSettings1.Size = new Size(107, 33);
			this.imgGeneralSettings1.TabIndex = 0;
			this.imgGeneralSettings1.TabStop = false;
			this.imgGeneralSettings1.Click += new EventHandler(this.imgGeneralSettings1_Click);
			// 
			// panelSettings2
			// 
			this.panelSettings2.BackgroundImage = ((Image)(resources.GetObject("panelSettings2.BackgroundImage")));
			this.panelSettings2.Controls.Add(this.label7);
			this.panelSettings2.Controls.Add(this.pictureBox3);
			this.panelSettings2.Controls.Add(this.imgIgnoreListSettings_2);
			this.panelSettings2.Controls.Add(this.imgGeneralSettings_2);
			this.panelSettings2.Cursor = Cursors.Default;
			this.panelSettings2.Location = new Point(195, 92);
			this.panelSettings2.Name = "panelSettings2";
			this.panelSettings2.Size = new Size(489, 386);
			this.panelSettings2.TabIndex = 9;
			this.panelSettings2.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = Color.Transparent;
			this.label7.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label7.Location = new Point(25, 25);
			this.label7.Name = "label7";
			this.label7.Size = new Size(65, 18);
			this.label7.TabIndex = 3;
			this.label7.Text = "Settings";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Cursor = Cursors.Hand;
			this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new Point(175, 184);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(139, 35);
			this.pictureBox3.TabIndex = 2;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click_1);
			// 
			// imgIgnoreListSettings_2
			// 
			this.imgIgnoreListSettings_2.Cursor = Cursors.Hand;
			this.imgIgnoreListSettings_2.Image = AppResources.btnIgnoreListSettings;
			this.imgIgnoreListSettings_2.Location = new Point(296, 16);
			this.imgIgnoreListSettings_2.Name = "imgIgnoreListSettings_2";
			this.imgIgnoreListSettings_2.Size = new Size(81, 33);
			this.imgIgnoreListSettings_2.TabIndex = 1;
			this.imgIgnoreListSettings_2.TabStop = false;
			this.imgIgnoreListSettings_2.Click += new EventHandler(this.imgIgnoreListSettings_Click);
			// 
			// imgGeneralSettings_2
			// 
			this.imgGeneralSettings_2.Cursor = Cursors.Hand;
			this.imgGeneralSettings_2.Image = AppResources.btnGeneralSettings;
			this.imgGeneralSettings_2.Location = new Point(184, 16);
			this.imgGeneralSettings_2.Name = "imgGeneralSettings_2";
			this.imgGeneralSettings_2.Size = new Size(107, 33);
			this.imgGeneralSettings_2.TabIndex = 0;
			this.imgGeneralSettings_2.TabStop = false;
			this.imgGeneralSettings_2.Click += new EventHandler(this.imgGeneralSettings1_Click);
			// 
			// panelBackup0
			// 
			this.panelBackup0.BackgroundImage = AppResources.imgBackup_0;
			this.panelBackup0.Controls.Add(this.panelNoBackups);
			this.panelBackup0.Controls.Add(this.label1);
			this.panelBackup0.Controls.Add(this.textBox3);
			this.panelBackup0.Controls.Add(this.pictureBox20);
			this.panelBackup0.Controls.Add(this.pictureBox19);
			this.panelBackup0.Controls.Add(this.gvBackup);
			this.panelBackup0.Location = new Point(195, 92);
			this.panelBackup0.Name = "panelBackup0";
			this.panelBackup0.Size = new Size(489, 386);
			this.panelBackup0.TabIndex = 10;
			this.panelBackup0.Visible = false;
			// 
			// panelNoBackups
			// 
			this.panelNoBackups.BackColor = Color.Transparent;
			this.panelNoBackups.Controls.Add(this.label17);
			this.panelNoBackups.Controls.Add(this.label16);
			this.panelNoBackups.Location = new Point(25, 86);
			this.panelNoBackups.Name = "panelNoBackups";
			this.panelNoBackups.Size = new Size(434, 93);
			this.panelNoBackups.TabIndex = 29;
			this.panelNoBackups.Visible = false;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = Color.Transparent;
			this.label17.Location = new Point(8, 42);
			this.label17.Name = "label17";
			this.label17.Size = new Size(421, 13);
			this.label17.TabIndex = 1;
			this.label17.Text = "Backups are created automatically each time you fix your registry with Registry Defence.";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = Color.Transparent;
			this.label16.Location = new Point(114, 17);
			this.label16.Name = "label16";
			this.label16.Size = new Size(189, 13);
			this.label16.TabIndex = 0;
			this.label16.Text = "Currently you have no backups stored.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new Point(25, 25);
			this.label1.Name = "label1";
			this.label1.Size = new Size(61, 18);
			this.label1.TabIndex = 28;
			this.label1.Text = "Backup";
			// 
			// textBox3
			// 
			this.textBox3.AccessibleRole = AccessibleRole.None;
			this.textBox3.BackColor = Color.White;
			this.textBox3.BorderStyle = BorderStyle.None;
			this.textBox3.CausesValidation = false;
			this.textBox3.Cursor = Cursors.Arrow;
			this.textBox3.Enabled = false;
			this.textBox3.Font = new Font("Arial", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
			this.textBox3.ForeColor = Color.Gray;
			this.textBox3.Location = new Point(29, 267);
			this.textBox3.Multiline = true;
			this.textBox3.Name = "textBox3";
			this.textBox3.ReadOnly = true;
			this.textBox3.Size = new Size(427, 51);
			this.textBox3.TabIndex = 27;
			this.textBox3.Text = "We recommend that you use caution when restoring the registry as it can affect the functionality of your software. Use this feature only when you need to restore to a previous working state.";
			// 
			// pictureBox20
			// 
			this.pictureBox20.Cursor = Cursors.Hand;
			this.pictureBox20.Image = ((Image)(resources.GetObject("pictureBox20.Image")));
			this.pictureBox20.Location = new Point(381, 334);
			this.pictureBox20.Name = "pictureBox20";
			this.pictureBox20.Size = new Size(84, 36);
			this.pictureBox20.TabIndex = 6;
			this.pictureBox20.TabStop = false;
			this.pictureBox20.Click += new EventHandler(this.pictureBox20_Click);
			// 
			// pictureBox19
			// 
			this.pictureBox19.Cursor = Cursors.Hand;
			this.pictureBox19.Image = ((Image)(resources.GetObject("pictureBox19.Image")));
			this.pictureBox19.Location = new Point(289, 334);
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.Size = new Size(83, 36);
			this.pictureBox19.TabIndex = 5;
			this.pictureBox19.TabStop = false;
			this.pictureBox19.Click += new EventHandler(this.pictureBox19_Click);
			// 
			// gvBackup
			// 
			this.gvBackup.AllowUserToAddRows = false;
			this.gvBackup.AllowUserToDeleteRows = false;
			this.gvBackup.AllowUserToResizeRows = false;
			this.gvBackup.BackgroundColor = SystemColors.Window;
			this.gvBackup.BorderStyle = BorderStyle.None;
			this.gvBackup.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.gvBackup.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			backupHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			backupHeaderStyle.BackColor = SystemColors.ControlLightLight;
			backupHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			backupHeaderStyle.ForeColor = SystemColors.WindowText;
			backupHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			backupHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			backupHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gvBackup.ColumnHeadersDefaultCellStyle = backupHeaderStyle;
			this.gvBackup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvBackup.GridColor = SystemColors.ControlLight;
			this.gvBackup.Location = new Point(30, 60);
			this.gvBackup.MultiSelect = false;
			this.gvBackup.Name = "gvBackup";
			this.gvBackup.ReadOnly = true;
			backupRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			backupRowHeaderStyle.BackColor = SystemColors.ControlLightLight;
			backupRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			backupRowHeaderStyle.ForeColor = SystemColors.WindowText;
			backupRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			backupRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			backupRowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gvBackup.RowHeadersDefaultCellStyle = backupRowHeaderStyle;
			this.gvBackup.RowHeadersVisible = false;
			this.gvBackup.RowTemplate.Resizable = DataGridViewTriState.False;
			this.gvBackup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gvBackup.Size = new Size(435, 152);
			this.gvBackup.TabIndex = 4;
			this.gvBackup.CellContentClick += new DataGridViewCellEventHandler(this.gvBackup_CellContentClick);
			// 
			// panelStartup0
			// 
			this.panelStartup0.BackgroundImage = ((Image)(resources.GetObject("panelStartup0.BackgroundImage")));
			this.panelStartup0.Controls.Add(this.label13);
			this.panelStartup0.Controls.Add(this.textBox2);
			this.panelStartup0.Controls.Add(this.pictureBox13);
			this.panelStartup0.Controls.Add(this.pbEnabling);
			this.panelStartup0.Controls.Add(this.pictureBox11);
			this.panelStartup0.Controls.Add(this.pictureBox10);
			this.panelStartup0.Controls.Add(this.gwStartUp);
			this.panelStartup0.Location = new Point(195, 92);
			this.panelStartup0.Name = "panelStartup0";
			this.panelStartup0.Size = new Size(489, 386);
			this.panelStartup0.TabIndex = 11;
			this.panelStartup0.Visible = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = Color.Transparent;
			this.label13.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label13.Location = new Point(25, 25);
			this.label13.Name = "label13";
			this.label13.Size = new Size(160, 18);
			this.label13.TabIndex = 27;
			this.label13.Text = "Manage Startup Items";
			// 
			// textBox2
			// 
			this.textBox2.AccessibleRole = AccessibleRole.None;
			this.textBox2.BackColor = Color.White;
			this.textBox2.BorderStyle = BorderStyle.None;
			this.textBox2.CausesValidation = false;
			this.textBox2.Cursor = Cursors.Arrow;
			this.textBox2.Enabled = false;
			this.textBox2.Font = new Font("Arial", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
			this.textBox2.ForeColor = Color.Gray;
			this.textBox2.Location = new Point(27, 313);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new Size(427, 37);
			this.textBox2.TabIndex = 26;
			this.textBox2.Text = "You can choose which applications are launched when you start your computer. Select an item and click a button to enable, disable, or remove it.";
			this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
			// 
			// pictureBox13
			// 
			this.pictureBox13.Cursor = Cursors.Hand;
			this.pictureBox13.Image = AppResources.imgRemoveSelected;
			this.pictureBox13.Location = new Point(343, 225);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new Size(126, 39);
			this.pictureBox13.TabIndex = 4;
			this.pictureBox13.TabStop = false;
			this.pictureBox13.Click += new EventHandler(this.pictureBox13_Click);
			// 
			// pbEnabling
			// 
			this.pbEnabling.Cursor = Cursors.Hand;
			this.pbEnabling.Image = AppResources.imgDisableSelected;
			this.pbEnabling.Location = new Point(200, 225);
			this.pbEnabling.Name = "pbEnabling";
			this.pbEnabling.Size = new Size(126, 39);
			this.pbEnabling.TabIndex = 3;
			this.pbEnabling.TabStop = false;
			this.pbEnabling.Click += new EventHandler(this.pictureBox12_Click);
			// 
			// pictureBox11
			// 
			this.pictureBox11.Cursor = Cursors.Hand;
			this.pictureBox11.Image = AppResources.imgDisableAll;
			this.pictureBox11.Location = new Point(104, 225);
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new Size(90, 39);
			this.pictureBox11.TabIndex = 2;
			this.pictureBox11.TabStop = false;
			this.pictureBox11.Click += new EventHandler(this.pictureBox11_Click);
			// 
			// pictureBox10
			// 
			this.pictureBox10.Cursor = Cursors.Hand;
			this.pictureBox10.Image = AppResources.imgEnableAll;
			this.pictureBox10.Location = new Point(16, 225);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new Size(82, 39);
			this.pictureBox10.TabIndex = 1;
			this.pictureBox10.TabStop = false;
			this.pictureBox10.Click += new EventHandler(this.pictureBox10_Click);
			// 
			// gwStartUp
			// 
			this.gwStartUp.AllowUserToAddRows = false;
			this.gwStartUp.AllowUserToDeleteRows = false;
			this.gwStartUp.AllowUserToResizeRows = false;
			this.gwStartUp.BackgroundColor = SystemColors.Window;
			this.gwStartUp.BorderStyle = BorderStyle.None;
			this.gwStartUp.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.gwStartUp.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			startUpHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			startUpHeaderStyle.BackColor = SystemColors.ControlLightLight;
			startUpHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			startUpHeaderStyle.ForeColor = SystemColors.WindowText;
			startUpHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			startUpHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			startUpHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gwStartUp.ColumnHeadersDefaultCellStyle = startUpHeaderStyle;
			this.gwStartUp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gwStartUp.GridColor = SystemColors.ControlLight;
			this.gwStartUp.Location = new Point(30, 60);
			this.gwStartUp.MultiSelect = false;
			this.gwStartUp.Name = "gwStartUp";
			this.gwStartUp.ReadOnly = true;
			startUpRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			startUpRowHeaderStyle.BackColor = SystemColors.ControlLightLight;
			startUpRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			startUpRowHeaderStyle.ForeColor = SystemColors.WindowText;
			startUpRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			startUpRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			startUpRowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gwStartUp.RowHeadersDefaultCellStyle = startUpRowHeaderStyle;
			this.gwStartUp.RowHeadersVisible = false;
			this.gwStartUp.RowTemplate.Resizable = DataGridViewTriState.False;
			this.gwStartUp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gwStartUp.Size = new Size(429, 150);
			this.gwStartUp.TabIndex = 0;
			this.gwStartUp.SelectionChanged += new EventHandler(this.gwStartUp_SelectionChanged);
			// 
			// panelResults0
			// 
			this.panelResults0.BackgroundImage = ((Image)(resources.GetObject("panelResults0.BackgroundImage")));
			this.panelResults0.Controls.Add(this.lblErrorsFixed);
			this.panelResults0.Controls.Add(this.lblErrorsFound);
			this.panelResults0.Controls.Add(this.pbFix);
			this.panelResults0.Controls.Add(this.lblRes);
			this.panelResults0.Controls.Add(this.label12);
			this.panelResults0.Controls.Add(this.gvResults);
			this.panelResults0.Location = new Point(195, 92);
			this.panelResults0.Name = "panelResults0";
			this.panelResults0.Size = new Size(489, 386);
			this.panelResults0.TabIndex = 12;
			this.panelResults0.Visible = false;
			// 
			// lblErrorsFixed
			// 
			this.lblErrorsFixed.AutoSize = true;
			this.lblErrorsFixed.BackColor = Color.Transparent;
			this.lblErrorsFixed.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.lblErrorsFixed.ForeColor = Color.Green;
			this.lblErrorsFixed.Location = new Point(303, 321);
			this.lblErrorsFixed.Name = "lblErrorsFixed";
			this.lblErrorsFixed.Size = new Size(67, 20);
			this.lblErrorsFixed.TabIndex = 8;
			this.lblErrorsFixed.Text = "label16";
			// 
			// lblErrorsFound
			// 
			this.lblErrorsFound.AutoSize = true;
			this.lblErrorsFound.BackColor = Color.Transparent;
			this.lblErrorsFound.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.lblErrorsFound.ForeColor = Color.Red;
			this.lblErrorsFound.Location = new Point(36, 321);
			this.lblErrorsFound.Name = "lblErrorsFound";
			this.lblErrorsFound.Size = new Size(67, 20);
			this.lblErrorsFound.TabIndex = 7;
			this.lblErrorsFound.Text = "label16";
			// 
			// pbFix
			// 
			this.pbFix.Cursor = Cursors.Hand;
			this.pbFix.Image = AppResources.btnFixGreen;
			this.pbFix.Location = new Point(358, 316);
			this.pbFix.Name = "pbFix";
			this.pbFix.Size = new Size(96, 31);
			this.pbFix.TabIndex = 6;
			this.pbFix.TabStop = false;
			this.pbFix.Click += new EventHandler(this.pbFix_Click);
			// 
			// lblRes
			// 
			this.lblRes.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblRes.AutoSize = true;
			this.lblRes.BackColor = Color.Transparent;
			this.lblRes.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblRes.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblRes.Location = new Point(320, 27);
			this.lblRes.Name = "lblRes";
			this.lblRes.Size = new Size(52, 16);
			this.lblRes.TabIndex = 5;
			this.lblRes.Text = "label15";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = Color.Transparent;
			this.label12.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label12.Location = new Point(25, 25);
			this.label12.Name = "label12";
			this.label12.Size = new Size(59, 18);
			this.label12.TabIndex = 4;
			this.label12.Text = "Results";
			// 
			// gvResults
			// 
			this.gvResults.AllowUserToAddRows = false;
			this.gvResults.AllowUserToDeleteRows = false;
			this.gvResults.AllowUserToResizeRows = false;
			this.gvResults.BackgroundColor = SystemColors.Window;
			this.gvResults.BorderStyle = BorderStyle.None;
			this.gvResults.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.gvResults.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			resultsHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			resultsHeaderStyle.BackColor = SystemColors.ControlLightLight;
			resultsHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			resultsHeaderStyle.ForeColor = SystemColors.WindowText;
			resultsHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			resultsHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			resultsHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gvResults.ColumnHeadersDefaultCellStyle = resultsHeaderStyle;
			this.gvResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvResults.GridColor = SystemColors.ControlLight;
			this.gvResults.Location = new Point(30, 60);
			this.gvResults.MultiSelect = false;
			this.gvResults.Name = "gvResults";
			this.gvResults.ReadOnly = true;
			resultsRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			resultsRowHeaderStyle.BackColor = SystemColors.ControlLightLight;
			resultsRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			resultsRowHeaderStyle.ForeColor = SystemColors.WindowText;
			resultsRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			resultsRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			resultsRowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.gvResults.RowHeadersDefaultCellStyle = resultsRowHeaderStyle;
			this.gvResults.RowHeadersVisible = false;
			this.gvResults.RowTemplate.Height = 18;
			this.gvResults.RowTemplate.Resizable = DataGridViewTriState.False;
			this.gvResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gvResults.Size = new Size(433, 250);
			this.gvResults.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Cursor = Cursors.Hand;
			this.pictureBox1.Image = AppResources.imgClose;
			this.pictureBox1.Location = new Point(675, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(15, 14);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Cursor = Cursors.Hand;
			this.pictureBox2.Image = AppResources.imgMinimize;
			this.pictureBox2.Location = new Point(659, 3);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(15, 14);
			this.pictureBox2.TabIndex = 14;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
			// 
			// pbRegister
			// 
			this.pbRegister.Cursor = Cursors.Hand;
			this.pbRegister.Image = AppResources.imgRegister;
			this.pbRegister.Location = new Point(538, 46);
			this.pbRegister.Name = "pbRegister";
			this.pbRegister.Size = new Size(57, 31);
			this.pbRegister.TabIndex = 15;
			this.pbRegister.TabStop = false;
			this.pbRegister.Click += new EventHandler(this.pictureBox3_Click);
			// 
			// pbAfterReg
			// 
			this.pbAfterReg.Image = AppResources.imgSplitter;
			this.pbAfterReg.Location = new Point(593, 46);
			this.pbAfterReg.Name = "pbAfterReg";
			this.pbAfterReg.Size = new Size(2, 31);
			this.pbAfterReg.TabIndex = 16;
			this.pbAfterReg.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Cursor = Cursors.Hand;
			this.pictureBox5.Image = AppResources.imgHelp;
			this.pictureBox5.Location = new Point(595, 46);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new Size(44, 31);
			this.pictureBox5.TabIndex = 17;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Click += new EventHandler(this.pictureBox5_Click);
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = AppResources.imgSplitter;
			this.pictureBox6.Location = new Point(637, 46);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new Size(2, 31);
			this.pictureBox6.TabIndex = 18;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Cursor = Cursors.Hand;
			this.pictureBox7.Image = AppResources.imgAbout;
			this.pictureBox7.Location = new Point(639, 46);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new Size(57, 31);
			this.pictureBox7.TabIndex = 19;
			this.pictureBox7.TabStop = false;
			this.pictureBox7.Click += new EventHandler(this.pictureBox7_Click);
			// 
			// updateTimer
			// 
			this.updateTimer.Interval = 50;
			this.updateTimer.Tick += new EventHandler(this.timer1_Tick);
			// 
			// dsStartUp
			// 
			this.dsStartUp.DataSetName = "NewDataSet";
			this.dsStartUp.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsStartUp.Tables.AddRange(new DataTable[] {
				this.StartUpTable,
				this.dataTable1,
				this.dataTable2,
				this.dataTable3});
			// 
			// StartUpTable
			// 
			this.StartUpTable.Columns.AddRange(new DataColumn[] {
				this.dataColumn1,
				this.dataColumn2,
				this.dataColumn3,
				this.dataColumn4});
			this.StartUpTable.TableName = "StartUpTable";
			this.dataColumn1.ColumnName = "Program";
			this.dataColumn2.Caption = "File Name";
			this.dataColumn2.ColumnName = "FileName";
			this.dataColumn3.Caption = "Location";
			this.dataColumn3.ColumnName = "Location";
			this.dataColumn4.Caption = "Status";
			this.dataColumn4.ColumnName = "Status";
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new DataColumn[] {
				this.dataColumn5,
				this.dataColumn6,
				this.dataColumn7,
				this.dataColumn8});
			this.dataTable1.TableName = "ResultsTable";
			this.dataColumn5.ColumnName = "Name";
			this.dataColumn6.ColumnName = "Errors";
			this.dataColumn7.ColumnName = "Cleaned";
			this.dataColumn8.ColumnName = "Ignored";
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new DataColumn[] {
				this.dataColumn9,
				this.dataColumn10});
			this.dataTable2.TableName = "IgnoreTable";
			this.dataColumn9.ColumnName = "Category";
			this.dataColumn10.ColumnName = "Key";
			// 
			// dataTable3
			// 
			this.dataTable3.Columns.AddRange(new DataColumn[] {
				this.dataColumn11,
				this.dataColumn12});
			this.dataTable3.TableName = "BackupTable";
			this.dataColumn11.ColumnName = "Backup";
			this.dataColumn12.ColumnName = "Date";
			// 
			// panelScan2
			// 
			this.panelScan2.BackgroundImage = AppResources.imgScan_2;
			this.panelScan2.Controls.Add(this.pictureBox21);
			this.panelScan2.Controls.Add(this.lblLastScan2);
			this.panelScan2.Controls.Add(this.label14);
			this.panelScan2.Controls.Add(this.lblLastScan);
			this.panelScan2.Controls.Add(this.pictureBox4);
			this.panelScan2.Controls.Add(this.panelErrors);
			this.panelScan2.Controls.Add(this.pictureBox14);
			this.panelScan2.Controls.Add(this.lblHeader);
			this.panelScan2.Location = new Point(195, 92);
			this.panelScan2.Name = "panelScan2";
			this.panelScan2.Size = new Size(489, 386);
			this.panelScan2.TabIndex = 20;
			this.panelScan2.Visible = false;
			// 
			// pictureBox21
			// 
			this.pictureBox21.Image = AppResources.alert;
			this.pictureBox21.Location = new Point(25, 25);
			this.pictureBox21.Name = "pictureBox21";
			this.pictureBox21.Size = new Size(20, 20);
			this.pictureBox21.TabIndex = 40;
			this.pictureBox21.TabStop = false;
			// 
			// lblLastScan2
			// 
			this.lblLastScan2.AutoSize = true;
			this.lblLastScan2.BackColor = Color.Transparent;
			this.lblLastScan2.Location = new Point(33, 283);
			this.lblLastScan2.Name = "lblLastScan2";
			this.lblLastScan2.Size = new Size(0, 13);
			this.lblLastScan2.TabIndex = 39;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = Color.Transparent;
			this.label14.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label14.Location = new Point(370, 25);
			this.label14.Name = "label14";
			this.label14.Size = new Size(84, 18);
			this.label14.TabIndex = 38;
			this.label14.Text = "Step 3 of 3";
			// 
			// lblLastScan
			// 
			this.lblLastScan.AutoSize = true;
			this.lblLastScan.BackColor = Color.Transparent;
			this.lblLastScan.ForeColor = Color.Red;
			this.lblLastScan.Location = new Point(36, 64);
			this.lblLastScan.Name = "lblLastScan";
			this.lblLastScan.Size = new Size(0, 13);
			this.lblLastScan.TabIndex = 5;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Cursor = Cursors.Hand;
			this.pictureBox4.Image = AppResources.imgRetry;
			this.pictureBox4.Location = new Point(16, 326);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(100, 37);
			this.pictureBox4.TabIndex = 4;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Click += new EventHandler(this.pictureBox4_Click);
			// 
			// panelErrors
			// 
			this.panelErrors.AutoScroll = true;
			this.panelErrors.BackColor = Color.White;
			this.panelErrors.Location = new Point(30, 64);
			this.panelErrors.Name = "panelErrors";
			this.panelErrors.Size = new Size(408, 210);
			this.panelErrors.TabIndex = 3;
			// 
			// pictureBox14
			// 
			this.pictureBox14.Cursor = Cursors.Hand;
			this.pictureBox14.Image = AppResources.btnFix;
			this.pictureBox14.Location = new Point(320, 326);
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new Size(147, 43);
			this.pictureBox14.TabIndex = 1;
			this.pictureBox14.TabStop = false;
			this.pictureBox14.Click += new EventHandler(this.pictureBox14_Click);
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.BackColor = Color.Transparent;
			this.lblHeader.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblHeader.Location = new Point(48, 25);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new Size(181, 18);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "Errors selected for repair";
			// 
			// panelScan3
			// 
			this.panelScan3.BackgroundImage = AppResources.imgScan_2;
			this.panelScan3.Controls.Add(this.label3);
			this.panelScan3.Controls.Add(this.pbFixing);
			this.panelScan3.Controls.Add(this.label2);
			this.panelScan3.Location = new Point(195, 92);
			this.panelScan3.Name = "panelScan3";
			this.panelScan3.Size = new Size(489, 386);
			this.panelScan3.TabIndex = 21;
			this.panelScan3.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label3.Location = new Point(29, 57);
			this.label3.Name = "label3";
			this.label3.Size = new Size(89, 18);
			this.label3.TabIndex = 2;
			this.label3.Text = "Please wait";
			// 
			// pbFixing
			// 
			this.pbFixing.Location = new Point(39, 270);
			this.pbFixing.Name = "pbFixing";
			this.pbFixing.Size = new Size(405, 23);
			this.pbFixing.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new Point(27, 26);
			this.label2.Name = "label2";
			this.label2.Size = new Size(95, 18);
			this.label2.TabIndex = 0;
			this.label2.Text = "Fixing errors";
			// 
			// fixTimer
			// 
			this.fixTimer.Interval = 50;
			this.fixTimer.Tick += new EventHandler(this.fixTimer_Tick);
			// 
			// panelAbout0
			// 
			this.panelAbout0.BackgroundImage = AppResources.imgAbout_0;
			this.panelAbout0.Controls.Add(this.label19);
			this.panelAbout0.Controls.Add(this.label18);
			this.panelAbout0.Controls.Add(this.qtb3);
			this.panelAbout0.Controls.Add(this.qtb2);
			this.panelAbout0.Controls.Add(this.qtb1);
			this.panelAbout0.Controls.Add(this.pictureBox18);
			this.panelAbout0.Controls.Add(this.pictureBox17);
			this.panelAbout0.Location = new Point(195, 92);
			this.panelAbout0.Name = "panelAbout0";
			this.panelAbout0.Size = new Size(489, 386);
			this.panelAbout0.TabIndex = 22;
			this.panelAbout0.Visible = false;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = Color.Transparent;
			this.label19.Location = new Point(281, 182);
			this.label19.Name = "label19";
			this.label19.Size = new Size(10, 13);
			this.label19.TabIndex = 7;
			this.label19.Text = "-";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = Color.Transparent;
			this.label18.Location = new Point(204, 182);
			this.label18.Name = "label18";
			this.label18.Size = new Size(10, 13);
			this.label18.TabIndex = 6;
			this.label18.Text = "-";
			// 
			// qtb3
			// 
			this.qtb3.CharacterCasing = CharacterCasing.Upper;
			this.qtb3.Location = new Point(294, 179);
			this.qtb3.MaxCharacters = 5;
			this.qtb3.Name = "qtb3";
			this.qtb3.Size = new Size(64, 20);
			this.qtb3.TabIndex = 5;
			this.qtb3.GoNextEvent += new Desktop.Components.QueuedTextBox.GoNextEventHandler(this.qtb3_GoNextEvent);
			// 
			// qtb2
			// 
			this.qtb2.CharacterCasing = CharacterCasing.Upper;
			this.qtb2.Location = new Point(214, 179);
			this.qtb2.MaxCharacters = 5;
			this.qtb2.Name = "qtb2";
			this.qtb2.Size = new Size(64, 20);
			this.qtb2.TabIndex = 4;
			// 
			// qtb1
			// 
			this.qtb1.CharacterCasing = CharacterCasing.Upper;
			this.qtb1.Location = new Point(139, 179);
			this.qtb1.MaxCharacters = 5;
			this.qtb1.Name = "qtb1";
			this.qtb1.Size = new Size(64, 20);
			this.qtb1.TabIndex = 3;
			// 
			// pictureBox18
			// 
			this.pictureBox18.Cursor = Cursors.Hand;
			this.pictureBox18.Image = ((Image)(resources.GetObject("pictureBox18.Image")));
			this.pictureBox18.Location = new Point(153, 101);
			this.pictureBox18.Name = "pictureBox18";
			this.pictureBox18.Size = new Size(170, 40);
			this.pictureBox18.TabIndex = 2;
			this.pictureBox18.TabStop = false;
			this.pictureBox18.Click += new EventHandler(this.pictureBox18_Click);
			// 
			// pictureBox17
			// 
			this.pictureBox17.Cursor = Cursors.Hand;
			this.pictureBox17.Image = AppResources.imgSubmit;
			this.pictureBox17.Location = new Point(378, 170);
			this.pictureBox17.Name = "pictureBox17";
			this.pictureBox17.Size = new Size(76, 38);
			this.pictureBox17.TabIndex = 1;
			this.pictureBox17.TabStop = false;
			this.pictureBox17.Click += new EventHandler(this.pictureBox17_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.ForeColor = Color.White;
			this.label4.Location = new Point(15, 448);
			this.label4.Name = "label4";
			this.label4.Size = new Size(60, 13);
			this.label4.TabIndex = 23;
			this.label4.Text = "Version 4.1";
			// 
			// panelScan4
			// 
			this.panelScan4.BackgroundImage = AppResources.imgScan_3;
			this.panelScan4.BackgroundImageLayout = ImageLayout.None;
			this.panelScan4.Controls.Add(this.pictureBox15);
			this.panelScan4.Controls.Add(this.label15);
			this.panelScan4.Controls.Add(this.lblCongratulations);
			this.panelScan4.Location = new Point(195, 92);
			this.panelScan4.Name = "panelScan4";
			this.panelScan4.Size = new Size(489, 386);
			this.panelScan4.TabIndex = 24;
			this.panelScan4.Visible = false;
			// 
			// pictureBox15
			// 
			this.pictureBox15.Cursor = Cursors.Hand;
			this.pictureBox15.Image = AppResources.btnNext;
			this.pictureBox15.InitialImage = AppResources.btnNext;
			this.pictureBox15.Location = new Point(382, 326);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new Size(85, 40);
			this.pictureBox15.TabIndex = 38;
			this.pictureBox15.TabStop = false;
			this.pictureBox15.Click += new EventHandler(this.pictureBox15_Click_1);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = Color.Transparent;
			this.label15.Location = new Point(113, 170);
			this.label15.Name = "label15";
			this.label15.Size = new Size(264, 13);
			this.label15.TabIndex = 37;
			this.label15.Text = "LanmeVo found no more errors on your system!";
			// 
			// lblCongratulations
			// 
			this.lblCongratulations.AutoSize = true;
			this.lblCongratulations.BackColor = Color.Transparent;
			this.lblCongratulations.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblCongratulations.Location = new Point(25, 25);
			this.lblCongratulations.Name = "lblCongratulations";
			this.lblCongratulations.Size = new Size(117, 18);
			this.lblCongratulations.TabIndex = 1;
			this.lblCongratulations.Text = "Congratulations";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = AppResources.bg2;
			this.ClientSize = new Size(704, 494);
			this.ControlBox = false;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pictureBox7);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pbAfterReg);
			this.Controls.Add(this.pbRegister);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.imgMiddle);
			this.Controls.Add(this.imgResults);
			this.Controls.Add(this.imgStartup);
			this.Controls.Add(this.imgBackup);
			this.Controls.Add(this.imgSettings);
			this.Controls.Add(this.imgScan);
			this.Controls.Add(this.panelAbout0);
			this.Controls.Add(this.panelSettings0);
			this.Controls.Add(this.panelScan1);
			this.Controls.Add(this.panelScan0);
			this.Controls.Add(this.panelResults0);
			this.Controls.Add(this.panelStartup0);
			this.Controls.Add(this.panelScan3);
			this.Controls.Add(this.panelScan4);
			this.Controls.Add(this.panelScan2);
			this.Controls.Add(this.panelBackup0);
			this.Controls.Add(this.panelSettings2);
			this.Controls.Add(this.panelSettings1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new Size(704, 494);
			this.MinimumSize = new Size(704, 494);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "LanmeVo";
			this.Load += new EventHandler(this.MainForm_Load);
			this.MouseUp += new MouseEventHandler(this.MainForm_MouseUp);
			this.Shown += new EventHandler(this.MainForm_Shown);
			this.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
			this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
			this.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
			((ISupportInitialize)(this.imgScan)).EndInit();
			((ISupportInitialize)(this.imgSettings)).EndInit();
			((ISupportInitialize)(this.imgBackup)).EndInit();
			((ISupportInitialize)(this.imgStartup)).EndInit();
			((ISupportInitialize)(this.imgResults)).EndInit();
			((ISupportInitialize)(this.imgMiddle)).EndInit();
			this.panelScan0.ResumeLayout(false);
			this.panelScan0.PerformLayout();
			((ISupportInitialize)(this.imgStart)).EndInit();
			this.panelScan1.ResumeLayout(false);
			this.panelScan1.PerformLayout();
			((ISupportInitialize)(this.imgScanningTotal)).EndInit();
			((ISupportInitialize)(this.pictureBox9)).EndInit();
			((ISupportInitialize)(this.pbNext)).EndInit();
			((ISupportInitialize)(this.imgScanning10)).EndInit();
			((ISupportInitialize)(this.imgScanning9)).EndInit();
			((ISupportInitialize)(this.imgScanning8)).EndInit();
			((ISupportInitialize)(this.imgScanning7)).EndInit();
			((ISupportInitialize)(this.imgScanning6)).EndInit();
			((ISupportInitialize)(this.imgScanning5)).EndInit();
			((ISupportInitialize)(this.imgScanning4)).EndInit();
			((ISupportInitialize)(this.imgScanning3)).EndInit();
			((ISupportInitialize)(this.imgScanning2)).EndInit();
			((ISupportInitialize)(this.imgScanning1)).EndInit();
			((ISupportInitialize)(this.imgScanning0)).EndInit();
			this.panelSettings0.ResumeLayout(false);
			this.panelSettings0.PerformLayout();
			((ISupportInitialize)(this.pictureBox22)).EndInit();
			((ISupportInitialize)(this.pictureBox8)).EndInit();
			((ISupportInitialize)(this.imgShedulingSettings)).EndInit();
			((ISupportInitialize)(this.imgIgnoreListSettings)).EndInit();
			this.panelSettings1.ResumeLayout(false);
			this.panelSettings1.PerformLayout();
			((ISupportInitialize)(this.pictureBox12)).EndInit();
			((ISupportInitialize)(this.gvIgnore)).EndInit();
			((ISupportInitialize)(this.pictureBox16)).EndInit();
			((ISupportInitialize)(this.imgShedulingSettings_1)).EndInit();
			((ISupportInitialize)(this.imgGeneralSettings1)).EndInit();
			this.panelSettings2.ResumeLayout(false);
			this.panelSettings2.PerformLayout();
			((ISupportInitialize)(this.pictureBox3)).EndInit();
			((ISupportInitialize)(this.imgIgnoreListSettings_2)).EndInit();
			((ISupportInitialize)(this.imgGeneralSettings_2)).EndInit();
			this.panelBackup0.ResumeLayout(false);
			this.panelBackup0.PerformLayout();
			this.panelNoBackups.ResumeLayout(false);
			this.panelNoBackups.PerformLayout();
			((ISupportInitialize)(this.pictureBox20)).EndInit();
			((ISupportInitialize)(this.pictureBox19)).EndInit();
			((ISupportInitialize)(this.gvBackup)).EndInit();
			this.panelStartup0.ResumeLayout(false);
			this.panelStartup0.PerformLayout();
			((ISupportInitialize)(this.pictureBox13)).EndInit();
			((ISupportInitialize)(this.pbEnabling)).EndInit();
			((ISupportInitialize)(this.pictureBox11)).EndInit();
			((ISupportInitialize)(this.pictureBox10)).EndInit();
			((ISupportInitialize)(this.gwStartUp)).EndInit();
			this.panelResults0.ResumeLayout(false);
			this.panelResults0.PerformLayout();
			((ISupportInitialize)(this.pbFix)).EndInit();
			((ISupportInitialize)(this.gvResults)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pbRegister)).EndInit();
			((ISupportInitialize)(this.pbAfterReg)).EndInit();
			((ISupportInitialize)(this.pictureBox5)).EndInit();
			((ISupportInitialize)(this.pictureBox6)).EndInit();
			((ISupportInitialize)(this.pictureBox7)).EndInit();
			((ISupportInitialize)(this.dsStartUp)).EndInit();
			((ISupportInitialize)(this.StartUpTable)).EndInit();
			((ISupportInitialize)(this.dataTable1)).EndInit();
			((ISupportInitialize)(this.dataTable2)).EndInit();
			((ISupportInitialize)(this.dataTable3)).EndInit();
			this.panelScan2.ResumeLayout(false);
			this.panelScan2.PerformLayout();
			((ISupportInitialize)(this.pictureBox21)).EndInit();
			((ISupportInitialize)(this.pictureBox4)).EndInit();
			((ISupportInitialize)(this.pictureBox14)).EndInit();
			this.panelScan3.ResumeLayout(false);
			this.panelScan3.PerformLayout();
			this.panelAbout0.ResumeLayout(false);
			this.panelAbout0.PerformLayout();
			((ISupportInitialize)(this.pictureBox18)).EndInit();
			((ISupportInitialize)(this.pictureBox17)).EndInit();
			this.panelScan4.ResumeLayout(false);
			this.panelScan4.PerformLayout();
			((ISupportInitialize)(this.pictureBox15)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
