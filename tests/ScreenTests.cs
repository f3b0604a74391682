/*
 * Drives the process screen through its controls and host toolbar, then checks the parameter row,
 * the bound controls and the files in the agent folder. xUnit builds a new instance for each test,
 * so every test gets a new form and a new temp folder named by a fresh GUID, where task numbers
 * start again at 1. Controls are bound only when the form loads, so most tests call Open first.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Proc.RefreshOrderRelQty;
using Xunit;

public class ScreenTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    /// <summary>
    /// Built before the constructor body sets ERP_AGENT_FOLDER, which still works because
    /// SystemAgent.Folder reads the variable on each use.
    /// </summary>
    private readonly RefreshOrderRelQtyForm form = new RefreshOrderRelQtyForm();

    public ScreenTests()
    {
        Environment.SetEnvironmentVariable("ERP_AGENT_FOLDER", folder);
    }

    public void Dispose()
    {
        form.Dispose();
    }

    private DataRow Row
    {
        get { return form.EpiTrans.ReportParmsView.Row; }
    }

    private T Find<T>(string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    private void Open()
    {
        // Show raises Load the first time, which loads the transaction and binds the controls;
        // DoEvents then runs messages already queued.
        form.Show();
        Application.DoEvents();
    }

    private void Click(string action)
    {
        // Single throws unless exactly one toolbar and one item with that text exist, and
        // PerformClick runs the action before returning.
        form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == action).PerformClick();
    }

    // Answers the file dialog that the next click opens: types the path and saves, or cancels when it is null.
    private void AnswerDialog(string path)
    {
        // Armed before the click because the dialog blocks until it is closed; the tick still
        // fires inside the dialog's message loop, and disposing the timer there makes it answer
        // only once.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
            timer.Dispose();
            // Copied first, since closing a form changes OpenForms while it is being walked.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
            {
                if (path == null)
                    dialog.Close();
                else
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
            }
        };
        timer.Start();
    }

    [Fact]
    public void OpenShowsLabelsAndNewParameters()
    {
        Open();
        Assert.Equal("Log Filename:", Find<Label>("lblLogFile").Text);
        Assert.Equal("Filename...", Find<Button>("btnPath").Text);
        Assert.Equal("Schedule:", Find<Label>("lblSchedule").Text);
        Assert.Single(form.EpiTrans.ReportParmsView.dataView);
        // The expected value is 0L and not 0: the column is long, and boxed 0 and 0L are not
        // equal.
        Assert.Equal(0L, Row["AgentSchedNum"]);
    }

    [Fact]
    public void TypedLogFileAndChosenScheduleReachTheRow()
    {
        Open();
        ComboBox schedule = Find<ComboBox>("cboSchedule");
        Assert.Equal("Now", schedule.GetItemText(schedule.Items[0]));
        Find<TextBox>("txtLogFile").Text = "typed.log";
        schedule.SelectedIndex = 1;
        Assert.Equal("typed.log", Row["LogFilename"]);
        Assert.Equal(1L, Row["AgentSchedNum"]);
    }

    [Fact]
    public void FilenameButtonPutsTheChosenPathInTheRowAndCancelKeepsIt()
    {
        Open();
        int raised = 0;
        ((Transaction)form.EpiTrans).FileNameClick += delegate { raised++; };
        Ice.Lib.Framework.EpiButton path = Find<Ice.Lib.Framework.EpiButton>("btnPath");
        string chosen = Path.Combine(Path.GetTempPath(), "chosen.log");
        AnswerDialog(chosen);
        path.PerformClick();
        // The path also reaches the text box, because the row change raises the view's
        // ListChanged, which reruns every refresher.
        Assert.Equal(chosen, Row["LogFilename"]);
        Assert.Equal(chosen, Find<TextBox>("txtLogFile").Text);
        AnswerDialog(null);
        path.PerformClick();
        Assert.Equal(chosen, Row["LogFilename"]);
        Assert.Equal(2, raised);
        // The click handler reads EpiBinding at click time, so this rebinding takes effect; the
        // test expects no FileNameClick for this binding.
        path.EpiBinding = "ReportParam.AgentSchedNum";
        AnswerDialog(null);
        path.PerformClick();
        Assert.Equal(2, raised);
    }

    [Fact]
    public void ClearPutsTheDefaultsBack()
    {
        Open();
        Find<TextBox>("txtLogFile").Text = "typed.log";
        // Clear empties the data set and adds a new row whose LogFilename defaults to an empty
        // string; the view's change then refreshes the text box.
        Click("Clear");
        Assert.Equal("", Row["LogFilename"]);
        Assert.Equal("", Find<TextBox>("txtLogFile").Text);
    }

    [Fact]
    public void ClearBeforeLoadIsShownAndGoesOn()
    {
        StringWriter shown = new StringWriter();
        TextWriter error = Console.Error;
        Console.SetError(shown);
        try
        {
            // The form was never shown, so no form is open, and ExceptionBox writes the whole
            // exception, stack trace included, to Console.Error, where the method names can be
            // found.
            Click("Clear");
        }
        finally
        {
            Console.SetError(error);
        }
        // The clear's own failure is shown, and the new parameters that follow it still run.
        Assert.Contains("adapterClearDataSets", shown.ToString());
        Assert.Contains("adapterGetNewParameters", shown.ToString());
    }

    [Fact]
    public void SubmitNowWritesTheLog()
    {
        Open();
        string log = Path.Combine(folder, "now.log");
        Find<TextBox>("txtLogFile").Text = log;
        Click("Submit");
        // The default schedule 0 makes the adapter keep a task and run at once; the log lists the
        // columns in table order, so LogFilename comes just before AgentSchedNum.
        Assert.Contains("LogFilename=" + log + ", AgentSchedNum=0", File.ReadAllText(log));
    }

    [Fact]
    public void SubmitForLaterKeepsATaskThatReopens()
    {
        Open();
        string log = Path.Combine(folder, "later.log");
        Find<TextBox>("txtLogFile").Text = log;
        Find<ComboBox>("cboSchedule").SelectedIndex = 1;
        Click("Submit");
        // With schedule 1 the adapter only keeps SystemTaskAgent-1.xml and runs nothing, so no log
        // exists yet.
        Assert.False(File.Exists(log));
        Click("Clear");
        // TaskFile uses only the agent ID and task number, and 1 is the first free number in the
        // new folder.
        form.EpiTrans.GetParamsFromAgent("SystemTaskAgent", 1, 1);
        Assert.Equal(log, Find<TextBox>("txtLogFile").Text);
        Assert.Equal(1L, Find<ComboBox>("cboSchedule").SelectedValue);
    }

    [Fact]
    public void RunDirectWritesTheLog()
    {
        Open();
        string log = Path.Combine(folder, "direct.log");
        Find<TextBox>("txtLogFile").Text = log;
        Click("Run Direct");
        Assert.Contains("LogFilename=" + log, File.ReadAllText(log));
    }

    [Fact]
    public void SaveToProcessSetKeepsATask()
    {
        Open();
        Find<TextBox>("txtLogFile").Text = "set.log";
        Click("Save to Process Set");
        // Process-set tasks are kept under agent ProcessSet and never run; the file holds the
        // schema and the row, so it contains the log name.
        Assert.Contains("set.log", File.ReadAllText(Path.Combine(folder, "ProcessSet-1.xml")));
    }

    [Fact]
    public void TokenListAnswersKnownAndUnknownTypes()
    {
        Open();
        Assert.Contains("Today", form.EpiTrans.GetTokenList("Date"));
        Assert.Equal("", form.EpiTrans.GetTokenList("Unknown"));
    }
}
