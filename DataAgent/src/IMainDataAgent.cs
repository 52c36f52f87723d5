/*
 * Declares the three possible outcomes of a database version check and the contract a data agent
 * fulfils for the rest of the program. The contract covers settings, user login and upkeep, the
 * entity families (project, bank, off, employee, company) and the mirrored payable and receivable
 * families, each with detail, invoice and relation records. Most families follow one pattern:
 * GetOne takes an entity instance as its filter, GetList takes a filter plus an optional count,
 * and Delete takes a string id. Chart members aggregate over a time range, and DataStatusGet and
 * Test sit outside the families.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using Entity;
using Newtonsoft.Json;
using CommHepler;
using System.Data;
using ALVELIO.DataProvider;
namespace DataAgent
{
    /// <summary>
    /// 数据库版本的验证情况
    /// </summary>
    public enum DbVersionCheckResult
    {
        /// <summary>
        /// 说明版本号一致，不需要更新
        /// </summary>
        Equal = 0,
        /// <summary>
        /// 说明版本号远程版本大于本地版本，需要下载
        /// </summary>
        NeedUpdate = 1,
        /// <summary>
        /// 说明版本号远程版本小于本地版本，不能更新
        /// </summary>
        CanNotUpdate = 2
    }

    /// <summary>
    /// Contract shared by the data agent implementations; the AgentType member tells a caller which
    /// kind it holds. Callers program against this interface, so a member added here must be added
    /// to every implementation.
    /// </summary>
    public interface IMainDataAgent
    {
        /// <summary>
        /// 获取数据代理的类型
        /// </summary>
        AgentType AgentType { get; }

        /// <summary>
        /// 获取数据库的版本号
        /// </summary>
        string ConfigDbVersion { get; }

        /// <summary>
        /// 付款方式集合
        /// </summary>
        List<string> ConfigPayTypes { get; set; }

        /// <summary>
        /// Company name setting; unlike ConfigDbVersion it has a setter, so callers can change it
        /// through this property.
        /// </summary>
        string ConfigCompanyName { get; set; }

        bool ConfigIsInvoiceEnabled { get; set;}

        /// <summary>
        /// The four ConfigNextNo properties are read-only here, so callers can read the next number
        /// for each document kind but cannot assign it through this interface.
        /// </summary>
        int ConfigNextNo_YS { get; }

        int ConfigNextNo_SK { get; }

        int ConfigNextNo_YF { get; }

        int ConfigNextNo_FK { get; }

        /// <summary>
        /// Generic setting lookup by key; defaultValue is optional, so callers may pass only the
        /// key.
        /// </summary>
        string ConfigGet(string key, string defaultValue = "");

        /// <summary>
        /// Counterpart of ConfigGet for writing a setting; it reports the outcome as a bool rather
        /// than throwing through its signature.
        /// </summary>
        bool ConfigSet(string key, string value);

        /// <summary>
        /// 用户登录
        /// </summary>
        MyUser UserLogin(string account, string user, string password, out string message);

        /// <summary>
        /// 获取指定条件的用户对象
        /// </summary>
        MyUser UserGetOne(MyUser filter);

        /// <summary>
        /// 获取指定条件的用户集合
        /// </summary>
        List<MyUser> UserGetList(MyUser filter, int count = 0);

        /// <summary>
        /// User insert and update return bool, whereas the payable and receivable inserts return
        /// the new id as a string.
        /// </summary>
        bool UserInsert(MyUser entry);

        bool UserUpdate(MyUser entry);

        /// <summary>
        /// Users are deleted by string id rather than by passing an entity.
        /// </summary>
        bool UserDelete(string id);
        #region Project

        /// <summary>
        /// 获取指定条件的项目
        /// </summary>
        MyProject ProjectGetOne(MyProject filter);

        /// <summary>
        /// 获取指定条件的项目集合
        /// </summary>
        List<MyProject> ProjectGetList(MyProjectFilter filter, int count = 0);

        /// <summary>
        /// Project changes follow the same bool-returning insert, update and delete shape as users.
        /// </summary>
        bool ProjectInsert(MyProject entry);

        bool ProjectUpdate(MyProject entry);

        bool ProjectDelete(string id);
        #endregion
        #region Bank

        /// <summary>
        /// 获取指定条件的账户
        /// </summary>
        MyBank BankGetOne(MyBank filter);

        /// <summary>
        /// 获取指定条件的账户集合
        /// </summary>
        List<MyBank> BankGetList(MyBankFilter filter, int count = 0);

        /// <summary>
        /// Bank records use the same bool-returning insert, update and delete shape; their list
        /// query takes MyBankFilter, not MyBank.
        /// </summary>
        bool BankInsert(MyBank entry);

        bool BankUpdate(MyBank entry);

        bool BankDelete(string id);
        #endregion

        #region Off
        /// <summary>
        /// Returns a decimal total for one company, keyed by companyId rather than by a filter
        /// object.
        /// </summary>
        decimal OffGetSumAmount(string companyId);

        /// <summary>
        /// 获取指定条件的调账
        /// </summary>
        MyOff OffGetOne(MyOff filter);

        /// <summary>
        /// 获取指定条件的调账集合
        /// </summary>
        List<MyOff> OffGetList(MyOffFilter filter, int count = 0);

        /// <summary>
        /// Off records are inserted, updated and deleted through the same bool-returning members as
        /// banks and projects.
        /// </summary>
        bool OffInsert(MyOff entry);

        bool OffUpdate(MyOff entry);

        bool OffDelete(string id);
        #endregion

        #region Employee

        /// <summary>
        /// 获取指定条件的职工
        /// </summary>
        MyEmployee EmployeeGetOne(MyEmployee filter);

        /// <summary>
        /// 获取指定条件的职工集合
        /// </summary>
        List<MyEmployee> EmployeeGetList(MyEmployee filter, int count = 0);

        /// <summary>
        /// Employees, like users, are listed with the entity type itself as the filter rather than
        /// a separate filter class.
        /// </summary>
        bool EmployeeInsert(MyEmployee entry);

        bool EmployeeUpdate(MyEmployee entry);

        bool EmployeeDelete(string id);
        #endregion
        #region Company

        /// <summary>
        /// 获取指定条件的去重的分类1集合
        /// </summary>
        List<string> CompanyGetCategorys1(bool? isPayable, bool? isReceivable);

        /// <summary>
        /// 获取指定条件的去重的分类2集合
        /// </summary>
        List<string> CompanyGetCategorys2(bool? isPayable, bool? isReceivable, string category1);

        /// <summary>
        /// 获取指定条件的往来公司对象
        /// </summary>
        MyCompany CompanyGetOne(MyCompany filter);

        /// <summary>
        /// 获取指定条件的往来公司集合
        /// </summary>
        List<MyCompany> CompanyGetList(MyCompanyFilter filter, int count = 0);

        /// <summary>
        /// Company changes return bool; the category queries above take nullable flags, so a null
        /// isPayable or isReceivable is a valid argument.
        /// </summary>
        bool CompanyInsert(MyCompany entry);

        bool CompanyUpdate(MyCompany entry);

        bool CompanyDelete(string id);
        #endregion
        #region Payable

        /// <summary>
        /// 获取指定条件的未结清的金额总数
        /// </summary>
        decimal PayableGetSumUnSettled(string companyId);

        /// <summary>
        /// Companion to PayableGetSumUnSettled, also keyed by companyId and returning a decimal.
        /// </summary>
        decimal PayableGetSumUnInvoice(string companyId);

        /// <summary>
        /// 获取指定条件的未结清的起始日期中的最小者
        /// </summary>
        DateTime PayableGetMinStartDateUnSettled(string companyId);

        /// <summary>
        /// 获取指定条件的 应付账单
        /// </summary>
        MyPayable PayableGetOne(MyPayable filter);

        /// <summary>
        /// 获取指定条件的 应付账单 集合
        /// </summary>
        List<MyPayable> PayableGetList(MyPayableFilter filter, int count = 0);

        /// <summary>
        /// Selects payables by a single date instead of a filter object; count is optional, as in
        /// the other list queries.
        /// </summary>
        List<MyPayable> PayableGetListByReminding(DateTime date, int count = 0);

        /// <summary>
        /// 插入的主要方法，产生的Id返回
        /// </summary>
        string PayableInsert(MyPayable entry);

        /// <summary>
        /// Unlike PayableInsert, update and delete report only success as a bool.
        /// </summary>
        bool PayableUpdate(MyPayable entry);

        bool PayableDelete(string id);
        #endregion
        #region PayableDetail

        /// <summary>
        /// 获取指定条件的 应付账单-付款 对象
        /// </summary>
        MyPayableDetail PayableDetailGetOne(MyPayableDetail filter);

        /// <summary>
        /// 获取指定条件的 应付账单-付款 集合
        /// </summary>
        List<MyPayableDetail> PayableDetailGetList(MyPayableDetailFilter filter, int count = 0);

        /// <summary>
        /// 插入的主要方法，产生的Id返回
        /// </summary>
        string PayableDetailInsert(MyPayableDetail entry, List<MyPayableDetailRelation> relations, string payableId);

        /// <summary>
        /// No update member is declared for payable details; only insert and delete change them.
        /// </summary>
        bool PayableDetailDelete(string id);
        #endregion
        #region PayableDetailRelation

        /// <summary>
        /// The relation aggregates are keyed by payableId, not companyId, so they total one
        /// payable's linked records.
        /// </summary>
        decimal PayableDetailRelationGetSumAmount(string payableId);

        /// <summary>
        /// Returns a DateTime for one payable; the type is not nullable, so the signature gives no
        /// way to signal that nothing was found.
        /// </summary>
        DateTime PayableDetailRelationGetMinStartTime(string payableId);

        /// <summary>
        /// 获取指定条件的 应付账单-付款-记录 对象
        /// </summary>
        MyPayableDetailRelation PayableDetailRelationGetOne(MyPayableDetailRelation filter);

        /// <summary>
        /// 获取指定条件的 应付账单-付款-记录 集合
        /// </summary>
        List<MyPayableDetailRelation> PayableDetailRelationGetList(MyPayableDetailRelationFilter filter, int count = 0);
        #endregion
        #region PayableInvoice

        /// <summary>
        /// 获取指定条件的 应付账单-发票 对象
        /// </summary>
        MyPayableInvoice PayableInvoiceGetOne(MyPayableInvoice filter);

        /// <summary>
        /// 获取指定条件的 应付账单-发票 集合
        /// </summary>
        List<MyPayableInvoice> PayableInvoiceGetList(MyPayableInvoiceFilter filter, int count = 0);

        /// <summary>
        /// 插入的主要方法，产生的Id返回
        /// </summary>
        string PayableInvoiceInsert(MyPayableInvoice entry, List<MyPayableInvoiceRelation> relations, string payableId);

        /// <summary>
        /// Payable invoices, like payable details, are changed only by insert and delete.
        /// </summary>
        bool PayableInvoiceDelete(string id);
        #endregion
        #region PayableInvoiceRelation

        /// <summary>
        /// Same payableId-keyed pair of decimal sum and earliest DateTime as for detail relations,
        /// here over invoice relations.
        /// </summary>
        decimal PayableInvoiceRelationGetSumAmount(string payableId);

        DateTime PayableInvoiceRelationGetMinStartTime(string payableId);

        /// <summary>
        /// 获取指定条件的 应付账单-发票-记录 对象
        /// </summary>
        MyPayableInvoiceRelation PayableInvoiceRelationGetOne(MyPayableInvoiceRelation filter);

        /// <summary>
        /// 获取指定条件的 应付账单-发票-记录 集合
        /// </summary>
        List<MyPayableInvoiceRelation> PayableInvoiceRelationGetList(MyPayableInvoiceRelationFilter filter, int count = 0);
        #endregion

        #region Receivable

        /// <summary>
        /// 获取指定条件的未结清的金额总数
        /// </summary>
        decimal ReceivableGetSumUnSettled(string companyId);

        /// <summary>
        /// Receivable counterpart of PayableGetSumUnInvoice, keyed by companyId.
        /// </summary>
        decimal ReceivableGetSumUnInvoice(string companyId);
        /// <summary>
        /// 获取指定条件的未结清的起始日期中的最小者
        /// </summary>
        DateTime ReceivableGetMinStartDateUnSettled(string companyId);

        /// <summary>
        /// 获取指定条件的 应收账单
        /// </summary>
        MyReceivable ReceivableGetOne(MyReceivable filter);

        /// <summary>
        /// 获取指定条件的 应收账单 集合
        /// </summary>
        List<MyReceivable> ReceivableGetList(MyReceivableFilter filter, int count = 0);

        /// <summary>
        /// Receivable counterpart of PayableGetListByReminding, selecting by a date with an
        /// optional count.
        /// </summary>
        List<MyReceivable> ReceivableGetListByReminding(DateTime date, int count = 0);

        /// <summary>
        /// 插入的主要方法，产生的Id返回
        /// </summary>
        string ReceivableInsert(MyReceivable entry);

        /// <summary>
        /// Receivable update and delete mirror the payable ones and return bool.
        /// </summary>
        bool ReceivableUpdate(MyReceivable entry);

        bool ReceivableDelete(string id);
        #endregion
        #region ReceivableDetail

        /// <summary>
        /// 获取指定条件的 应收账单-付款 对象
        /// </summary>
        MyReceivableDetail ReceivableDetailGetOne(MyReceivableDetail filter);

        /// <summary>
        /// 获取指定条件的 应收账单-付款 集合
        /// </summary>
        List<MyReceivableDetail> ReceivableDetailGetList(MyReceivableDetailFilter filter, int count = 0);

        /// <summary>
        /// 插入的主要方法，产生的Id返回
        /// </summary>
        string ReceivableDetailInsert(MyReceivableDetail entry, List<MyReceivableDetailRelation> relations, string receivableId);

        /// <summary>
        /// Receivable details, like payable details, have no update member here.
        /// </summary>
        bool ReceivableDetailDelete(string id);
        #endregion
        #region ReceivableDetailRelation

        /// <summary>
        /// Keyed by receivableId; returns the decimal total for one receivable's detail relations.
        /// </summary>
        decimal ReceivableDetailRelationGetSumAmount(string receivableId);

        /// <summary>
        /// Returns a non-nullable DateTime for one receivable, as the payable version does.
        /// </summary>
        DateTime ReceivableDetailRelationGetMinStartTime(string receivableId);

        /// <summary>
        /// 获取指定条件的 应收账单-付款-记录 对象
        /// </summary>
        MyReceivableDetailRelation ReceivableDetailRelationGetOne(MyReceivableDetailRelation filter);

        /// <summary>
        /// 获取指定条件的 应收账单-付款-记录 集合
        /// </summary>
        List<MyReceivableDetailRelation> ReceivableDetailRelationGetList(MyReceivableDetailRelationFilter filter, int count = 0);
        #endregion
        #region ReceivableInvoice

        /// <summary>
        /// 获取指定条件的 应收账单-发票 对象
        /// </summary>
        MyReceivableInvoice ReceivableInvoiceGetOne(MyReceivableInvoice filter);

        /// <summary>
        /// 获取指定条件的 应收账单-发票 集合
        /// </summary>
        List<MyReceivableInvoice> ReceivableInvoiceGetList(MyReceivableInvoiceFilter filter, int count = 0);

        /// <summary>
        /// 插入的主要方法，产生的Id返回
        /// </summary>
        string ReceivableInvoiceInsert(MyReceivableInvoice entry, List<MyReceivableInvoiceRelation> relations, string receivableId);

        /// <summary>
        /// Receivable invoices are changed only by insert and delete, matching the payable side.
        /// </summary>
        bool ReceivableInvoiceDelete(string id);
        #endregion
        #region ReceivableInvoiceRelation

        /// <summary>
        /// Same receivableId-keyed pair of sum and earliest time, here over invoice relations.
        /// </summary>
        decimal ReceivableInvoiceRelationGetSumAmount(string receivableId);

        DateTime ReceivableInvoiceRelationGetMinStartTime(string receivableId);

        /// <summary>
        /// 获取指定条件的 应收账单-发票-记录 对象
        /// </summary>
        MyReceivableInvoiceRelation ReceivableInvoiceRelationGetOne(MyReceivableInvoiceRelation filter);

        /// <summary>
        /// 获取指定条件的 应收账单-发票-记录 集合
        /// </summary>
        List<MyReceivableInvoiceRelation> ReceivableInvoiceRelationGetList(MyReceivableInvoiceRelationFilter filter, int count = 0);
        #endregion

        #region Chart

        /// <summary>
        /// Returns an untyped DataTable; timeType is a plain string, so its accepted values are not
        /// fixed by this signature.
        /// </summary>
        DataTable ChartReceivableAmount(string timeType, DateTime timeStart, DateTime timeEnd);

        /// <summary>
        /// Payable counterpart of ChartReceivableAmount with the same string timeType and date
        /// range.
        /// </summary>
        DataTable ChartPayableAmount(string timeType, DateTime timeStart, DateTime timeEnd);

        /// <summary>
        /// Unlike the amount charts, the company, project and bank charts return typed MySumItem
        /// lists and take no timeType.
        /// </summary>
        List<MySumItem> ChartCompany(DateTime timeStart, DateTime timeEnd);

        List<MySumItem> ChartProject(DateTime timeStart, DateTime timeEnd);

        List<MySumItem> ChartBank(DateTime timeStart, DateTime timeEnd);

        /// <summary>
        /// Uses its own MyAgentSum item type instead of MySumItem.
        /// </summary>
        List<MyAgentSum> ChartAgent(DateTime timeStart, DateTime timeEnd);
        #endregion
        /// <summary>
        /// Takes no arguments and returns one MyDataStatus object.
        /// </summary>
        MyDataStatus DataStatusGet();
        /// <summary>
        /// Takes no arguments and returns a list of users.
        /// </summary>
        List<MyUser> Test();
    }
}
