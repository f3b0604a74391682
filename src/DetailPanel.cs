/*
 * Lays out the process's parameter panel: a group box holding a log-file text box with a button
 * beside it, and a schedule drop-down list, each bound to a field of the ReportParam view. The
 * button shares the text box's LogFilename binding, and Transaction.OnButtonClick uses that
 * binding to recognise its click.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Erp.UI.Proc.RefreshOrderRelQty
{
    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
        private Ice.Lib.Framework.EpiGroupBox grpMain;
        public Ice.Lib.Framework.EpiUltraCombo cboSchedule;
        private Ice.Lib.Framework.EpiLabel lblSchedule;
        public Ice.Lib.Framework.EpiTextBox txtLogFile;
        private Ice.Lib.Framework.EpiLabel lblLogFile;
        public Ice.Lib.Framework.EpiButton btnPath;
        private System.ComponentModel.IContainer components;

        public DetailPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then always lets the base
        /// panel release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set and resumed once every control is
        /// configured.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            this.grpMain = new Ice.Lib.Framework.EpiGroupBox();
            this.txtLogFile = new Ice.Lib.Framework.EpiTextBox();
            this.lblLogFile = new Ice.Lib.Framework.EpiLabel();
            this.btnPath = new Ice.Lib.Framework.EpiButton();
            this.lblSchedule = new Ice.Lib.Framework.EpiLabel();
            this.cboSchedule = new Ice.Lib.Framework.EpiUltraCombo();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.txtLogFile);
            this.grpMain.Controls.Add(this.lblLogFile);
            this.grpMain.Controls.Add(this.btnPath);
            this.grpMain.Controls.Add(this.lblSchedule);
            this.grpMain.Controls.Add(this.cboSchedule);
            this.grpMain.EpiGuid = "5c107b9c-a16e-4904-bd8b-b8dd1c58bfa6";
            this.grpMain.Location = new System.Drawing.Point(8, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(537, 85);
            this.grpMain.TabIndex = 21;
            // 
            // txtLogFile
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.txtLogFile.Appearance = appearance1;
            this.txtLogFile.AutoSize = false;
            this.txtLogFile.DBColumn = "LogFilename";
            this.txtLogFile.EpiBinding = "ReportParam.LogFilename";
            this.txtLogFile.EpiGuid = "aed8eebe-9245-43d5-8073-7d2a0c9518e9";
            this.txtLogFile.EpiLabel = "lblLogFile";
            this.txtLogFile.Location = new System.Drawing.Point(161, 21);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(208, 20);
            this.txtLogFile.TabIndex = 8;
            // 
            // lblLogFile
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblLogFile.Appearance = appearance2;
            this.lblLogFile.EpiGuid = "4a517212-d39f-4982-bc49-1cbf5ff76211";
            this.lblLogFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblLogFile.Location = new System.Drawing.Point(37, 21);
            this.lblLogFile.Name = "lblLogFile";
            this.lblLogFile.Size = new System.Drawing.Size(120, 20);
            this.lblLogFile.TabIndex = 7;
            resources.ApplyResources(this.lblLogFile, "lblLogFile");
            // 
            // btnPath
            // 
            this.btnPath.DBColumn = "LogFilename";
            this.btnPath.EpiBinding = "ReportParam.LogFilename";
            this.btnPath.EpiGuid = "667edf23-dfc1-44f0-9255-34319ad39bb1";
            this.btnPath.Location = new System.Drawing.Point(379, 20);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(72, 22);
            this.btnPath.TabIndex = 9;
            resources.ApplyResources(this.btnPath, "btnPath");
            this.btnPath.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblSchedule
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblSchedule.Appearance = appearance3;
            this.lblSchedule.EpiGuid = "5632f1f3-b16c-4dc1-a25b-86676c2ecc7d";
            this.lblSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSchedule.Location = new System.Drawing.Point(58, 49);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(96, 20);
            this.lblSchedule.TabIndex = 0;
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            // 
            // cboSchedule
            // 
            this.cboSchedule.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboSchedule.DBColumn = "AgentSchedNum";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboSchedule.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cboSchedule.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXPCommandButton;
            this.cboSchedule.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboSchedule.EpiBinding = "ReportParam.AgentSchedNum";
            this.cboSchedule.EpiGuid = "def32c72-7c48-4a9b-8907-522ee72b7015";
            this.cboSchedule.EpiLabel = "lblSchedule";
            this.cboSchedule.Location = new System.Drawing.Point(161, 49);
            this.cboSchedule.Name = "cboSchedule";
            this.cboSchedule.RetrieveOnActivate = false;
            this.cboSchedule.Size = new System.Drawing.Size(208, 22);
            this.cboSchedule.TabIndex = 1;
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpMain);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(550, 90);
            this.Controls.SetChildIndex(this.grpMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
