// Stand-in for the server's side of the process (Erp.Adapters.RefreshOrderRelQtyAdapter) with a small in-process system agent: schedules, kept tasks and the run's log. Plain: no order data.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Erp.Adapters
{
    public static class SystemAgent
    {
        public const string ID = "SystemTaskAgent";
        public static readonly Dictionary<long, string> Schedules = new Dictionary<long, string> { { 0, "Now" }, { 1, "Nightly" } };

        // The folder of kept tasks: ERP_AGENT_FOLDER, else SystemAgent under the temp folder.
        public static string Folder
        {
            get { return Environment.GetEnvironmentVariable("ERP_AGENT_FOLDER") ?? Path.Combine(Path.GetTempPath(), "SystemAgent"); }
        }

        public static string TaskFile(string agentID, int agentTaskNum)
        {
            return Path.Combine(Folder, agentID + "-" + agentTaskNum + ".xml");
        }

        // Keeps the parameter row under a new task number.
        public static void Keep(DataTable param, string agentID, long agentSchedNum)
        {
            int agentTaskNum = 1;
            while (File.Exists(TaskFile(agentID, agentTaskNum)))
                agentTaskNum++;
            DataTable task = param.Copy();
            task.Rows[0]["AgentID"] = agentID;
            task.Rows[0]["AgentSchedNum"] = agentSchedNum;
            task.Rows[0]["AgentTaskNum"] = agentTaskNum;
            task.WriteXml(TaskFile(agentID, agentTaskNum), XmlWriteMode.WriteSchema);
        }

        // Runs the process: its log names the run and its parameters.
        public static void Run(DataTable param)
        {
            DataRow row = param.Rows[0];
            string logFilename = row["LogFilename"].ToString();
            if (logFilename != "")
                File.WriteAllText(logFilename, "Refresh Order Release Quantities ran at " + DateTime.Now + ": "
                    + string.Join(", ", param.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c])) + Environment.NewLine);
        }
    }

    public class RefreshOrderRelQtyDataSet : DataSet
    {
        public DataTable RefreshOrderRelQtyParam = new DataTable("RefreshOrderRelQtyParam");

        public RefreshOrderRelQtyDataSet()
        {
            Tables.Add(RefreshOrderRelQtyParam);
            RefreshOrderRelQtyParam.Columns.Add("LogFilename", typeof(string)).DefaultValue = "";
            RefreshOrderRelQtyParam.Columns.Add("AgentSchedNum", typeof(long)).DefaultValue = 0L;
            RefreshOrderRelQtyParam.Columns.Add("AgentID", typeof(string)).DefaultValue = SystemAgent.ID;
            RefreshOrderRelQtyParam.Columns.Add("AgentTaskNum", typeof(int)).DefaultValue = 0;
        }
    }

    public class RefreshOrderRelQtyAdapter
    {
        private static readonly Dictionary<string, string> Tokens = new Dictionary<string, string> { { "Date", "Today~Yesterday~Tomorrow" }, { "String", "CurrentCompany~CurrentUser" } };
        public RefreshOrderRelQtyDataSet ReportData = new RefreshOrderRelQtyDataSet();
        private DataTable paramTaskDef;

        public RefreshOrderRelQtyAdapter(object transaction)
        {
        }

        /// <summary>
        /// In this stub BOConnect only creates the task folder and always returns true, whereas the
        /// Epicor adapter connects to the server's business object.
        /// </summary>
        public bool BOConnect()
        {
            Directory.CreateDirectory(SystemAgent.Folder);
            return true;
        }

        public bool GetNewParameters()
        {
            ReportData.Clear();
            ReportData.RefreshOrderRelQtyParam.Rows.Add(ReportData.RefreshOrderRelQtyParam.NewRow());
            return true;
        }

        public void clearData()
        {
            ReportData.Clear();
        }

        public string GetTokenList(string tokenDataType)
        {
            string tokens;
            return Tokens.TryGetValue(tokenDataType, out tokens) ? tokens : "";
        }

        public void RunDirect()
        {
            SystemAgent.Run(ReportData.RefreshOrderRelQtyParam);
        }

        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            SystemAgent.Keep(ReportData.RefreshOrderRelQtyParam, agentID, agentSchedNum);
            if (agentSchedNum == 0)
                RunDirect();
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            string taskFile = SystemAgent.TaskFile(agentID, agentTaskNum);
            if (!File.Exists(taskFile))
                throw new InvalidOperationException("Task " + agentTaskNum + " of agent " + agentID + " is not found.");
            ReportData.Clear();
            ReportData.RefreshOrderRelQtyParam.ReadXml(taskFile);
        }

        public void GetParamTaskDef()
        {
            paramTaskDef = ReportData.RefreshOrderRelQtyParam.Copy();
        }

        public void SaveProcessTask()
        {
            if (paramTaskDef == null)
                throw new InvalidOperationException("The task definition has not been read.");
            SystemAgent.Keep(paramTaskDef, "ProcessSet", 0);
        }
    }
}
