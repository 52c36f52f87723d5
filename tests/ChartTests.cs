/*
 * Checks the agent's charts and summaries: amounts grouped by month or year, totals per company,
 * project, bank and employee, the data status sums and account information, and restoring the data
 * file from a copy. Each test builds its own rows first and then reads them back through the chart
 * calls, mostly picking its own rows out by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ALVELIO.DataProvider;
using DataAgent;
using Entity;
using Xunit;

public class ChartTests
{
    [Fact]
    public void AmountsByPeriodAndARefusedTimeType()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        // Receivables: 100 and 50 (the latter invoiced 50) in January, 30 in March, 999 on
        // 2006-04-01. A payment of 40 goes to the first one, and a payable of 70 in February.
        string first = agent.ReceivableInsert(new MyReceivable { No = "1" + tag, Amount = 100, StartTime = new DateTime(2006, 1, 10) });
        agent.ReceivableInsert(new MyReceivable { No = "2" + tag, Amount = 50, Invoice = 50, StartTime = new DateTime(2006, 1, 31) });
        agent.ReceivableInsert(new MyReceivable { No = "3" + tag, Amount = 30, StartTime = new DateTime(2006, 3, 5) });
        agent.ReceivableInsert(new MyReceivable { No = "4" + tag, Amount = 999, StartTime = new DateTime(2006, 4, 1) });
        agent.ReceivableDetailInsert(new MyReceivableDetail { No = "5" + tag, Amount = 40 }, new List<MyReceivableDetailRelation> { new MyReceivableDetailRelation { Amount = 40 } }, first);
        agent.PayableInsert(new MyPayable { Amount = 70, StartTime = new DateTime(2006, 2, 1) });

        DataTable months = agent.ChartReceivableAmount("Month", new DateTime(2006, 1, 1), new DateTime(2006, 4, 1));
        // February has only the payable, so no receivable row appears for it. April's 999 sits on
        // the end date and is left out, so the end bound is exclusive.
        Assert.Equal(new[] { "2006-01", "2006-03" }, months.Rows.Cast<DataRow>().Select(row => (string)row["Time"]));
        // January: 100 + 50 = 150 in amount, 40 paid on the first bill, 50 invoiced on the second.
        Assert.Equal(new[] { 150m, 40m, 50m }, new[] { "Amount", "Settled", "Invoice" }.Select(column => Convert.ToDecimal(months.Rows[0][column])));
        Assert.Equal(30m, Convert.ToDecimal(months.Rows[1]["Amount"]));
        DataTable years = agent.ChartPayableAmount("Year", new DateTime(2006, 1, 1), new DateTime(2007, 1, 1));
        Assert.Equal(("2006", 70m), ((string)years.Rows[0]["Time"], Convert.ToDecimal(years.Rows[0]["Amount"])));
        // "Week" is not a time type the chart accepts, and the agent returns null rather than
        // throwing.
        Assert.Null(agent.ChartReceivableAmount("Week", new DateTime(2006, 1, 1), new DateTime(2006, 4, 1)));
    }

    [Fact]
    public void SummariesPerCompanyProjectBankAndAgent()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        MyCompany company = new MyCompany { Id = "c" + tag, Name = "Company" };
        MyProject project = new MyProject { Id = "p" + tag, Name = "Project" };
        MyBank bank = new MyBank { Id = "b" + tag, Name = "Bank" };
        MyEmployee employee = new MyEmployee { Id = "e" + tag, Name = "Agent" };
        Assert.True(agent.CompanyInsert(company) && agent.ProjectInsert(project) && agent.BankInsert(bank) && agent.EmployeeInsert(employee));
        DateTime day = new DateTime(2007, 3, 1);
        string payable = agent.PayableInsert(new MyPayable { Company = company, Project = project, Employee = employee, Amount = 100, StartTime = day });
        // Dated 2008-03-01, after the end date below, so its 500 is left out of the company's
        // sums.
        agent.PayableInsert(new MyPayable { Company = company, Amount = 500, StartTime = day.AddYears(1) });
        agent.ReceivableInsert(new MyReceivable { No = tag, Company = company, Project = project, Employee = employee, Amount = 60, StartTime = day });
        agent.PayableDetailInsert(new MyPayableDetail { Company = company, Bank = bank, Amount = 40, StartTime = day }, new List<MyPayableDetailRelation> { new MyPayableDetailRelation { Amount = 40 } }, payable);
        agent.PayableInvoiceInsert(new MyPayableInvoice { Company = company, Amount = 100, StartTime = day }, new List<MyPayableInvoiceRelation> { new MyPayableInvoiceRelation { Amount = 100 } }, payable);
        agent.OffInsert(new MyOff { Company = company, Type = OffType.Receivable, Amount = 5, CreateTime = day });

        DateTime start = new DateTime(2007, 1, 1), end = new DateTime(2008, 1, 1);
        MySumItem byCompany = agent.ChartCompany(start, end).Single(item => item.Tag == company.Id);
        // Payable 100 with 40 paid leaves 60 unsettled. The 100 invoice and the 40 payment count
        // by their own amounts. The only off has Type Receivable, so it adds 5 to the receivable
        // side and 0 to the payable side.
        Assert.Equal(("Company", 100m, 40m, 60m, 40m, 100m, 0m), (byCompany.Name, byCompany.PayableAmount, byCompany.PayableAmountSettled, byCompany.PayableAmountUnSettled, byCompany.PayableDetailAmount, byCompany.PayableInvoiceAmount, byCompany.PayableOffAmount));
        Assert.Equal((60m, 60m, 5m), (byCompany.ReceivableAmount, byCompany.ReceivableAmountUnSettled, byCompany.ReceivableOffAmount));
        MySumItem byProject = agent.ChartProject(start, end).Single(item => item.Tag == project.Id);
        // The payment carries a bank but no project, so the project shows no payment amount.
        Assert.Equal((100m, 60m, 0m), (byProject.PayableAmount, byProject.ReceivableAmount, byProject.PayableDetailAmount));
        MySumItem byBank = agent.ChartBank(start, end).Single(item => item.Tag == bank.Id);
        // The bank only takes part through the payment, so it has 40 in payments and no payable
        // amount.
        Assert.Equal(("Bank", 40m, 0m), (byBank.Name, byBank.PayableDetailAmount, byBank.PayableAmount));
        MyAgentSum byAgent = agent.ChartAgent(start, end).Single(item => item.Tag == employee.Id);
        Assert.Equal(("Agent", 100m, 40m, 60m, 0m), (byAgent.Name, byAgent.PayableAmount, byAgent.PayableAmountSettled, byAgent.ReceivableAmount, byAgent.ReceivableAmountSettled));
    }

    [Fact]
    public void DataStatusAndAccountInformation()
    {
        // Set before the agent is taken; the account info below reads it back as "books".
        NetworkData.GClientName = "books";
        NetworkDataAgent agent = TestServer.Agent();
        MyDataStatus before = agent.DataStatusGet();
        agent.PayableInsert(new MyPayable { Amount = 25, Settled = 5, StartTime = new DateTime(2009, 1, 1) });
        agent.ReceivableInsert(new MyReceivable { No = Guid.NewGuid().ToString(), Amount = 10, Invoice = 4, StartTime = new DateTime(2009, 1, 1) });
        MyDataStatus after = agent.DataStatusGet();
        // Only differences are compared, so rows other tests left behind do not matter. Payable 25
        // - 5 paid gives +20 unsettled, and with no invoice +25 uninvoiced. Receivable 10 unpaid
        // gives +10, and 10 - 4 invoiced gives +6.
        Assert.Equal((20m, 25m, 10m, 6m), (after.PayableSumUnSettled - before.PayableSumUnSettled, after.PayableSumUnInvoice - before.PayableSumUnInvoice,
            after.ReceivableSumUnSettled - before.ReceivableSumUnSettled, after.ReceivableSumUnInvoice - before.ReceivableSumUnInvoice));
        agent.ConfigCompanyName = "Books Ltd";
        Dictionary<string, object> info = agent.AccountInfoGet();
        Assert.Equal(("books", "Books Ltd", "1"), (info["Account"], info["CompanyName"], info["DbVersion"]));
    }

    [Fact]
    public void RestoreTakesBackACopyOfTheDataFile()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string id = Guid.NewGuid().ToString();
        // GetTempFileName already creates the file, so the copy has to be told to overwrite it.
        string copy = Path.GetTempFileName();
        File.Copy(TestServer.DataFile, copy, true);
        Assert.True(agent.CompanyInsert(new MyCompany { Id = id }));
        Assert.True(agent.DataBaseRestore(copy));
        // The copy was taken before the insert, so restoring it drops the company.
        Assert.Null(agent.CompanyGetOne(new MyCompany { Id = id }));
        Assert.True(agent.CompanyInsert(new MyCompany { Id = id }));
        File.WriteAllText(copy, "no data file");
        // A file that is not a data file is refused, and the company inserted after the restore is
        // still there.
        Assert.False(agent.DataBaseRestore(copy));
        Assert.NotNull(agent.CompanyGetOne(new MyCompany { Id = id }));
    }
}
