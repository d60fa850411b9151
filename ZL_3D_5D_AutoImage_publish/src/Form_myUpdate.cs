/*
 * Checks for a newer release when the form loads, installs it if one exists, then starts the main
 * program. The form's Load handler stores the install and temp paths and starts the first
 * background worker, which compares the local and server versions. Its completion handler either
 * starts the second worker to run the update, starts the main program, or closes the form. The
 * workers and handlers share the needUpdate, isClose, updateInfo and version fields, so the check
 * must finish before the update runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZL_3D_5D_AutoImage_publish
{
    public class Form_myUpdate : Form
    {
        private BackgroundWorker backgroundWorker1;
        private Label label_myshow;
        private BackgroundWorker backgroundWorker_update;
        private Label label1;
        private LinkLabel linkLabel_exit;
        private IContainer components = null;

        /// <summary>
        /// Local version number, read from softVer.xml in basePath.
        /// </summary>
        long currVer;
        long newestVer;
        /// <summary>
        /// Server version text; it is turned into newestVer and later written back to softVer.xml
        /// after a successful update.
        /// </summary>
        string newestVer_str;
        bool needUpdate;
        string basePath;//软件本身路径
        string downPath;//临时下载路径

        /// <summary>
        /// Set to "Y" only where the local version can't be read or is invalid, so the main program
        /// is not started.
        /// </summary>
        string isClose = "N";//是否要关闭窗口
        /// <summary>
        /// Holds the message of the first exception in AppUpdate; the update completion handler
        /// shows it when it is not empty.
        /// </summary>
        string updateInfo = "";//显示更新异常信息
        public Form_myUpdate()
        {
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.backgroundWorker1 = new BackgroundWorker();
            this.label_myshow = new Label();
            this.backgroundWorker_update = new BackgroundWorker();
            this.label1 = new Label();
            this.linkLabel_exit = new LinkLabel();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label_myshow
            // 
            this.label_myshow.AutoSize = true;
            this.label_myshow.Location = new Point(38, 43);
            this.label_myshow.Name = "label_myshow";
            this.label_myshow.Size = new Size(113, 12);
            this.label_myshow.TabIndex = 3;
            this.label_myshow.Text = "正在检测更新......";
            // 
            // backgroundWorker_update
            // 
            this.backgroundWorker_update.DoWork += new DoWorkEventHandler(this.backgroundWorker_update_DoWork);
            this.backgroundWorker_update.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_update_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = FlatStyle.Popup;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(0, 0, 192);
            this.label1.Location = new Point(32, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(174, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "【彩霸王】自动更新升级模式";
            // 
            // linkLabel_exit
            // 
            this.linkLabel_exit.AutoSize = true;
            this.linkLabel_exit.Location = new Point(265, 9);
            this.linkLabel_exit.Name = "linkLabel_exit";
            this.linkLabel_exit.Size = new Size(29, 12);
            this.linkLabel_exit.TabIndex = 5;
            this.linkLabel_exit.TabStop = true;
            this.linkLabel_exit.Text = "退出";
            this.linkLabel_exit.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_exit_LinkClicked);
            // 
            // Form_myUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(306, 74);
            this.Controls.Add(this.linkLabel_exit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_myshow);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "Form_myUpdate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "【彩霸王】乾坤定位大师";
            this.Load += new EventHandler(this.Form_myUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form_myUpdate_Load(object sender, EventArgs e)
        {

            basePath = Application.StartupPath;
            // Downloads go to the shared application data folder, not the install folder.
            downPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            backgroundWorker1.RunWorkerAsync();
        }

        private bool isAvailableNet()
        {
            Microsoft.VisualBasic.Devices.ServerComputer myComputer = new Microsoft.VisualBasic.Devices.ServerComputer();
            if (myComputer.Network.IsAvailable) return true; else return false;
        }
        /// <summary>
        /// 判断是否需要升级
        /// </summary>
        /// <returns></returns>
        private bool need_start_Update()
        {
            // Starts true and is cleared by each case that rules out an update, so it stays true
            // only when the network is up and currVer < newestVer.
            bool isNeed = true;
            if (!(isAvailableNet()))
            {
                isNeed = false;//未能检测到互联网网络
            }
            else
            {
                try
                {
                    //获取当前版本：先获取本地当前版本号.检验本地版本是否需要升级

                    currVer = UpDateOperate.GetVerToInt_client(UpDateOperate.ReadVer(basePath + "\\softVer.xml"));
                }
                catch (Exception err1)
                {
                    MessageBox.Show(err1.Message);
                    isClose = "Y";
                    isNeed = false;
                    return isNeed;
                }
                try
                {
                    // A server failure returns false without setting isClose, so the main program
                    // still starts offline.
                    newestVer_str = UpDateOperate.GetVerFromServer();//互联网版本号
                }
                catch (Exception err2)
                {
                    string wrMsg = "Err_YM1" + err2.Message;
                    MessageBox.Show("未能检测到最新版本信息！" + wrMsg);
                    isNeed = false;
                    return isNeed;
                }

                try
                {
                    newestVer = UpDateOperate.GetVerToInt_server(newestVer_str);
                }
                catch (Exception err3)
                {
                    MessageBox.Show("Err_convert！" + err3.Message);
                    isClose = "Y";
                    isNeed = false;
                    return isNeed;
                }

                // Compares the two numbers: 3 and 5 give an update, 5 and 5 give none, and 6 and 5
                // mean the local version is ahead, so the form closes.
                if(!(currVer <= newestVer))
                {
                    MessageBox.Show("版本信息错误！请卸载软件后重装");
                    isClose = "Y";
                    isNeed = false;
                }
                else
                {
                    if (currVer == newestVer)
                    {
                        isNeed = false;
                    }
                }                
            }

            return isNeed;
        }

        private void AppUpdate()
        {
            try
            {
               //升级流程
               //step1: 先下载升级包到，32位环境下Common AppData路径，64位操作系统的相应目录
               UpDateOperate.DownFile("http://downloads.example/Download/softupdate/updateZL35D.exe", downPath + "\\updateZL35D.exe");

               //step2：执行update程序
               UpDateOperate.ExecuteDec(downPath, "updateZL35D.exe");
               // The steps run in order, so any exception skips the rest, including the version
               // write. softVer.xml keeps the old number and the next launch tries again.
               UpDateOperate.DeleteFolder(basePath + "\\memo");
               UpDateOperate.DeleteFile(basePath + "\\ZL_3D_5D_AutoImage.dll");
               UpDateOperate.CopyDirectory(basePath, downPath + "\\updateZL35D");
               UpDateOperate.DeleteFolder(downPath + "\\updateZL35D");
               UpDateOperate.DeleteFile(downPath + "\\updateZL35D.exe");

               UpDateOperate.UpdateVer(basePath + "\\softVer.xml", newestVer_str);
            }
            catch (Exception err)
            {
                updateInfo = err.Message;
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the result is read only in the completion handler.
            needUpdate = need_start_Update();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (needUpdate)
            {
                label_myshow.Text = "发现新版本，正在升级.....";
                updateInfo = "";
                backgroundWorker_update.RunWorkerAsync();
            }
            else
            {
                // No update is needed here: a clean check starts the main program, while a bad
                // local or converted version closes the form.
                if (isClose == "N")
                    StartMain();
                else
                    Close();
            }
        }


        private void StartMain()
        {
            InitBaseData();
            this.Visible = false;
            // Hides this form, then calls the main program's entry point and closes this form once
            // that call returns.
            ZL_3D_5D_AutoImage.Program.Main();
            this.Close();

        }
        private void InitBaseData()
        {
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // Removing first stops Add from adding a second DataPath entry; the value always
            // points to the database under the startup folder.
            config.AppSettings.Settings.Remove("DataPath");
            config.AppSettings.Settings.Add("DataPath", Application.StartupPath + @"\AppData\Lottery3D.mdb");
            config.Save();
            // Reloads appSettings so later reads in this process see the saved DataPath.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
        }

        private void backgroundWorker_update_DoWork(object sender, DoWorkEventArgs e)
        {
            AppUpdate();
        }

        private void backgroundWorker_update_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The main program starts even when the update failed; the message is shown first.
            if (updateInfo != "") MessageBox.Show(updateInfo, "提示");
            try
            {
                StartMain();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void linkLabel_exit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Close();
        }

    }
}
