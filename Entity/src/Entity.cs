using System;

namespace Entity
{
    /// <summary>
    /// 差错
    /// </summary>
    public class MyOff
    {
        #region Model
        /// <summary>
        /// Null until assigned. IsSYS-style checks do not exist on this class, so no Id value here
        /// is reserved.
        /// </summary>
        private string _id;
        /// <summary>
        /// Nullable so a discrepancy can exist without a reason chosen; code reading it must handle
        /// null.
        /// </summary>
        private OffReason? _reason;
        /// <summary>
        /// Nullable so the type may be left unset; callers must handle null.
        /// </summary>
        private OffType? _type;
        private string _targetno;
        /// <summary>
        /// Holds a reference to the company object, so changes made through it are seen by every
        /// holder of the same instance.
        /// </summary>
        private MyCompany _company;
        /// <summary>
        /// A plain decimal, so an amount never set reads as 0 and cannot be told apart from a real
        /// zero amount.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// Holds a reference to the employee object rather than an identifier, so it may be null
        /// when no handler is assigned.
        /// </summary>
        private MyEmployee _employee;
        private string _remark;
        /// <summary>
        /// Never assigned, this stays DateTime.MinValue rather than null, so a record that was
        /// never saved still reports a creation time.
        /// </summary>
        private DateTime _createtime;
        /// <summary>
        /// 标识
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 原因
        /// </summary>
        public OffReason? Reason
        {
            set { _reason = value; }
            get { return _reason; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public OffType? Type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 目标单号
        /// </summary>
        public string TargetNo
        {
            set { _targetno = value; }
            get { return _targetno; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public MyCompany Company
        {
            set { _company = value; }
            get { return _company; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        /// <summary>
        /// 经办人
        /// </summary>
        public MyEmployee Employee
        {
            set { _employee = value; }
            get { return _employee; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 首次保存的时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion Model

    }

    /// <summary>
    /// 银行帐户的过滤器
    /// </summary>
    public class MyBankFilter : MyBank
    {
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string Keyword { get; set; }
    }

    /// <summary>
    /// 银行帐户
    /// </summary>
    public class MyBank
    {
        #region Model
        private string _id;
        private string _name;
        /// <summary>
        /// Three states: true, false, or null when never set. A null must not be read as false.
        /// </summary>
        private bool? _default;
        /// <summary>
        /// Null means the flag was never set, which is different from false.
        /// </summary>
        private bool? _enabled;
        private string _remark;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned, since the field is not nullable.
        /// </summary>
        private DateTime _createtime;

        /// <summary>
        /// 银行帐户的 SYS_ID
        /// </summary>
        public static string SYS_ID
        {
            get
            {
                // Stored records are recognised as system records only by this exact text, so
                // changing it stops IsSYS matching records saved under the old value.
                return "MyB.SYS";
            }
        }
        /// <summary>
        /// 是否系统运行必须的记录
        /// </summary>
        public bool IsSYS
        {
            // Compares by ordinal, case-sensitive string equality, so only an Id exactly equal to
            // SYS_ID counts as the system record; a null Id gives false.
            get { return _id == SYS_ID; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 默认
        /// </summary>
        public bool? Default
        {
            set { _default = value; }
            get { return _default; }
        }
        /// <summary>
        /// 有效
        /// </summary>
        public bool? Enabled
        {
            set { _enabled = value; }
            get { return _enabled; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 首次保存的时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion Model

    }

    /// <summary>
    /// 项目的过滤器
    /// </summary>
    public class MyProjectFilter : MyProject
    {
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string Keyword { get; set; }
    }

    /// <summary>
    /// 项目
    /// </summary>
    public class MyProject
    {
        #region Model
        private string _id;
        private string _name;
        /// <summary>
        /// Null means unset, which is distinct from false.
        /// </summary>
        private bool? _default;
        /// <summary>
        /// Null means unset, which is distinct from false.
        /// </summary>
        private bool? _enabled;
        private string _remark;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned, since the field is not nullable.
        /// </summary>
        private DateTime _createtime;

        /// <summary>
        /// 项目的 SYS_ID
        /// </summary>
        public static string SYS_ID
        {
            get
            {
                // Stored projects are matched against this exact text, so changing it stops IsSYS
                // matching existing system projects.
                return "MyP.SYS";
            }
        }
        /// <summary>
        /// 是否系统运行必须的记录
        /// </summary>
        public bool IsSYS
        {
            // Same ordinal check as the bank account, but against the project's own SYS_ID, so a
            // bank account Id of the same text is not treated as a system project.
            get { return _id == SYS_ID; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 默认
        /// </summary>
        public bool? Default
        {
            set { _default = value; }
            get { return _default; }
        }
        /// <summary>
        /// 有效
        /// </summary>
        public bool? Enabled
        {
            set { _enabled = value; }
            get { return _enabled; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 首次保存的时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion Model

    }

    /// <summary>
    /// 应付
    /// 此处的比较时间或比较数字，都使用包含较小值，但不包括较大值的方式进行比较。
    /// 故而在使用时需要将其进行分别转化后，如
    /// 搜索在 2013年12月3日 至 2014年8月4日 的记录使用如下的代码
    /// 其仅会搜索到 StartTimeMin 到该值的前一刻度相等的记录条目
    ///         filter.StartTimeMin = new DateTime(2013, 12, 3);
    ///         filter.StartTimeMax = new DateTime(2014, 8, 5);
    ///         list = filter.Search();
    /// </summary>
    public class MyPayableFilter : MyPayable
    {
        /// <summary>
        /// 起始时间点的比较值，包含此值，不包含的比较数据是小于之的
        /// </summary>
        public DateTime? StartTimeMin { get; set; }
        /// <summary>
        /// 起始时间点的比较值，包含此值，不包含的比较数据是小于之的
        /// </summary>
        public DateTime? StartTimeMax { get; set; }

        /// <summary>
        /// 发票时间点的比较值，包含此值，不包含的比较数据是小于之的
        /// </summary>
        public DateTime? TargetTimeMin { get; set; }
        /// <summary>
        /// 发票时间点的比较值，包含此值，不包含的比较数据是小于之的
        /// </summary>
        public DateTime? TargetTimeMax { get; set; }

        /// <summary>
        /// 金额下限比较值，包含此值，不包含的比较数据是小于之的
        /// </summary>
        public decimal? AmountMin { get; set; }
        /// <summary>
        /// 金额上限比较值，包含此值，不包含的比较数据是小于之的
        /// </summary>
        public decimal? AmountMax { get; set; }

        /// <summary>
        /// 付清状态过滤。若为 null 则不对之作过滤
        /// </summary>
        public bool? IsFinishedAmount { get; set; }

        /// <summary>
        /// 对发票的状态过滤。若为 null 则不对之作过滤
        /// </summary>
        public bool? IsFinishedInvoice { get; set; }

        /// <summary>
        /// 查询数目。若为 0 则不做限制
        /// </summary>
        public int Limit { get; set; }
    }

}
