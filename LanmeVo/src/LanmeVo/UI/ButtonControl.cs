/*
 * ErrorsList renders the scan results of eleven analyzers into a panel as collapsible groups, each
 * with a three-state group checkbox, per-result checkboxes and "ignore" links. Every click handler
 * reads the analyzer index and result index back from the clicked control's Name, changes the
 * scanner's result lists, then rebuilds the whole panel. ButtonControl tracks the current tab
 * (selectedBox) and sub-screen (screen). It shows the form panel named "panel" + tab + screen,
 * swaps tab images, and fills the data grids before a panel appears. scanScreen remembers the last
 * Scan sub-screen so that coming back to the Scan tab restores it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using PCheckbox;
using LanmeVo.Settings;
using Logger;
using LanmeVo.BLL;

namespace LanmeVo.UI {
    public class ErrorsList {
        private Scanner scanner;
        private Panel panel;
        /// <summary>
        /// One flag per analyzer index 0 to 10, matching the fixed loop in draw.
        /// </summary>
        private bool[] expanded;
        private ToolTip tp = new ToolTip();
        /// <summary>
        /// Starts empty, so the first draw has nothing to dispose.
        /// </summary>
        private Control[] removed = new Control[0];
        /// <summary>
        /// Draws at once; panel.Parent must hold a control named lblHeader, because draw writes the
        /// summary there.
        /// </summary>
        public ErrorsList(Scanner scanner, Panel panel) {
            this.scanner = scanner;
            this.panel = panel;
            this.expanded = new bool[11];
            for (int i = 0; i < 11; i++) {
                expanded[i] = false;
            }
            draw();
        }

        /// <summary>
        /// Rebuilds every row from the scanner's current results. A group row is 25 high on a 26
        /// step, a description row 15 on 16, and a checkbox row 20 on 21. With one expanded
        /// analyzer holding two results, the group sits at 0, the rows at 26, 42, 63 and 79, and
        /// the next group at 100.
        /// </summary>
        private void draw() {
            // The controls are disposed one draw after their removal, as a click on one of them
            // draws again and must end before it is disposed.
            foreach (Control c in removed) c.Dispose();
            // The current controls are kept for disposal on the next draw before the panel is
            // cleared.
            removed = new Control[panel.Controls.Count];
            panel.Controls.CopyTo(removed, 0);
            // Tooltips are cleared because every key label is about to be recreated.
            tp.RemoveAll();
            panel.Controls.Clear();
            int cur_height = 0;
            int selected_errors = 0;
            int total_errors = 0;
            for (int i = 0; i < 11; i++) {
                // Analyzers with no results get no row, but their expanded flag is kept for when
                // results return.
                if (scanner.getAnalyzer(i).getResults().Count > 0) {
                    Panel p = new Panel();
                    p.Height = 25;
                    p.Width = 390;
                    PictureBox pb = new PictureBox();
                    pb.Width = 13;
                    pb.Height = 13;
                    // The analyzer index follows the nine-character prefix, which pb_Click strips
                    // with Substring(9).
                    pb.Name = "btnExpand" + i.ToString();
                    if (!expanded[i]) {
                        pb.Image = AppResources.imgExpand;
                    } else {
                        pb.Image = AppResources.imgInpand;
                    }
                    p.Controls.Add(pb);
                    pb.Left = 3;
                    pb.Top = 5;
                    pb.Cursor = Cursors.Hand;
                    pb.Click += new EventHandler(pb_Click);

                    int selected = 0;
                    for (int j = 0; j < scanner.getAnalyzer(i).getResults().Count; j++) {
                        selected += scanner.getAnalyzer(i).getResults()[j].Active ? 1 : 0;
                    }

                    PictureBox pbc = new PictureBox();
                    pbc.Width = 15;
                    pbc.Height = 15;
                    // The eight-character prefix plus the index is parsed by pbc_Click. Result
                    // checkboxes share the prefix but add "_j" and use a different handler.
                    pbc.Name = "btnCheck" + i.ToString();
                    // No active results gives empty, all active gives green, anything in between
                    // gives the partial image. For example, 2 of 5 active gives partial and the
                    // count label reads "2/5".
                    if (selected == 0) {
                        pbc.Image = AppResources.checkboxEmpty;
                    } else if (selected == scanner.getAnalyzer(i).getResults().Count) {
                        pbc.Image = AppResources.checkboxGreen;
                    } else {
                        pbc.Image = AppResources.checkboxPart;
                    }
                    p.Controls.Add(pbc);
                    pbc.Left = 20;
                    pbc.Top = 4;

                    pbc.Click += new EventHandler(pbc_Click);

                    Label nameLabel = new Label();
                    p.Controls.Add(nameLabel);
                    nameLabel.Text = scanner.getAnalyzer(i).Name;
                    nameLabel.Top = 5;
                    nameLabel.Left = 40;
                    nameLabel.Width = 180;

                    Label selectedLabel = new Label();
                    p.Controls.Add(selectedLabel);
                    selectedLabel.Text = "Selected";
                    selectedLabel.Top = 5;
                    selectedLabel.Left = 335;
                    selectedLabel.Font = new Font(selectedLabel.Font, FontStyle.Bold);
                    selectedLabel.AutoSize = true;

                    Label countLabel = new Label();
                    p.Controls.Add(countLabel);
                    countLabel.Text = selected.ToString() + "/" + scanner.getAnalyzer(i).getResults().Count.ToString();
                    countLabel.Top = 5;
                    countLabel.Left = 300;
                    countLabel.AutoSize = true;
                    // Totals cover only analyzers that have results and feed the header text at
                    // the end.
                    total_errors += scanner.getAnalyzer(i).getResults().Count;
                    selected_errors += selected;

                    panel.Controls.Add(p);
                    p.Top = cur_height;
                    cur_height += 26;

                    // Result rows are added directly to the outer panel, below their group, not
                    // inside the group panel.
                    if (expanded[i]) {
                        for (int j = 0; j < scanner.getAnalyzer(i).getResults().Count; j++) {
                            Panel p1 = new Panel();
                            p1.Height = 15;
                            p1.Width = 390;
                            Label descriptionLabel = new Label();
                            p1.Controls.Add(descriptionLabel);
                            descriptionLabel.Text = scanner.getAnalyzer(i).getResults()[j].Description;
                            descriptionLabel.Top = 1;
                            descriptionLabel.Left = 40;
                            descriptionLabel.ForeColor = Color.Red;
                            panel.Controls.Add(p1);
                            p1.Top = cur_height;
                            cur_height += 16;

                            Panel p2 = new Panel();
                            p2.Height = 20;
                            p2.Width = 390;
                            PictureBox ppbc = new PictureBox();
                            ppbc.Width = 15;
                            ppbc.Height = 15;
                            // Encodes both indices, for example btnCheck2_4, which ppbc_Click
                            // splits at the underscore.
                            ppbc.Name = "btnCheck" + i.ToString() + "_" + j.ToString();


                            if (scanner.getAnalyzer(i).getResults()[j].Active) {
                                ppbc.Image = AppResources.checkboxGreen;
                            } else {
                                ppbc.Image = AppResources.checkboxEmpty;
                            }
                            p2.Controls.Add(ppbc);
                            ppbc.Left = 20;
                            ppbc.Top = 1;

                            ppbc.Click += new EventHandler(ppbc_Click);

                            Label keyLabel = new Label();
                            p2.Controls.Add(keyLabel);
                            // Key and Value are joined with no separator. The tooltip repeats the
                            // same text, since the label is only 260 wide.
                            keyLabel.Text = scanner.getAnalyzer(i).getResults()[j].Key +
                                scanner.getAnalyzer(i).getResults()[j].Value;
                            keyLabel.Top = 2;
                            keyLabel.Left = 40;
                            keyLabel.Width = 260;

                            tp.SetToolTip(keyLabel, scanner.getAnalyzer(i).getResults()[j].Key +
                                scanner.getAnalyzer(i).getResults()[j].Value);


                            LinkLabel ignoreLink = new LinkLabel();
                            p2.Controls.Add(ignoreLink);
                            ignoreLink.Text = "ignore";
                            // The index pair follows the nine-character "lblIgnore" prefix read by
                            // llab_Click.
                            ignoreLink.Name = "lblIgnore" + i.ToString() + "_" + j.ToString();
                            ignoreLink.Top = 2;
                            ignoreLink.Left = 300;
                            ignoreLink.Width = 40;
                            ignoreLink.LinkColor = Color.Lime;

                            ignoreLink.Click += new EventHandler(llab_Click);


                            panel.Controls.Add(p2);
                            p2.Top = cur_height;
                            cur_height += 21;

                        }
                    }
                }
            }

        // For example, "3 of 7 Errors Selected for Repair", counted over all shown analyzers.
        panel.Parent.Controls["lblHeader"].Text = selected_errors.ToString() +
            " of " + total_errors.ToString() + " Errors Selected for Repair";
        }

        /// <summary>
        /// For lblIgnore3_12, s is "3_12", so i is 3 and j is 12. The result's key is added to
        /// Ignores under the analyzer's name, the result is removed and counted as ignored. The
        /// redraw then renames the remaining rows so their indices match the shortened list again.
        /// </summary>
        void llab_Click(object sender, EventArgs e) {
            LinkLabel llab = sender as LinkLabel;
            string s = llab.Name.Substring(9);
            int i = int.Parse(s.Substring(0, s.IndexOf("_")));
            int j = int.Parse(s.Substring(s.LastIndexOf("_") + 1));
            global::Analyzers.LanmeVo.Utils.Ignores.add(scanner.getAnalyzer(i).getResults()[j].Key,
                scanner.getAnalyzer(i).Name);
            scanner.getAnalyzer(i).getResults().RemoveAt(j);
            scanner.getAnalyzer(i).Ignored += 1;
            draw();
        }

        /// <summary>
        /// Everything after the ten-character prefix is parsed as one analyzer index. Each of that
        /// analyzer's results is added to Ignores and counted, then the list is emptied.
        /// </summary>
        void ignore_Click(object sender, EventArgs e) {
            LinkLabel lbl = sender as LinkLabel;
            string name = lbl.Name.Substring(10);
            int n = int.Parse(name);
            for (int i = 0; i < scanner.getAnalyzer(n).getResults().Count; i++) {
                global::Analyzers.LanmeVo.Utils.Ignores.add(scanner.getAnalyzer(n).getResults()[i].Key,
                    scanner.getAnalyzer(n).Name);
                scanner.getAnalyzer(n).Ignored += 1;
            }
            scanner.getAnalyzer(n).getResults().Clear();
            draw();
        }
        private void redraw() {


        }

        /// <summary>
        /// Toggles a single result's Active flag; for btnCheck2_4 that is result 4 of analyzer 2.
        /// </summary>
        private void ppbc_Click(object sender, EventArgs e) {
            PictureBox pb = sender as PictureBox;
            string name = pb.Name.Substring(8);
            int i = int.Parse(name.Substring(0, name.IndexOf("_")));//first
            int j = int.Parse(name.Substring(name.LastIndexOf("_") + 1));//second
            scanner.getAnalyzer(i).getResults()[j].Active = !scanner.getAnalyzer(i).getResults()[j].Active;
            draw();
        }

        /// <summary>
        /// If every result is active the group is cleared; otherwise, including the partial state,
        /// every result becomes active.
        /// </summary>
        private void pbc_Click(object sender, EventArgs e) {
            PictureBox pb = sender as PictureBox;
            int i = int.Parse(pb.Name.Substring(8));
            int selected = 0;
            for (int j = 0; j < scanner.getAnalyzer(i).getResults().Count; j++) {
                selected += (scanner.getAnalyzer(i).getResults()[j].Active ? 1 : 0);
            }
            if (selected == scanner.getAnalyzer(i).getResults().Count) {
                for (int j = 0; j < scanner.getAnalyzer(i).getResults().Count; j++) {
                    scanner.getAnalyzer(i).getResults()[j].Active = false;
                }
            } else {
                for (int j = 0; j < scanner.getAnalyzer(i).getResults().Count; j++) {
                    scanner.getAnalyzer(i).getResults()[j].Active = true;
                }
            }
            draw();

        }

        /// <summary>
        /// Toggles the group's expanded flag; the redraw swaps the expand image and adds or drops
        /// the result rows.
        /// </summary>
        private void pb_Click(object sender, EventArgs e) {
            PictureBox pb = sender as PictureBox;
            int i = int.Parse(pb.Name.Substring(9));
            expanded[i] = !expanded[i];
            draw();
        }
    }
    public class ButtonControl {
        private MainForm form;
        /// <summary>
        /// Name part of the current tab, used both for image resource names and for panel names.
        /// </summary>
        private string selectedBox;
        /// <summary>
        /// Last Scan sub-screen, restored by selectTab("Scan") while a scan runs or after one has
        /// run.
        /// </summary>
        public string scanScreen;
        private string screen;
        private Scanner scanner;
        private DataSet data;
        private ErrorsList elist;
        public ButtonControl(MainForm form, Scanner scanner, DataSet data) {
            this.form = form;
            this.scanner = scanner;
            this.data = data;
            this.selectedBox = "Scan";
            this.screen = "0";
            this.scanScreen = "0";
        }
        /// <summary>
        /// Each image swap has its own try, so a missing control or image for one tab is logged and
        /// doesn't stop the other swap or the panel change.
        /// </summary>
        public void selectTab(string tabName) {
            try {
                PictureBox p = (PictureBox)form.Controls["img" + selectedBox];
                p.Image = (global::System.Drawing.Image)global::LanmeVo.AppResources.ResourceManager.GetObject("img" + selectedBox);
            } catch (Exception ex) {
                Logger.Logger.Log(ex);
            }
            try {
                PictureBox selected = (PictureBox)form.Controls["img" + tabName];
                selected.Image = (global::System.Drawing.Image)global::LanmeVo.AppResources.ResourceManager.GetObject("img" + tabName + "_selected");
            } catch (Exception ex) {
                Logger.Logger.Log(ex);
            }
            // Not guarded: if imgMiddle is missing, the exception reaches the caller.
            PictureBox middle = (PictureBox)form.Controls["imgMiddle"];
            middle.Image = (global::System.Drawing.Image)global::LanmeVo.AppResources.ResourceManager.GetObject("img" + tabName + "_middle");
            selectedBox = tabName;
            screen = "0";
            // Every tab other than Scan always opens on sub-screen 0.
            if (tabName == "Scan") {
                if (!scanner.is_running() && !scanner.ran) {
                    screen = "0";
                } else {
                    screen = scanScreen;
                }
            }
            selectPanel();
        }
        /// <summary>
        /// The selected tab is skipped so its "_selected" image isn't replaced by the hover or
        /// normal image.
        /// </summary>
        public void hoverTab(string tabName) {
            if (tabName != selectedBox) {
                PictureBox selected = (PictureBox)form.Controls["img" + tabName];
                selected.Image = (global::System.Drawing.Image)global::LanmeVo.AppResources.ResourceManager.GetObject("img" + tabName + "_hover");
            }
        }
        public void outTab(string tabName) {
            if (tabName != selectedBox) {
                PictureBox selected = (PictureBox)form.Controls["img" + tabName];
                selected.Image = (global::System.Drawing.Image)global::LanmeVo.AppResources.ResourceManager.GetObject("img" + tabName);
            }
        }
        /// <summary>
        /// Walks the form's top-level panels and fills and shows the one named "panel" +
        /// selectedBox + screen; for example, Settings with screen "1" gives panelSettings1. Any
        /// other visible panel is stored in deselect, which keeps only the last one found. That
        /// panel is hidden after the loop, once the new panel is already shown.
        /// </summary>
        public void selectPanel() {
            if (selectedBox != "About") {
                // The flag is cleared whenever the current tab is anything but About.
                form.fix_after_key = false;
            }
            Panel deselect = null;
            foreach (Control c in form.Controls) {
                if (c is Panel) {
                    Panel p = (Panel)c;
                    if (p.Name == "panel" + selectedBox + screen) {

                        // The checkboxes are reloaded from the stored options every time the panel
                        // is shown, so unsaved changes are discarded.
                        if (p.Name == "panelSettings0") {
                            (p.Controls["pCheckBox1"] as PCheckBox).Check =
                                Settings.Settings.getBoolOption("RepairShutdown");
                            (p.Controls["pCheckBox2"] as PCheckBox).Check =
                                Settings.Settings.getBoolOption("AutoRepair");
                            (p.Controls["pCheckBox3"] as PCheckBox).Check =
                                Settings.Settings.getBoolOption("CreateRestorePoint");
                            (p.Controls["pCheckBox4"] as PCheckBox).Check =
                                Settings.Settings.getBoolOption("AutoUpdate");
                            (p.Controls["pCheckBox5"] as PCheckBox).Check =
                                Settings.Settings.getBoolOption("UpdateWarn");
                        }
                        if (p.Name == "panelSettings1") {
                            // The ignore table is rebuilt first; its row count in data.Tables[2]
                            // decides between the grid and the hint label.
                            IgnoreListFiller.create(scanner, data);
                            p.Controls["gvIgnore"].Refresh();
                            if (data.Tables[2].Rows.Count == 0) {
                                p.Controls["gvIgnore"].Visible = false;
                                p.Controls["lblIgnoreHint"].Visible = true;
                            } else {
                                p.Controls["gvIgnore"].Visible = true;
                                (p.Controls["gvIgnore"] as DataGridView).Columns[0].Width = 130;
                                (p.Controls["gvIgnore"] as DataGridView).Columns[1].Width = 290;
                                p.Controls["lblIgnoreHint"].Visible = false;
                            }
                        }
                        if (p.Name == "panelBackup0") {
                            BackupsFiller.create(scanner, data);
                            p.Controls["gvBackup"].Refresh();
                            (p.Controls["gvBackup"] as DataGridView).Columns[0].Width = 250;
                            (p.Controls["gvBackup"] as DataGridView).Columns[1].Width = 180;
                            // The row count is read after the rebuild, so an empty backup list
                            // shows the no-backups panel instead.
                            if ((p.Controls["gvBackup"] as DataGridView).RowCount != 0) {
                                p.Controls["gvBackup"].Show();
                                p.Controls["panelNoBackups"].Hide();
                            } else {
                                p.Controls["panelNoBackups"].Show();
                                p.Controls["gvBackup"].Hide();
                            }
                        }
                        if (p.Name == "panelStartup0") {
                            StartupManager.CreateDataSet(data);
                            p.Controls["gwStartUp"].Refresh();
                        }
                        if (p.Name == "panelResults0") {
                            int errors = 0;
                            int fixes = 0;
                            // errors and fixes start at zero and are filled by
                            // ResultsFiller.create through ref.
                            ResultsFiller.create(scanner, data, ref errors, ref fixes);
                            p.Controls["gvResults"].Refresh();
                            (p.Controls["gvResults"] as DataGridView).Columns[0].Width = 250;
                            (p.Controls["gvResults"] as DataGridView).Columns[1].Width = 60;
                            (p.Controls["gvResults"] as DataGridView).Columns[2].Width = 60;
                            (p.Controls["gvResults"] as DataGridView).Columns[3].Width = 60;
                            p.Controls["lblRes"].Text = "Found: " + errors.ToString() + " Fixed: " + fixes.ToString();
                            // Right-aligns the label 20 px from the panel's edge: a 450-wide panel
                            // and a 150-wide label give Left 280.
                            p.Controls["lblRes"].Left = p.Width - p.Controls["lblRes"].Width - 20;

                            Microsoft.Win32.RegistryKey key = global::Analyzers.LanmeVo.Utils.RegistryUtil.GetKey(@"HKLM\SOFTWARE\LanmeVo");
                            string serial = (string)key.GetValue("SerialKey");
                            string scanned = (string)key.GetValue("Scanned");

                            p.Controls["lblErrorsFound"].Show();
                            p.Controls["lblErrorsFixed"].Show();
                            p.Controls["pbFix"].Show();
                            bool reg = global::LanmeVo.BLL.Log.check(serial);
                            // Registered installs see the cleaned count; others see the fix button
                            // instead.
                            if (reg) {
                                p.Controls["pbFix"].Hide();
                                p.Controls["lblErrorsFixed"].Show();
                            } else {
                                p.Controls["pbFix"].Show();
                                p.Controls["lblErrorsFixed"].Hide();
                            }

                            p.Controls["lblErrorsFound"].Text = "Errors found: " + errors.ToString();
                            p.Controls["lblErrorsFixed"].Text = "Errors cleaned: " + fixes.ToString();

                            // Runs after the registration branch, so without a completed scan all
                            // three are hidden whatever the registration state.
                            if (scanned != "yes") {
                                p.Controls["lblErrorsFound"].Hide();
                                p.Controls["lblErrorsFixed"].Hide();
                                p.Controls["pbFix"].Hide();
                            }
                        }
                        p.Show();
                    } else {
                        if (p.Visible) {
                            deselect = p;
                        }
                    }
                }
            }
            // Hiding waits until the loop is done, so the form never has a moment with no panel
            // showing.
            if (deselect != null) {
                deselect.Visible = false;
            }
        }

        /// <summary>
        /// Each set*Page method sets the tab, sub-screen and scanScreen, then shows the panel. Only
        /// setScanPage goes through selectTab, so only it swaps the tab images.
        /// </summary>
        public void setScanningPage() {
            selectedBox = "Scan";
            screen = "1";
            scanScreen = screen;
            selectPanel();
        }

        public void setScanPage() {
            selectedBox = "Scan";
            screen = "0";
            scanScreen = screen;
            selectTab("Scan");
        }

        /// <summary>
        /// Resets scanScreen, so a later selectTab("Scan") reopens the first Scan screen.
        /// </summary>
        public void setResultPage() {
            selectedBox = "Results";
            screen = "0";
            scanScreen = "0";
            selectPanel();
        }

        public void setFixingPage() {
            selectedBox = "Scan";
            screen = "3";
            scanScreen = screen;
            selectPanel();
        }

        /// <summary>
        /// With no errors, the Scan tab shows screen 4 and ran is cleared, so selectTab("Scan")
        /// returns to screen 0 unless a scan is running. Otherwise screen 2 is shown first, and a
        /// new ErrorsList is built over panelErrors, replacing the previous one.
        /// </summary>
        public void setErrorsPage() {
            if (scanner.TotalErrors == 0) {
                selectedBox = "Scan";
                screen = "4";
                scanScreen = "4";
                scanner.ran = false;
                selectPanel();
                return;
            }
            selectedBox = "Scan";
            screen = "2";
            scanScreen = "2";
            selectPanel();
            Panel p = (Panel)form.Controls["panelScan2"];
            Panel panel = (Panel)p.Controls["panelErrors"];
            elist = new ErrorsList(scanner, panel);
            p.Controls["lblLastScan2"].Text = ResultsFiller.info();
        }

        /// <summary>
        /// The parameter hides the field, so this.screen is needed for the assignment.
        /// </summary>
        public void setSettingsPage(string screen) {
            selectedBox = "Settings";
            this.screen = screen;
            selectPanel();
        }
    }
}
