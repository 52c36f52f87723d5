/*
 * Checks the plain records behind the bills: projects, banks, employees, companies with their
 * categories, and offs, each inserted, found through filters, updated and deleted through the
 * agent. A fresh Guid in the ids, names or keywords lets each filter match only the rows its test
 * made. The last test checks rules that the entity classes compute on their own, without the
 * agent.
 */
using System;
using System.Linq;
using DataAgent;
using Entity;
using Xunit;

public class RecordTests
{
    [Fact]
    public void ProjectsInsertFindUpdateDelete()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        MyProject north = new MyProject { Id = "a" + tag, Name = "North " + tag, Enabled = true };
        Assert.True(agent.ProjectInsert(north));
        Assert.True(agent.ProjectInsert(new MyProject { Id = "b" + tag, Name = "South " + tag, Enabled = false }));
        // Only these two projects carry the tag in their ids and names, so the keyword finds just
        // them.
        Assert.Equal(2, agent.ProjectGetList(new MyProjectFilter { Keyword = tag }).Count);
        Assert.Equal("b" + tag, Assert.Single(agent.ProjectGetList(new MyProjectFilter { Keyword = tag, Enabled = false })).Id);
        north.Name = "West " + tag;
        Assert.True(agent.ProjectUpdate(north));
        Assert.Equal(north.Name, agent.ProjectGetOne(new MyProject { Id = north.Id }).Name);
        Assert.True(agent.ProjectDelete(north.Id) && agent.ProjectDelete("b" + tag));
        Assert.Empty(agent.ProjectGetList(new MyProjectFilter { Keyword = tag }));
    }

    [Fact]
    public void BanksInsertFindUpdateDelete()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        Assert.True(agent.BankInsert(new MyBank { Id = "a" + tag, Name = "Cash " + tag, Default = true }));
        Assert.True(agent.BankInsert(new MyBank { Id = "b" + tag, Name = "Bank " + tag }));
        // No Id is given, so the lookup goes by Name.
        MyBank bank = agent.BankGetOne(new MyBank { Name = "Bank " + tag });
        Assert.Equal("b" + tag, bank.Id);
        bank.Remark = "closed";
        Assert.True(agent.BankUpdate(bank));
        // "closed" only appears in the Remark, so the keyword is matched against the remark too.
        Assert.Equal("closed", Assert.Single(agent.BankGetList(new MyBankFilter { Keyword = "closed", Name = "Bank " + tag })).Remark);
        Assert.True(agent.BankDelete("a" + tag) && agent.BankDelete("b" + tag));
        Assert.Null(agent.BankGetOne(new MyBank { Id = "a" + tag }));
    }

    [Fact]
    public void EmployeesInsertFindUpdateDelete()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        Assert.True(agent.EmployeeInsert(new MyEmployee { Id = "a" + tag, Name = "Ann", Tel = "1" + tag }));
        Assert.True(agent.EmployeeInsert(new MyEmployee { Id = "b" + tag, Name = "Bob", Tel = "2" + tag }));
        // The order a, b is asserted, not just the members.
        Assert.Equal(new[] { "a" + tag, "b" + tag }, agent.EmployeeGetList(new MyEmployeeFilter { Keyword = tag }).Select(each => each.Id));
        MyEmployee bob = agent.EmployeeGetOne(new MyEmployee { Id = "b" + tag });
        bob.Enabled = false;
        Assert.True(agent.EmployeeUpdate(bob));
        Assert.Equal("Bob", Assert.Single(agent.EmployeeGetList(new MyEmployeeFilter { Keyword = tag, Enabled = false })).Name);
        Assert.True(agent.EmployeeDelete("a" + tag) && agent.EmployeeDelete("b" + tag));
        // The row is gone, so the update finds nothing and returns false.
        Assert.False(agent.EmployeeUpdate(bob));
    }

    [Fact]
    public void CompaniesAndTheirCategories()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        MyCompany supplier = new MyCompany { Id = "s" + tag, Name = "Supplier", Category1 = "P" + tag, Category2 = "Steel", IsPayable = true, IsReceivable = false };
        Assert.True(agent.CompanyInsert(supplier));
        Assert.True(agent.CompanyInsert(new MyCompany { Id = "r" + tag, Name = "Retailer", Category1 = "R" + tag, Category2 = "Retail", IsPayable = false, IsReceivable = true }));
        Assert.True(agent.CompanyInsert(new MyCompany { Id = "w" + tag, Name = "Wholesaler", Category1 = "R" + tag, Category2 = "Wholesale", IsPayable = false, IsReceivable = true }));
        Assert.Contains("R" + tag, agent.CompanyGetCategorys1(null, null));
        // Judging by the data, the two flags filter on IsPayable and then IsReceivable, and null
        // means no filter. Only the supplier is payable and not receivable.
        Assert.Contains("P" + tag, agent.CompanyGetCategorys1(true, false));
        // Both R companies have IsPayable false, so asking for payable ones drops their category.
        Assert.DoesNotContain("R" + tag, agent.CompanyGetCategorys1(true, null));
        Assert.Equal(new[] { "Retail", "Wholesale" }, agent.CompanyGetCategorys2(null, true, "R" + tag));
        // No company in category R is payable, so the list is empty.
        Assert.Empty(agent.CompanyGetCategorys2(true, null, "R" + tag));
        Assert.Equal(2, agent.CompanyGetList(new MyCompanyFilter { Category1 = "R" + tag }).Count);
        supplier.ContactName = "Li";
        Assert.True(agent.CompanyUpdate(supplier));
        Assert.Equal("Li", agent.CompanyGetOne(new MyCompany { Id = supplier.Id }).ContactName);
        Assert.True(agent.CompanyDelete("r" + tag) && agent.CompanyDelete("w" + tag));
        // Besides the Id, only Category1 holds the tag, and the remaining company's Category1 is
        // "P" + tag.
        Assert.Equal("s" + tag, Assert.Single(agent.CompanyGetList(new MyCompanyFilter { Keyword = tag })).Id);
    }

    [Fact]
    public void OffsSumPerCompanyAndBoundsIncludeMinExcludeMax()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string tag = Guid.NewGuid().ToString("N");
        MyCompany company = new MyCompany { Id = "c" + tag };
        DateTime day = new DateTime(2003, 3, 3);
        Assert.True(agent.OffInsert(new MyOff { Id = "a" + tag, Company = company, Amount = 10, Type = OffType.Payable, CreateTime = day }));
        Assert.True(agent.OffInsert(new MyOff { Id = "b" + tag, Company = company, Amount = 20, Type = OffType.Payable, CreateTime = day.AddDays(1) }));
        Assert.True(agent.OffInsert(new MyOff { Id = "c" + tag, Company = company, Amount = 30, Type = OffType.Receivable, CreateTime = day.AddDays(2) }));
        // The sum covers all offs of the company, of either Type: 10 + 20 + 30 = 60. An unknown
        // company gives 0, not null.
        Assert.Equal(60m, agent.OffGetSumAmount(company.Id));
        Assert.Equal(0m, agent.OffGetSumAmount("none" + tag));
        // 10 at AmountMin is kept, but 30 at AmountMax is not, so the minimum is inclusive and the
        // maximum exclusive; the CreateTime bounds below act the same way.
        Assert.Equal(new[] { "a" + tag, "b" + tag }, agent.OffGetList(new MyOffFilter { Company = company, AmountMin = 10, AmountMax = 30 }).Select(off => off.Id));
        Assert.Equal("b" + tag, Assert.Single(agent.OffGetList(new MyOffFilter { Company = company, CreateTimeMin = day.AddDays(1), CreateTimeMax = day.AddDays(2) })).Id);
        // Only c is of Type Receivable for this company; raising it from 30 to 35 makes the sum 10
        // + 20 + 35 = 65.
        MyOff receivable = agent.OffGetOne(new MyOff { Company = company, Type = OffType.Receivable });
        receivable.Amount = 35;
        Assert.True(agent.OffUpdate(receivable));
        Assert.Equal(65m, agent.OffGetSumAmount(company.Id));
        Assert.True(agent.OffDelete("a" + tag) && agent.OffDelete("b" + tag));
        Assert.Equal(35m, agent.OffGetSumAmount(company.Id));
    }

    [Fact]
    public void EntityRules()
    {
        // IsSYS holds only for the id of the entity's own kind, compared case by case, so
        // "myE.SYS" and a null Id both give false.
        Assert.True(new MyBank { Id = "MyB.SYS" }.IsSYS);
        Assert.False(new MyBank { Id = "MyP.SYS" }.IsSYS);
        Assert.True(new MyProject { Id = "MyP.SYS" }.IsSYS);
        Assert.True(new MyEmployee { Id = "MyE.SYS" }.IsSYS);
        Assert.False(new MyEmployee { Id = "myE.SYS" }.IsSYS);
        Assert.False(new MyEmployee().IsSYS);
        Assert.Equal("/A/B", new MyCompany { Category1 = "A", Category2 = "B" }.CategoryPath);
        Assert.Equal("/A", new MyCompany { Category1 = "A" }.CategoryPath);
        // A null Category2 is left out of the path, but an empty one still adds its slash.
        Assert.Equal("/A/", new MyCompany { Category1 = "A", Category2 = "" }.CategoryPath);
        // The list has five slots: PayType fills the first, PayType_3 the third, and unset ones
        // stay null.
        Assert.Equal(new[] { "Cash", null, "Card", null, null }, new MyCompany { PayType = "Cash", PayType_3 = "Card" }.PayTypesList);
    }
}
