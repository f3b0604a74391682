// Stand-in for the client's menu: opens the screen; given an agent ID, a schedule number and a task number, it reopens that kept task.
using System;
using System.Windows.Forms;
using Erp.UI.Proc.RefreshOrderRelQty;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        RefreshOrderRelQtyForm form = new RefreshOrderRelQtyForm();
        if (args.Length == 3)
            form.Load += delegate { form.EpiTrans.GetParamsFromAgent(args[0], long.Parse(args[1]), int.Parse(args[2])); };
        Application.Run(form);
    }
}
