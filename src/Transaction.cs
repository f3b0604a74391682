/*
 * Links the process's UI to RefreshOrderRelQtyAdapter. TransactionLoad creates the adapter, binds
 * the ReportParam view to the adapter's parameter table, connects the adapter and requests fresh
 * parameters. The overridden adapter methods then forward running, agent submission, task saving,
 * token lookup and clearing to that adapter. Running, submitting and saving each call preSubmit
 * first. A button click whose binding is the log-file field is turned into the FileNameClick
 * event.
 */
using System;
using Ice.Lib.Framework;
using Ice.Lib;

namespace Erp.UI.Proc.RefreshOrderRelQty
{
    public class Transaction : Ice.Lib.Framework.EpiProcedureTrans
    {
        //Constructor
        public Transaction(Object Sender)
            : base(Sender)
        {
        }

        #region Properties 
        #endregion

        #region Delegates
        public delegate void OkBtnHandler();

        public delegate void FileNameBtnHandler();
        #endregion

        #region Transaction Events 
        public event FileNameBtnHandler FileNameClick;

        #endregion

        #region Adapter

        /// <summary>
        /// Assigned only in TransactionLoad; every wrapper below dereferences it, so those wrappers
        /// depend on TransactionLoad having run first.
        /// </summary>
        Erp.Adapters.RefreshOrderRelQtyAdapter adapter;
        #endregion

        #region Transaction Framework Methods 
        public override void TransactionLoad()
        {
            // The adapter must exist before the next steps, because loadEpiDataView reads
            // adapter.ReportData.
            adapter = new Erp.Adapters.RefreshOrderRelQtyAdapter(this);
            PreTransactionLoad(this);
            loadEpiDataView(ReportParmsView, "ReportParam", adapter.ReportData.RefreshOrderRelQtyParam, false);
            adapter.BOConnect();
            GetNewParameters();
            // Parameters are loaded only when GetNewParameters left at least one ReportParam row;
            // an empty view skips this step.
            if (ReportParmsView.dataView.Count > 0)
                this.loadParms();
        }

        private void clearFilters()
        {
        }

        //Custom Methods
        public void loadParms()
        {
            clearFilters();
        }
        #endregion

        #region Adapter Wrapper Methods 
        protected override String adapterGetTokenList(String tokenDataType)
        {
            return adapter.GetTokenList(tokenDataType);
        }

        //Adapter Wrapper Method
        protected override void adapterRunDirect()
        {
            preSubmit();
            adapter.RunDirect();
        }

        //Adapter Wrapper Method
        protected override void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            preSubmit();
            adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
        }

        //Adapter Wrapper Method
        protected override void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
        }

        //Adapter Wrapper Method
        protected override void adapterClearDataSets()
        {
            // A failure while clearing is shown in an exception box rather than passed on; the
            // other wrappers let adapter exceptions propagate.
            try
            {
                adapter.clearData();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        private void preSubmit()
        {
        }
        #endregion

        #region Get New Parameters
        protected override bool adapterGetNewParameters()
        {
            // Filters are cleared before the adapter fetches a new parameter row, and the
            // adapter's boolean result is returned unchanged.
            clearFilters();
            return adapter.GetNewParameters();
        }

        #endregion

        #region Events
        protected override void OnButtonClick(string EpiBinding)
        {
            // An exact string match against the binding that both txtLogFile and btnPath carry;
            // clicks with any other binding are ignored.
            if (EpiBinding == "ReportParam.LogFilename")
            {
                this.OnFileNameClick();
            }
        }

        protected virtual void OnFileNameClick()
        {
            // With no subscriber the event field is null, so the check keeps the click from
            // throwing.
            if (FileNameClick != null)
            {
                FileNameClick();
            }
        }

        #endregion


        protected override void adapterGetParamTaskDef()
        {
            adapter.GetParamTaskDef();
        }

        protected override void adapterSaveProcessTask()
        {
            // preSubmit runs before saving, just as it does before a direct run or an agent
            // submission.
            preSubmit();
            adapter.SaveProcessTask();
        }
    }
}
