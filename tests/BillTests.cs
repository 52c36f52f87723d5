/*
 * Checks payables and receivables end to end through a NetworkDataAgent from TestServer.Agent().
 * Each test inserts bills, links payments and invoices to them, asserts the sums, dates and
 * filters derived from those links, then deletes the links and checks the sums go back. A fresh
 * Guid in each company id keeps the per-company sums to this test's own rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAgent;
using Entity;
using Xunit;

public class BillTests
{
    [Fact]
    public void PayablesFollowTheirPaymentAndInvoice()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        MyCompany a = new MyCompany { Id = "a" + tag }, b = new MyCompany { Id = "b" + tag };
        // The counter is read before inserting. Two payables without a No then take no and no + 1,
        // and leave the counter at no + 2.
        int no = agent.ConfigNextNo_YF;
        string first = agent.PayableInsert(new MyPayable { Company = a, Amount = 100, StartTime = new DateTime(2004, 1, 10), TargetTime = new DateTime(2004, 2, 1) });
        string second = agent.PayableInsert(new MyPayable { Company = b, Amount = 50, StartTime = new DateTime(2004, 1, 5), TargetTime = new DateTime(2004, 3, 1) });
        Assert.Equal((no + 1).ToString(), agent.PayableGetOne(new MyPayable { Id = second }).No);
        Assert.Equal(no + 2, agent.ConfigNextNo_YF);

        // Here each relation names its own Payable, so the last argument is null. One payment of
        // 120 splits into 70 on first and 50 on second.
        string payment = agent.PayableDetailInsert(new MyPayableDetail { Company = a, Amount = 120 }, new List<MyPayableDetailRelation>
        {
            new MyPayableDetailRelation { Payable = first, Amount = 70, StartTime = new DateTime(2004, 4, 2) },
            new MyPayableDetailRelation { Payable = second, Amount = 50, StartTime = new DateTime(2004, 4, 1) },
        }, null);
        // first: 100 - 70 paid leaves 30 unsettled. second: 50 - 50 leaves 0, and with nothing
        // unsettled the earliest start date comes back as DateTime.MinValue.
        Assert.Equal(70m, agent.PayableGetOne(new MyPayable { Id = first }).Settled);
        Assert.Equal(30m, agent.PayableGetSumUnSettled(a.Id));
        Assert.Equal(0m, agent.PayableGetSumUnSettled(b.Id));
        Assert.Equal(new DateTime(2004, 1, 10), agent.PayableGetMinStartDateUnSettled(a.Id));
        Assert.Equal(DateTime.MinValue, agent.PayableGetMinStartDateUnSettled(b.Id));
        // Other tests may add payables to the same data, so list checks keep only this test's two
        // ids.
        Func<IEnumerable<MyPayable>, IEnumerable<string>> ours = bills => bills.Select(bill => bill.Id).Where(id => id == first || id == second);
        // On 2004-03-02, first (target 2004-02-01, 30 unsettled) is due, and second is fully paid.
        // On 2004-02-01 itself nothing shows, so a bill is only due once its target time lies
        // before the date.
        Assert.Equal(new[] { first }, ours(agent.PayableGetListByReminding(new DateTime(2004, 3, 2))));
        Assert.Empty(ours(agent.PayableGetListByReminding(new DateTime(2004, 2, 1))));
        // Both bills start inside 01-05..01-11. IsFinishedAmount false keeps the partly paid
        // first, and true keeps the fully paid second.
        MyPayableFilter year = new MyPayableFilter { StartTimeMin = new DateTime(2004, 1, 5), StartTimeMax = new DateTime(2004, 1, 11), IsFinishedAmount = false };
        Assert.Equal(new[] { first }, ours(agent.PayableGetList(year)));
        year.IsFinishedAmount = true;
        Assert.Equal(new[] { second }, ours(agent.PayableGetList(year)));
        // first falls out on its target time (02-01 < 03-01), while second matches with amount 50
        // at AmountMin and target 03-01 at TargetTimeMin, so both minimums include their bound.
        Assert.Equal(new[] { second }, ours(agent.PayableGetList(new MyPayableFilter { AmountMin = 50, AmountMax = 100, TargetTimeMin = new DateTime(2004, 3, 1) })));
        // At least first and second match these dates, so a single row shows that Limit cuts the
        // list.
        Assert.Single(agent.PayableGetList(new MyPayableFilter { StartTimeMin = new DateTime(2004, 1, 5), StartTimeMax = new DateTime(2004, 1, 11), Limit = 1 }));

        Assert.Equal(70m, agent.PayableDetailRelationGetSumAmount(first));
        Assert.Equal(new DateTime(2004, 4, 1), agent.PayableDetailRelationGetMinStartTime(second));
        Assert.Equal(payment, agent.PayableDetailRelationGetOne(new MyPayableDetailRelationFilter { Payable = second }).Detail.Id);
        Assert.Equal(2, agent.PayableDetailRelationGetList(new MyPayableDetailRelationFilter { Detail = new MyPayableDetail { Id = payment } }).Count);
        // The payment was inserted without a No, and the test expects one to have been given to
        // it.
        Assert.NotNull(agent.PayableDetailGetOne(new MyPayableDetail { Id = payment }).No);
        Assert.Equal(payment, Assert.Single(agent.PayableDetailGetList(new MyPayableDetailFilter { Company = a, AmountMin = 120 })).Id);

        // This relation names no Payable; the last argument, first, is the bill it gets tied to,
        // as the relation lookup for first below shows.
        string invoice = agent.PayableInvoiceInsert(new MyPayableInvoice { Company = a, Amount = 100 }, new List<MyPayableInvoiceRelation>
        {
            new MyPayableInvoiceRelation { Amount = 100, StartTime = new DateTime(2004, 5, 1) },
        }, first);
        // a's bill of 100 is invoiced 100, leaving 0; b's bill of 50 has no invoice.
        Assert.Equal(0m, agent.PayableGetSumUnInvoice(a.Id));
        Assert.Equal(50m, agent.PayableGetSumUnInvoice(b.Id));
        // An invoice of 100 whose relations add up to 100 counts as finished, so the IsFinished =
        // false filter finds nothing for a.
        Assert.Equal(invoice, Assert.Single(agent.PayableInvoiceGetList(new MyPayableInvoiceFilter { Company = a, IsFinished = true })).Id);
        Assert.Empty(agent.PayableInvoiceGetList(new MyPayableInvoiceFilter { Company = a, IsFinished = false }));
        Assert.Equal(invoice, agent.PayableInvoiceGetOne(new MyPayableInvoice { Company = a }).Id);
        Assert.Equal(invoice, agent.PayableInvoiceRelationGetOne(new MyPayableInvoiceRelationFilter { Payable = first }).Invoice.Id);
        Assert.Single(agent.PayableInvoiceRelationGetList(new MyPayableInvoiceRelationFilter { Invoice = new MyPayableInvoice { Id = invoice } }));
        Assert.Equal(100m, agent.PayableInvoiceRelationGetSumAmount(first));
        Assert.Equal(new DateTime(2004, 5, 1), agent.PayableInvoiceRelationGetMinStartTime(first));
        // A bill with no invoice relations gives 0 and DateTime.MinValue, as the empty payment
        // case did above.
        Assert.Equal(0m, agent.PayableInvoiceRelationGetSumAmount(second));
        Assert.Equal(DateTime.MinValue, agent.PayableInvoiceRelationGetMinStartTime(second));

        // Deleting the payment takes back both of its relations: first returns to 100 unsettled
        // and second to 50.
        Assert.True(agent.PayableDetailDelete(payment));
        Assert.Equal(100m, agent.PayableGetSumUnSettled(a.Id));
        Assert.Equal(50m, agent.PayableGetSumUnSettled(b.Id));
        Assert.True(agent.PayableInvoiceDelete(invoice));
        Assert.Equal(100m, agent.PayableGetSumUnInvoice(a.Id));
        MyPayable bill = agent.PayableGetOne(new MyPayable { Id = first });
        // With the payment gone, Settled is 0, so the new Amount of 90 is all unsettled.
        bill.Amount = 90;
        Assert.True(agent.PayableUpdate(bill));
        Assert.Equal(90m, agent.PayableGetSumUnSettled(a.Id));
        Assert.True(agent.PayableDelete(first));
        // A second delete of the same id finds no row and returns false.
        Assert.False(agent.PayableDelete(first));
    }

    [Fact]
    public void ReceivablesFollowTheirPaymentAndInvoice()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        MyCompany company = new MyCompany { Id = tag };
        // A No of its own leaves the receivable counter alone.
        string bill = agent.ReceivableInsert(new MyReceivable { No = "R" + tag, Company = company, Amount = 80, StartTime = new DateTime(2005, 6, 1), TargetTime = new DateTime(2005, 7, 1) });
        // Here the relation names no Receivable and the bill id goes as the last argument, unlike
        // the invoice below, whose relation names it.
        string payment = agent.ReceivableDetailInsert(new MyReceivableDetail { Company = company, Amount = 30 }, new List<MyReceivableDetailRelation>
        {
            new MyReceivableDetailRelation { Amount = 30, StartTime = new DateTime(2005, 6, 15) },
        }, bill);
        string invoice = agent.ReceivableInvoiceInsert(new MyReceivableInvoice { Company = company, Amount = 80 }, new List<MyReceivableInvoiceRelation>
        {
            new MyReceivableInvoiceRelation { Receivable = bill, Amount = 80, StartTime = new DateTime(2005, 6, 2) },
        });
        MyReceivable found = agent.ReceivableGetOne(new MyReceivable { No = "R" + tag });
        // 30 paid and 80 invoiced are read back onto the bill, so 80 - 30 = 50 stays unsettled and
        // 80 - 80 = 0 is uninvoiced.
        Assert.Equal((bill, 30m, 80m), (found.Id, found.Settled, found.Invoice));
        Assert.Equal(50m, agent.ReceivableGetSumUnSettled(company.Id));
        Assert.Equal(0m, agent.ReceivableGetSumUnInvoice(company.Id));
        Assert.Equal(new DateTime(2005, 6, 1), agent.ReceivableGetMinStartDateUnSettled(company.Id));
        // The target is 2005-07-01 and 50 is still unpaid, so the bill is due by 2005-07-02.
        Assert.Contains(agent.ReceivableGetListByReminding(new DateTime(2005, 7, 2)), each => each.Id == bill);
        Assert.Equal(bill, Assert.Single(agent.ReceivableGetList(new MyReceivableFilter { Company = company, IsFinishedInvoice = true })).Id);

        Assert.Equal(30m, agent.ReceivableDetailRelationGetSumAmount(bill));
        Assert.Equal(new DateTime(2005, 6, 15), agent.ReceivableDetailRelationGetMinStartTime(bill));
        Assert.Equal(payment, agent.ReceivableDetailRelationGetOne(new MyReceivableDetailRelationFilter { Receivable = bill }).Detail.Id);
        Assert.Single(agent.ReceivableDetailRelationGetList(new MyReceivableDetailRelationFilter { Receivable = bill }));
        Assert.Equal(payment, agent.ReceivableDetailGetOne(new MyReceivableDetail { Company = company }).Id);
        Assert.Single(agent.ReceivableDetailGetList(new MyReceivableDetailFilter { Company = company }));
        Assert.Equal(80m, agent.ReceivableInvoiceRelationGetSumAmount(bill));
        Assert.Equal(new DateTime(2005, 6, 2), agent.ReceivableInvoiceRelationGetMinStartTime(bill));
        Assert.Equal(invoice, agent.ReceivableInvoiceRelationGetOne(new MyReceivableInvoiceRelationFilter { Receivable = bill }).Invoice.Id);
        Assert.Single(agent.ReceivableInvoiceRelationGetList(new MyReceivableInvoiceRelationFilter { Receivable = bill }));
        Assert.Equal(invoice, agent.ReceivableInvoiceGetOne(new MyReceivableInvoice { Company = company }).Id);
        Assert.Single(agent.ReceivableInvoiceGetList(new MyReceivableInvoiceFilter { Company = company, IsFinished = true }));

        found.Remark = "checked";
        Assert.True(agent.ReceivableUpdate(found));
        // Both links are removed, so the bill's whole 80 is unsettled and uninvoiced again.
        Assert.True(agent.ReceivableInvoiceDelete(invoice) && agent.ReceivableDetailDelete(payment));
        Assert.Equal(80m, agent.ReceivableGetSumUnSettled(company.Id));
        Assert.Equal(80m, agent.ReceivableGetSumUnInvoice(company.Id));
        Assert.True(agent.ReceivableDelete(bill));
        Assert.Null(agent.ReceivableGetOne(new MyReceivable { Id = bill }));
    }
}
