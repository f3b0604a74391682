/*
 * A process window: it builds its transaction, passing itself, before the designer layout adds one
 * panel that fills the form. It starts the transaction's load when the form loads, and it answers
 * the transaction's file-name request with a save dialog.
 */
using System;
using System.Windows.Forms;

namespace Erp.UI.Proc.RefreshOrderRelQty
{
    public class RefreshOrderRelQtyForm : Ice.Lib.Framework.EpiBaseForm
    {
        private Transaction trans;
        private MainPanel mainPanel1;

        public RefreshOrderRelQtyForm()
        {
            trans = new Transaction(this);
            InitializeComponent();
            trans.FileNameClick += new Transaction.FileNameBtnHandler(this.trans_FileNameClick);
        }

        private void InitializeComponent()
        {
            this.mainPanel1 = new Erp.UI.Proc.RefreshOrderRelQty.MainPanel();
            this.SuspendLayout();
            this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.Name = "mainPanel1";
            this.ClientSize = new System.Drawing.Size(550, 135);
            this.Controls.Add(this.mainPanel1);
            this.Name = "RefreshOrderRelQtyForm";
            this.Text = "Refresh Order Release Quantities";
            this.Load += new System.EventHandler(this.RefreshOrderRelQtyForm_Load);
            this.ResumeLayout(false);
        }

        private void RefreshOrderRelQtyForm_Load(object sender, EventArgs e)
        {
            trans.TransactionLoad();
        }

        private void trans_FileNameClick()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // On Cancel the row keeps its LogFilename.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    trans.ReportParmsView.Row["LogFilename"] = dialog.FileName;
            }
        }
    }
}
