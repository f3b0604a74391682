// Stand-in for the client framework (Ice.Lib.Framework, Ice.Lib.ExceptionBox), the host that loads the screen: Epi controls on plain WinForms controls, views, the procedure transaction and a base form with the host's toolbar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Erp.Adapters;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;

namespace Ice.Lib
{
    public static class ExceptionBox
    {
        /// <summary>
        /// With no form open, this stub writes the whole exception to standard error instead of
        /// showing a box as Epicor's ExceptionBox does.
        /// </summary>
        public static void Show(Exception ex)
        {
            if (Application.OpenForms.Count > 0)
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                Console.Error.WriteLine(ex);
        }
    }
}

namespace Ice.Lib.Framework
{
    public class EpiBasePanel : UserControl
    {
        public string EpiGuid;
        public UltraDockManager TabDockManager;
    }

    public class EpiDockManagerPanel : UserControl
    {
        protected UltraDockManager baseDockManager = new UltraDockManager();
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class EpiLabel : Label
    {
        public Infragistics.Win.Appearance Appearance;
        public string EpiGuid;
    }

    public class EpiTextBox : TextBox, ISupportInitialize
    {
        public Infragistics.Win.Appearance Appearance;
        public string DBColumn;
        public string EpiBinding;
        public string EpiGuid;
        public string EpiLabel;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class EpiButton : Button
    {
        public string DBColumn;
        public string EpiBinding;
        public string EpiGuid;
        public DefaultableBoolean UseOsThemes;
    }

    public class EpiUltraCombo : ComboBox, ISupportInitialize
    {
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode;
        public string DBColumn;
        public UltraGridLayout DisplayLayout = new UltraGridLayout();
        public string EpiBinding;
        public string EpiGuid;
        public string EpiLabel;
        public bool RetrieveOnActivate;

        public new UltraComboStyle DropDownStyle
        {
            set { base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class EpiDataView
    {
        public DataView dataView;

        public DataRow Row
        {
            get { return dataView.Count > 0 ? dataView[0].Row : null; }
        }
    }

    public abstract class EpiProcedureTrans
    {
        public EpiDataView ReportParmsView = new EpiDataView();
        private Dictionary<string, EpiDataView> views = new Dictionary<string, EpiDataView>();
        private List<Action> refreshers = new List<Action>();

        public EpiProcedureTrans(object Sender)
        {
            EpiBaseForm form = Sender as EpiBaseForm;
            if (form != null)
                form.EpiTrans = this;
        }

        public virtual void TransactionLoad()
        {
        }

        protected void PreTransactionLoad(object sender)
        {
        }

        protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
        {
            view.dataView = new DataView(table);
            view.dataView.ListChanged += delegate { Refresh(); };
            views[name] = view;
        }

        protected bool GetNewParameters()
        {
            return adapterGetNewParameters();
        }

        // Binds each control with an EpiBinding "View.Column" to that column of the view's row.
        public void BindControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                BindControls(control);
                EpiButton button = control as EpiButton;
                EpiTextBox text = control as EpiTextBox;
                EpiUltraCombo combo = control as EpiUltraCombo;
                if (button != null)
                    button.Click += delegate { OnButtonClick(button.EpiBinding); };
                if (text != null)
                {
                    text.TextChanged += delegate { SetValue(text.EpiBinding, text.Text); };
                    refreshers.Add(delegate { string value = Convert.ToString(GetValue(text.EpiBinding)); if (text.Text != value) text.Text = value; });
                }
                if (combo != null)
                {
                    combo.DisplayMember = "Value";
                    combo.ValueMember = "Key";
                    // In this stub every combo is filled with the agent's schedules, whatever its
                    // binding.
                    combo.DataSource = new List<KeyValuePair<long, string>>(SystemAgent.Schedules);
                    combo.SelectedValueChanged += delegate { SetValue(combo.EpiBinding, combo.SelectedValue); };
                    refreshers.Add(delegate { object value = GetValue(combo.EpiBinding); if (value != null) combo.SelectedValue = value; });
                }
            }
        }

        internal void Refresh()
        {
            foreach (Action refresh in refreshers)
                refresh();
        }

        private object GetValue(string binding)
        {
            string[] parts = binding.Split('.');
            DataRow row = views[parts[0]].Row;
            return row == null ? null : row[parts[1]];
        }

        private void SetValue(string binding, object value)
        {
            string[] parts = binding.Split('.');
            DataRow row = views[parts[0]].Row;
            if (row != null && value != null && !row[parts[1]].Equals(value))
                row[parts[1]] = value;
        }

        // The host's actions: a server's error is shown, not thrown.
        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        public void Clear()
        {
            Run(delegate { adapterClearDataSets(); GetNewParameters(); });
        }

        public void Submit()
        {
            Run(delegate
            {
                DataRow row = ReportParmsView.Row;
                adapterSubmitToAgent((string)row["AgentID"], (long)row["AgentSchedNum"], (int)row["AgentTaskNum"]);
            });
        }

        public void RunDirect()
        {
            Run(adapterRunDirect);
        }

        public void SaveToProcessSet()
        {
            Run(delegate { adapterGetParamTaskDef(); adapterSaveProcessTask(); });
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            Run(delegate { adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum); });
        }

        public string GetTokenList(string tokenDataType)
        {
            return adapterGetTokenList(tokenDataType);
        }

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract bool adapterGetNewParameters();
        protected abstract void OnButtonClick(string EpiBinding);
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();
    }

    public class EpiBaseForm : Form
    {
        public EpiProcedureTrans EpiTrans;
        private ToolStrip toolbar = new ToolStrip();

        public EpiBaseForm()
        {
            toolbar.Items.Add("Submit", null, delegate { EpiTrans.Submit(); });
            toolbar.Items.Add("Run Direct", null, delegate { EpiTrans.RunDirect(); });
            toolbar.Items.Add("Clear", null, delegate { EpiTrans.Clear(); });
            toolbar.Items.Add("Save to Process Set", null, delegate { EpiTrans.SaveToProcessSet(); });
            Controls.Add(toolbar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            toolbar.SendToBack();
            EpiTrans.BindControls(this);
            EpiTrans.Refresh();
        }
    }
}
