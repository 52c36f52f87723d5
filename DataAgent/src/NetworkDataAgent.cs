/*
 * Implements IMainDataAgent as a network client. Each data operation becomes a named command plus
 * an argument dictionary, sent over a NetworkComms connection, and the JSON reply is read back
 * into the requested type. Every request passes through the dictionary-based SendReceiveObject or
 * SendObject. These check the link, append the current credentials and client version, serialize
 * to JSON and sign the text with an MD5 over it plus a key the server issues in ChangeConnection.
 * Failed replies are logged, and GetResult turns them into default(T). The connection is static
 * and shared, while credentials and the sign key belong to each instance.
 */
using CommHepler;
using ALVELIO.DataProvider;
using Newtonsoft.Json;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using NetworkCommsDotNet.DPSBase;
using log4net;
using Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DataAgent
{
    /// <summary>
    /// 网络数据代理客户端
    /// </summary>
    public class NetworkDataAgent : IMainDataAgent
    {
        #region 日志对象
        /// <summary>
        /// One logger shared by every instance. The dictionary-based SendReceiveObject writes an
        /// error entry through it, prefixed with the command name, for each reply the server marks
        /// as unsuccessful. One-way sends never log.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(NetworkDataAgent));
        #endregion

        #region 属性
        /// <summary>
        /// 代理类型
        /// </summary>
        public AgentType AgentType
        {
            get
            {
                // Fixed to AgentType.Network whatever the state of the connection or login.
                return AgentType.Network;
            }
        }

        /// <summary>
        /// 账户名
        /// </summary>
        public string Account { get; private set; }

        /// <summary>
        /// 当前命令通信链接
        /// </summary>
        public static Connection Connection { get; private set; }

        #region Client参数
        /// <summary>
        /// Credential added to every request by AppedBaseInfo. It starts as the client name set in
        /// the constructor and is replaced only by a successful UserLogin.
        /// </summary>
        private string User { get; set; }

        /// <summary>
        /// Starts empty. It is replaced by a successful UserLogin, or by ChangeUserPassword for
        /// this same user, and Reconnect replays it when logging in again.
        /// </summary>
        private string Password { get; set; }

        /// <summary>
        /// Set once in the constructor and carried in the arguments of every request, ClientConnect
        /// included.
        /// </summary>
        private string ClientVersion { get; set; }

        /// <summary>
        /// Key returned by the server's ClientConnect command and appended to the argument text
        /// before hashing in Sign. It is replaced on every ChangeConnection. It is null before the
        /// first ClientConnect returns, and null again after a ClientConnect that fails, because
        /// GetResult then yields default(string).
        /// </summary>
        private string ClientRequestSignKey;

        /// <summary>
        /// 是否已登录成功，重连后据此重新登录
        /// </summary>
        private bool logined;
        #endregion

        #region 设置属性

        /// <summary>
        /// 数据库结构版本，用于客户端检测软件更新
        /// </summary>
        public string ConfigDbVersion 
        { 
            get
            {
                // Read-only. The empty default goes to the server with the key for the case where
                // DbVersion is absent; a failed request yields null instead.
                return this.ConfigGet("DbVersion");
            }
        }
    
        /// <summary>
        /// 业务类型列表
        /// </summary>
        public List<string> ConfigPayTypes
        {
            get
            {
                // Stored as a JSON array string under PayTypes, with "[]" handed to the server as
                // the default so an absent key reads back as an empty list. A failed request makes
                // ConfigGet return null, which JsonConvert.DeserializeObject rejects with an
                // ArgumentNullException.
                return JsonConvert.DeserializeObject<List<string>>(this.ConfigGet("PayTypes", "[]"));
            }
            set
            {
                // Serializes the list to JSON before storing, the inverse of the getter. A null
                // list is written as "null", which the getter reads back as a null list. The bool
                // from ConfigSet is dropped, so a failed store shows up only in the log.
                this.ConfigSet("PayTypes", JsonConvert.SerializeObject(value));
            }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string ConfigCompanyName
        {
            get
            {
                // Plain string pass-through to the CompanyName key with an empty default; a failed
                // request returns null rather than the default.
                return this.ConfigGet("CompanyName");
            }
            set
            {
                // As with the other setters, the success flag from ConfigSet is discarded.
                this.ConfigSet("CompanyName", value);
            }
        }

        /// <summary>
        /// 是否启用开票管理
        /// </summary>
        public bool ConfigIsInvoiceEnabled
        {
            get
            {
                // Stored as text; the "True" default makes invoicing count as enabled when the key
                // is absent. bool.Parse accepts True or False in any letter case, which covers
                // what the setter writes. It throws on any other text and on the null returned by
                // a failed request.
                return bool.Parse(this.ConfigGet("IsInvoiceEnabled", "True"));
            }
            set
            {
                // bool.ToString writes "True" or "False", which is exactly what the getter parses
                // back.
                this.ConfigSet("IsInvoiceEnabled", value.ToString());
            }
        }

        /// <summary>
        /// 下一个单据号：应收
        /// </summary>
        public int ConfigNextNo_YS
        {
            get
            {
                // Next document number stored as text with default "1". This class reads NextNo_YS
                // but never writes it. int.Parse throws if the stored text is not an integer or if
                // the request failed and returned null.
                return int.Parse(this.ConfigGet("NextNo_YS", "1"));
            }
        }

        /// <summary>
        /// 下一个单据号：收款
        /// </summary>
        public int ConfigNextNo_SK
        {
            get
            {
                // Same pattern as ConfigNextNo_YS for the NextNo_SK key: default "1", read-only
                // here, parsed with int.Parse.
                return int.Parse(this.ConfigGet("NextNo_SK", "1"));
            }
        }

        /// <summary>
        /// 下一个单据号：应付
        /// </summary>
        public int ConfigNextNo_YF
        {
            get
            {
                // Same pattern for the NextNo_YF key: default "1", read-only here, and int.Parse
                // throws on null or non-numeric text.
                return int.Parse(this.ConfigGet("NextNo_YF", "1"));
            }
        }

        /// <summary>
        /// 下一个单据号：付款
        /// </summary>
        public int ConfigNextNo_FK
        {
            get
            {
                // Same pattern for the NextNo_FK key: default "1", read-only here, parsed with
                // int.Parse.
                return int.Parse(this.ConfigGet("NextNo_FK", "1"));
            }
        }
        #endregion
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="connection">通信对象</param>
        /// <param name="clientVersion">客户端版本</param>
        public NetworkDataAgent(Connection connection, string clientVersion)
        {
            // Account and User both start as NetworkData.GClientName. They must be set before
            // ChangeConnection runs, because the ClientConnect request carries them through
            // AppedBaseInfo.
            this.User = this.Account = NetworkData.GClientName;
            // Empty until a login or a password change for the current user supplies a real one.
            this.Password = "";
            // Must also be set before ChangeConnection, since ClientVersion is part of the first
            // signed request.
            this.ClientVersion = clientVersion;

            // Obtains the sign key. Until it returns, Sign runs with a null key, and string
            // concatenation with null leaves the argument text unchanged.
            this.ChangeConnection(connection);
        }

        /// <summary>
        /// 切换通信对象
        /// </summary>
        /// <param name="connection">通信对象</param>
        public void ChangeConnection(Connection connection)
        {
            // Connection is static, so this swaps the link for every instance of the class, not
            // only this one. Later requests from any instance go out on it.
            Connection = connection;
            // Asks the new link for a fresh sign key. The request is signed with the key held
            // before the swap (null on first construction), because the field is overwritten only
            // after the reply arrives. A failed ClientConnect leaves the key null, and every later
            // request is then signed over the argument text alone.
            this.ClientRequestSignKey = this.GetResult<string>("ClientConnect", "ClientConnectResult", new Dictionary<string, object>());
        }
        #endregion

        #region 用户相关
        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="user">用户名</param>
        /// <param name="password">新密码</param>
        public void ChangeUserPassword(string user, string password)
        {
            // Fire-and-forget through SendObject: no reply is awaited, so neither success nor a
            // server error comes back, and nothing is logged. The lowercase user and password keys
            // do not clash with the base-info User and Password keys, because the dictionary
            // compares keys case-sensitively.
            this.SendObject("ChangeUserPassword", new Dictionary<string, object>() { { "user", user }, { "password", password } });
            // The stored password changes only when the changed user is the one this agent is
            // using. Later requests and a Reconnect re-login then carry the new password. Changing
            // another user's password leaves this agent's credentials as they were.
            if (user == this.User)
            {
                // Updated right after sending, without knowing whether the server accepted the
                // change.
                this.Password = password;
            }
        }
        #endregion

        #region 账套相关
        /// <summary>
        /// 数据库还原
        /// </summary>
        /// <param name="dbPath">数据文件路径</param>
        /// <returns>是否成功</returns>
        public bool DataBaseRestore(string dbPath)
        {
            // Reads the whole file into memory and sends it as a Base64 string in the data
            // argument. Base64 adds a third, so a 3 MB file becomes a 4 MB string, all inside one
            // JSON request. The reply must arrive within the same default timeout as any other
            // call. File.ReadAllBytes throws before anything is sent if the path cannot be read.
            return this.GetResult<bool>("DataBaseRestore", "DataBaseRestoreResult", new Dictionary<string, object>() { { "data", Convert.ToBase64String(File.ReadAllBytes(dbPath)) } });
        }

        /// <summary>
        /// 账户信息获取
        /// </summary>
        /// <returns>账户信息字典</returns>
        public Dictionary<string, object> AccountInfoGet()
        {
            // Sends only the base info. A failed request yields null rather than an empty
            // dictionary.
            return this.GetResult<Dictionary<string, object>>("AccountInfoGet", "AccountInfoGetResult", new Dictionary<string, object>());
        }
        #endregion

        #region 重连
        /// <summary>
        /// 重新登录
        /// </summary>
        public void Reconnect()
        {
            // Obtains a TCP connection for the same ConnectionInfo as the current link.
            // ChangeConnection then installs it for all instances and fetches a new sign key, in
            // that order, so the replayed login below is signed with the new key.
            this.ChangeConnection(TCPConnection.GetConnection(Connection.ConnectionInfo));
            // A login is replayed only after one has succeeded. Before that, the agent keeps using
            // the client-name credentials from the constructor.
            if (this.logined)
            {
                string message;
                // Replays the stored credentials; the returned user and the message are dropped.
                // If this login fails, logined stays true and the old credentials remain, so the
                // next Reconnect tries again.
                this.UserLogin(this.Account, this.User, this.Password, out message);
            }
        }
        #endregion

        #region 通信相关方法
        /// <summary>
        /// 检查连接
        /// </summary>
        private void CheckConnection()
        {
            // Only the Shutdown state triggers a reconnect. Any other state lets the request go
            // ahead on the current link.
            if (Connection.ConnectionInfo.ConnectionState == NetworkCommsDotNet.ConnectionState.Shutdown)
            {
                // Runs before the arguments are built and signed, so the new sign key and any
                // replayed login are in place for the request that follows.
                this.Reconnect();
            }
        }

        /// <summary>
        /// 添加基础信息
        /// </summary>
        /// <param name="dic">字典</param>
        /// <returns>字典</returns>
        private Dictionary<string, object> AppedBaseInfo(Dictionary<string, object> dic)
        {
            // Writes into the caller's dictionary and returns the same object. The indexer
            // overwrites, so an argument named Account, User, Password or ClientVersion would be
            // replaced. The command-specific keys used in this class (key, entry, id, filter,
            // count and the like) do not collide with these names.
            dic["Account"] = this.Account;
            dic["User"] = this.User;
            dic["Password"] = this.Password;
            dic["ClientVersion"] = this.ClientVersion;
            return dic;
        }

        /// <summary>
        /// 请求签名：参数与签名密钥的MD5
        /// </summary>
        /// <param name="arguments">参数</param>
        /// <returns>签名</returns>
        private string Sign(string arguments)
        {
            // Concatenates the exact JSON text with the sign key, hashes the UTF-8 bytes with MD5,
            // and renders the 16-byte digest as 32 lowercase hex characters. Any change to the
            // text after signing, even whitespace, changes the digest. Both callers therefore sign
            // the same string they send.
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(arguments + this.ClientRequestSignKey))).ToLower();
        }

        /// <summary>
        /// 发送请求并接收json字典对象
        /// </summary>
        /// <param name="sendType">发送类型</param>
        /// <param name="returnType">结果类型</param>
        /// <param name="dic">发送参数字典</param>
        /// <returns>返回字典</returns>
        private MyServerResponse SendReceiveObject(string sendType, string returnType, Dictionary<string, object> dic)
        {
            // Reconnects first if the link is shut down, so the base info and sign key used below
            // reflect the state after reconnecting.
            this.CheckConnection();
            // Serializes the whole dictionary, base info included, into one JSON object string.
            // Entity arguments such as entry or filter become nested JSON objects.
            string arguments = JsonConvert.SerializeObject(this.AppedBaseInfo(dic));
            // The signed string itself travels as the arguments, so the server can recompute the
            // digest over identical text. The reply must arrive within defaultTimeOut.
            MyServerResponse response = this.SendReceiveObject(sendType, returnType, defaultTimeOut, new MyClientRequest(arguments, this.Sign(arguments)));
            // An unsuccessful reply is logged but still returned to the caller. GetResult turns it
            // into default(T), and UserLogin turns it into null while still passing on the
            // message.
            if (!response.Success)
            {
                logger.Error(sendType + ": " + response.Message);
            }
            return response;
        }

        /// <summary>
        /// 发送请求并接收json字典对象
        /// </summary>
        /// <typeparam name="T">请求类型</typeparam>
        /// <param name="sendType">发送类型</param>
        /// <param name="returnType">结果类型</param>
        /// <param name="timeOut">超时</param>
        /// <param name="request">请求对象</param>
        /// <returns>返回对象</returns>
        private MyServerResponse SendReceiveObject<T>(string sendType, string returnType, int timeOut, T request)
        {
            // Sends under the sendType packet name and waits for a reply packet named returnType,
            // read as MyServerResponse. Every pair in this class follows the form X and XResult.
            // Nothing here catches exceptions raised by the library, so they reach the original
            // caller.
            return Connection.SendReceiveObject<T, MyServerResponse>(sendType, returnType, timeOut, request);
        }

        /// <summary>
        /// 仅发送请求
        /// </summary>
        /// <param name="sendType">发送类型</param>
        /// <param name="dic">发送参数字典</param>
        private void SendObject(string sendType, Dictionary<string, object> dic)
        {
            // Checks and, if needed, reconnects the link in the same way as the request-response
            // path.
            this.CheckConnection();
            // Builds and signs the arguments exactly as SendReceiveObject does, so the server can
            // verify one-way and two-way requests alike.
            string arguments = JsonConvert.SerializeObject(this.AppedBaseInfo(dic));
            // Hands the signed request off without waiting for any reply.
            this.SendObject(sendType, new MyClientRequest(arguments, this.Sign(arguments)));
        }

        /// <summary>
        /// 仅发送请求
        /// </summary>
        /// <typeparam name="T">发送参数类型</typeparam>
        /// <param name="sendType">发送类型</param>
        /// <param name="request">发送的参数对象</param>
        private void SendObject<T>(string sendType, T request)
        {
            // The only place one-way packets leave the agent. It uses whichever static Connection
            // is current at call time.
            Connection.SendObject(sendType, request);
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="sendType">发送类型</param>
        /// <param name="returnType">返回类型</param>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>列表</returns>
        private List<T> GetList<T>(string sendType, string returnType, object filter, int count)
        {
            // Puts the filter and count into the arguments. Per the interface comments, 0 means
            // all rows, and every GetOne method passes 1. The filter goes out as whatever its
            // runtime object serializes to, which lets entity objects and filter objects share one
            // list command.
            return this.GetResult<List<T>>(sendType, returnType, new Dictionary<string, object>() { { "filter", filter }, { "count", count } });
        }

        /// <summary>
        /// 发送请求并读取结果，失败时为缺省值
        /// </summary>
        /// <typeparam name="T">结果类型</typeparam>
        /// <param name="sendType">发送类型</param>
        /// <param name="returnType">返回类型</param>
        /// <param name="dic">发送参数字典</param>
        /// <returns>结果或缺省值</returns>
        private T GetResult<T>(string sendType, string returnType, Dictionary<string, object> dic)
        {
            // Every typed call except UserLogin funnels through here, so each one gets the
            // connection check, base info, signing and error logging.
            MyServerResponse response = this.SendReceiveObject(sendType, returnType, dic);
            // On success, the Data JSON is deserialized into T. On failure, the result is
            // default(T): null for lists, entities, strings and DataTable, false for bool, 0 for
            // decimal and DateTime.MinValue for DateTime. A genuine false or zero therefore looks
            // the same as a failed request.
            return response.Success ? JsonConvert.DeserializeObject<T>(response.Data) : default(T);
        }

        /// <summary>
        /// 默认超时
        /// </summary>
        private static int defaultTimeOut = 5000;
        #endregion

        #region IMainDataAgent接口相关方法
        #region 设置相关

        /// <summary>
        /// 获取设置值
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="defaultValue">不存在时的缺省值</param>
        /// <returns>键值或缺省值</returns>
        public string ConfigGet(string key, string defaultValue = "")
        {
            // Sends the default to the server along with the key rather than applying it locally,
            // so a failed request returns null, not defaultValue. Example: ConfigGet("NextNo_YS",
            // "1") sends key NextNo_YS and defaultValue 1 together with the four base-info fields.
            return this.GetResult<string>("ConfigGet", "ConfigGetResult", new Dictionary<string, object>() { { "key", key }, { "defaultValue", defaultValue } });
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">键值</param>
        /// <returns>是否成功</returns>
        public bool ConfigSet(string key, string value)
        {
            // Returns the server's bool, or false when the request failed; the two cases can be
            // told apart only through the log.
            return this.GetResult<bool>("ConfigSet", "ConfigSetResult", new Dictionary<string, object>() { { "key", key }, { "value", value } });
        }
        #endregion

        #region 用户相关

        /// <summary>
        /// 用户登录，账户为空，但用户名与密码一样时也可登录
        /// </summary>
        /// <param name="account">账户</param>
        /// <param name="user">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="message">错误信息</param>
        /// <returns>登录用户</returns>
        public MyUser UserLogin(string account, string user, string password, out string message)
        {
            // Calls SendReceiveObject directly rather than GetResult, so the server's message is
            // available on both success and failure. The request is signed and sent with the
            // credentials held before this call, alongside the ones being tried.
            MyServerResponse response = this.SendReceiveObject("UserLogin", "UserLoginResult", new Dictionary<string, object>() { { "account", account }, { "user", user }, { "password", password } });
            // Set on every path, so callers can read it after success as well.
            message = response.Message;
            if (!response.Success)
            {
                // A failed login leaves Account, User, Password and logined untouched, so any
                // earlier session stays in effect.
                return null;
            }
            // Stored only after success. From here on every request carries these credentials, and
            // logined makes Reconnect replay them.
            this.Account = account;
            this.User = user;
            this.Password = password;
            this.logined = true;
            // The returned user is read from the reply's Data after the credentials have already
            // been stored.
            return JsonConvert.DeserializeObject<MyUser>(response.Data);
        }

        /// <summary>
        /// 获取单个用户
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个用户</returns>
        public MyUser UserGetOne(MyUser filter)
        {
            // Asks the list command for one row, using the entity itself as the filter, and takes
            // the first. A failed request (null list, handled by ?.) and an empty list both give
            // null.
            return this.GetList<MyUser>("UserGetList", "UserGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyUser> UserGetList(MyUser filter, int count = 0)
        {
            // Same command as UserGetOne. Count defaults to 0 and is passed through unchanged.
            return this.GetList<MyUser>("UserGetList", "UserGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">条目</param>
        /// <returns>是否成功</returns>
        public bool UserInsert(MyUser entry)
        {
            // The entry is nested in the JSON arguments. The result is false both when the server
            // refuses it and when the request fails.
            return this.GetResult<bool>("UserInsert", "UserInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">条目</param>
        /// <returns>是否成功</returns>
        public bool UserUpdate(MyUser entry)
        {
            // Same shape as UserInsert with the UserUpdate command; false on refusal or failure.
            return this.GetResult<bool>("UserUpdate", "UserUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">条目的ID</param>
        /// <returns>是否成功</returns>
        public bool UserDelete(string id)
        {
            // Only the id is sent. False covers both a refused delete and a failed request.
            return this.GetResult<bool>("UserDelete", "UserDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region  Project----项目相关操作

        /// <summary>
        /// 获取单个项目
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个项目</returns>
        public MyProject ProjectGetOne(MyProject filter)
        {
            // Sends a MyProject as the filter to the same ProjectGetList command that
            // ProjectGetList feeds with a MyProjectFilter, asking for one row. Null when nothing
            // matches or the request fails.
            return this.GetList<MyProject>("ProjectGetList", "ProjectGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyProject> ProjectGetList(MyProjectFilter filter, int count = 0)
        {
            // Count defaults to 0. A failed request gives null rather than an empty list.
            return this.GetList<MyProject>("ProjectGetList", "ProjectGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool ProjectInsert(MyProject entry)
        {
            // Returns the server's bool, false on failure.
            return this.GetResult<bool>("ProjectInsert", "ProjectInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool ProjectUpdate(MyProject entry)
        {
            // Returns the server's bool, false on failure.
            return this.GetResult<bool>("ProjectUpdate", "ProjectUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool ProjectDelete(string id)
        {
            // Only the id goes with the base info; false on refusal or failure.
            return this.GetResult<bool>("ProjectDelete", "ProjectDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region  Bank----银行相关操作

        /// <summary>
        /// 获取单个银行
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个银行</returns>
        public MyBank BankGetOne(MyBank filter)
        {
            // One-row lookup through the BankGetList command with the entity as filter; null when
            // empty or failed.
            return this.GetList<MyBank>("BankGetList", "BankGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyBank> BankGetList(MyBankFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyBank>("BankGetList", "BankGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool BankInsert(MyBank entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("BankInsert", "BankInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool BankUpdate(MyBank entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("BankUpdate", "BankUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool BankDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("BankDelete", "BankDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region  Off----提成相关操作

        /// <summary>
        /// 获取总提成
        /// </summary>
        /// <param name="companyId">公司ID</param>
        /// <returns>获取总提成</returns>
        public decimal OffGetSumAmount(string companyId)
        {
            // Decimal total for one company. It returns 0 both for a real zero total and for a
            // failed request.
            return this.GetResult<decimal>("OffGetSumAmount", "OffGetSumAmountResult", new Dictionary<string, object>() { { "companyId", companyId } });
        }

        /// <summary>
        /// 获取单个提成
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个提成</returns>
        public MyOff OffGetOne(MyOff filter)
        {
            // One-row lookup through OffGetList with the entity as filter; null when empty or
            // failed.
            return this.GetList<MyOff>("OffGetList", "OffGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyOff> OffGetList(MyOffFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyOff>("OffGetList", "OffGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool OffInsert(MyOff entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("OffInsert", "OffInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool OffUpdate(MyOff entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("OffUpdate", "OffUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool OffDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("OffDelete", "OffDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region  Employee----销售相关操作

        /// <summary>
        /// 获取单个销售
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个销售</returns>
        public MyEmployee EmployeeGetOne(MyEmployee filter)
        {
            // Unlike most lists here, EmployeeGetList also takes the entity type as its filter, so
            // both employee lookups send the same kind of object.
            return this.GetList<MyEmployee>("EmployeeGetList", "EmployeeGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyEmployee> EmployeeGetList(MyEmployee filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyEmployee>("EmployeeGetList", "EmployeeGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool EmployeeInsert(MyEmployee entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("EmployeeInsert", "EmployeeInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool EmployeeUpdate(MyEmployee entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("EmployeeUpdate", "EmployeeUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool EmployeeDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("EmployeeDelete", "EmployeeDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region Company----往来单位相关操作

        /// <summary>
        /// 获取公司1的类别
        /// </summary>
        /// <param name="isPayable">是否包含应付</param>
        /// <param name="isReceivable">是否包含应收</param>
        /// <returns>公司1的类别</returns>
        public List<string> CompanyGetCategorys1(bool? isPayable, bool? isReceivable)
        {
            // The nullable flags serialize as true, false or null, so the server receives null for
            // a side left unspecified. A failed request gives a null list.
            return this.GetResult<List<string>>("CompanyGetCategorys1", "CompanyGetCategorys1Result", new Dictionary<string, object>() { { "isPayable", isPayable }, { "isReceivable", isReceivable } });
        }

        /// <summary>
        /// 获取公司2的类别
        /// </summary>
        /// <param name="isPayable">是否包含应付</param>
        /// <param name="isReceivable">是否包含应收</param>
        /// <param name="category1">公司1的类别</param>
        /// <returns>公司2的类别</returns>
        public List<string> CompanyGetCategorys2(bool? isPayable, bool? isReceivable, string category1)
        {
            // Same as CompanyGetCategorys1 with category1 added to narrow the second level; null
            // on failure.
            return this.GetResult<List<string>>("CompanyGetCategorys2", "CompanyGetCategorys2Result", new Dictionary<string, object>() { { "isPayable", isPayable }, { "isReceivable", isReceivable }, { "category1", category1 } });
        }

        /// <summary>
        /// 获取单个公司
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个公司</returns>
        public MyCompany CompanyGetOne(MyCompany filter)
        {
            // One-row lookup through CompanyGetList with the entity as filter; null when empty or
            // failed.
            return this.GetList<MyCompany>("CompanyGetList", "CompanyGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyCompany> CompanyGetList(MyCompanyFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyCompany>("CompanyGetList", "CompanyGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool CompanyInsert(MyCompany entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("CompanyInsert", "CompanyInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool CompanyUpdate(MyCompany entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("CompanyUpdate", "CompanyUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool CompanyDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("CompanyDelete", "CompanyDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region Payable----应付款相关操作

        /// <summary>
        /// 获取应付款未结算总额
        /// </summary>
        /// <param name="companyId">公司ID</param>
        /// <returns>未结算总额</returns>
        public decimal PayableGetSumUnSettled(string companyId)
        {
            // Returns 0 both for a real zero and for a failed request.
            return this.GetResult<decimal>("PayableGetSumUnSettled", "PayableGetSumUnSettledResult", new Dictionary<string, object>() { { "companyId", companyId } });
        }

        /// <summary>
        /// 获取应付款未开票总额
        /// </summary>
        /// <param name="companyId">公司ID</param>
        /// <returns>未开票总额</returns>
        public decimal PayableGetSumUnInvoice(string companyId)
        {
            // Returns 0 both for a real zero and for a failed request.
            return this.GetResult<decimal>("PayableGetSumUnInvoice", "PayableGetSumUnInvoiceResult", new Dictionary<string, object>() { { "companyId", companyId } });
        }

        /// <summary>
        /// 获取应付款未结算的最小发生日期
        /// </summary>
        /// <param name="companyId">公司ID</param>
        /// <returns>最小发生日期</returns>
        public DateTime PayableGetMinStartDateUnSettled(string companyId)
        {
            // A failed request returns DateTime.MinValue, so that value can also mean no result.
            return this.GetResult<DateTime>("PayableGetMinStartDateUnSettled", "PayableGetMinStartDateUnSettledResult", new Dictionary<string, object>() { { "companyId", companyId } });
        }

        /// <summary>
        /// 获取单个应付
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应付</returns>
        public MyPayable PayableGetOne(MyPayable filter)
        {
            // One-row lookup through PayableGetList with the entity as filter; null when empty or
            // failed.
            return this.GetList<MyPayable>("PayableGetList", "PayableGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyPayable> PayableGetList(MyPayableFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyPayable>("PayableGetList", "PayableGetListResult", filter, count);
        }

        /// <summary>
        /// 根据提醒计划，获取最近需要关注的应付款列表
        /// </summary>
        /// <param name="date">日期</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>需要关注的应付款列表</returns>
        public List<MyPayable> PayableGetListByReminding(DateTime date, int count = 0)
        {
            // Not routed through GetList, because its arguments are a date and a count rather than
            // a filter. The date is serialized as a JSON date by Newtonsoft's default handling.
            return this.GetResult<List<MyPayable>>("PayableGetListByReminding", "PayableGetListByRemindingResult", new Dictionary<string, object>() { { "date", date }, { "count", count } });
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>插入成功后的实体Id</returns>
        public string PayableInsert(MyPayable entry)
        {
            // Returns the new id from the reply, or null when the request fails.
            return this.GetResult<string>("PayableInsert", "PayableInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool PayableUpdate(MyPayable entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("PayableUpdate", "PayableUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool PayableDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("PayableDelete", "PayableDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region PayableDetail----应付款明细相关操作

        /// <summary>
        /// 获取单个应付明细
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应付明细</returns>
        public MyPayableDetail PayableDetailGetOne(MyPayableDetail filter)
        {
            // One-row lookup through PayableDetailGetList with the entity as filter; null when
            // empty or failed.
            return this.GetList<MyPayableDetail>("PayableDetailGetList", "PayableDetailGetListResult", filter, 1)?.FirstOrDefault();
        }
        
        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyPayableDetail> PayableDetailGetList(MyPayableDetailFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyPayableDetail>("PayableDetailGetList", "PayableDetailGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <param name="relations">关联的应付款</param>
        /// <param name="payableId">若新建应付款时，指定此应付款Id</param>
        /// <returns>插入成功后的实体Id</returns>
        public string PayableDetailInsert(MyPayableDetail entry, List<MyPayableDetailRelation> relations, string payableId)
        {
            // The detail, its relations and the payable id go together in one request. payableId
            // has no default here, unlike the receivable version, but null can be passed. A failed
            // request returns a null id.
            return this.GetResult<string>("PayableDetailInsert", "PayableDetailInsertResult", new Dictionary<string, object>() { { "entry", entry }, { "relations", relations }, { "payableId", payableId } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool PayableDetailDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("PayableDetailDelete", "PayableDetailDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region PayableDetailRelation----应付款明细拆分相关操作

        /// <summary>
        /// 获取应付明细拆分发生金额总和
        /// </summary>
        /// <param name="payableId">应付ID</param>
        /// <returns>应付明细拆分发生金额总和</returns>
        public decimal PayableDetailRelationGetSumAmount(string payableId)
        {
            // Sum for one payable; 0 both for a real zero and for a failed request.
            return this.GetResult<decimal>("PayableDetailRelationGetSumAmount", "PayableDetailRelationGetSumAmountResult", new Dictionary<string, object>() { { "payableId", payableId } });
        }

        /// <summary>
        /// 获取应付明细拆分发生日期的最小值
        /// </summary>
        /// <param name="payableId">应付ID</param>
        /// <returns>应付明细拆分发生日期的最小值</returns>
        public DateTime PayableDetailRelationGetMinStartTime(string payableId)
        {
            // DateTime.MinValue on a failed request.
            return this.GetResult<DateTime>("PayableDetailRelationGetMinStartTime", "PayableDetailRelationGetMinStartTimeResult", new Dictionary<string, object>() { { "payableId", payableId } });
        }

        /// <summary>
        /// 获取单个应付明细拆分
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应付明细拆分</returns>
        public MyPayableDetailRelation PayableDetailRelationGetOne(MyPayableDetailRelation filter)
        {
            // One-row lookup through PayableDetailRelationGetList; null when empty or failed.
            return this.GetList<MyPayableDetailRelation>("PayableDetailRelationGetList", "PayableDetailRelationGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyPayableDetailRelation> PayableDetailRelationGetList(MyPayableDetailRelationFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyPayableDetailRelation>("PayableDetailRelationGetList", "PayableDetailRelationGetListResult", filter, count);
        }
        #endregion



        #region PayableInvoice----应付款开票相关操作

        /// <summary>
        /// 获取单个应付开票
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应付开票</returns>
        public MyPayableInvoice PayableInvoiceGetOne(MyPayableInvoice filter)
        {
            // One-row lookup through PayableInvoiceGetList with the entity as filter; null when
            // empty or failed.
            return this.GetList<MyPayableInvoice>("PayableInvoiceGetList", "PayableInvoiceGetListResult", filter, 1)?.FirstOrDefault();
        }
        
        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyPayableInvoice> PayableInvoiceGetList(MyPayableInvoiceFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyPayableInvoice>("PayableInvoiceGetList", "PayableInvoiceGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <param name="relations">关联的应付款</param>
        /// <param name="payableId">若新建应付款时，指定此应付款Id</param>
        /// <returns>插入成功后的实体Id</returns>
        public string PayableInvoiceInsert(MyPayableInvoice entry, List<MyPayableInvoiceRelation> relations, string payableId)
        {
            // Invoice, relations and payable id travel in one request, with payableId required but
            // nullable. The result is the new id, or null on failure.
            return this.GetResult<string>("PayableInvoiceInsert", "PayableInvoiceInsertResult", new Dictionary<string, object>() { { "entry", entry }, { "relations", relations }, { "payableId", payableId } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool PayableInvoiceDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("PayableInvoiceDelete", "PayableInvoiceDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region PayableInvoiceRelation----应付款开票拆分相关操作

        /// <summary>
        /// 获取应付开票拆分发生金额总和
        /// </summary>
        /// <param name="payableId">应付ID</param>
        /// <returns>应付开票拆分发生金额总和</returns>
        public decimal PayableInvoiceRelationGetSumAmount(string payableId)
        {
            // 0 both for a real zero and for a failed request.
            return this.GetResult<decimal>("PayableInvoiceRelationGetSumAmount", "PayableInvoiceRelationGetSumAmountResult", new Dictionary<string, object>() { { "payableId", payableId } });
        }

        /// <summary>
        /// 获取应付开票拆分发生日期的最小值
        /// </summary>
        /// <param name="payableId">应付ID</param>
        /// <returns>应付开票拆分发生日期的最小值</returns>
        public DateTime PayableInvoiceRelationGetMinStartTime(string payableId)
        {
            // DateTime.MinValue on a failed request.
            return this.GetResult<DateTime>("PayableInvoiceRelationGetMinStartTime", "PayableInvoiceRelationGetMinStartTimeResult", new Dictionary<string, object>() { { "payableId", payableId } });
        }

        /// <summary>
        /// 获取单个应付开票拆分
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应付开票拆分</returns>
        public MyPayableInvoiceRelation PayableInvoiceRelationGetOne(MyPayableInvoiceRelation filter)
        {
            // One-row lookup through PayableInvoiceRelationGetList; null when empty or failed.
            return this.GetList<MyPayableInvoiceRelation>("PayableInvoiceRelationGetList", "PayableInvoiceRelationGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyPayableInvoiceRelation> PayableInvoiceRelationGetList(MyPayableInvoiceRelationFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyPayableInvoiceRelation>("PayableInvoiceRelationGetList", "PayableInvoiceRelationGetListResult", filter, count);
        }
        #endregion

        #region Receivable----应收款相关操作

        /// <summary>
        /// 获取应收款未结算总额
        /// </summary>
        /// <param name="companyId">公司ID</param>
        /// <returns>未结算总额</returns>
        public decimal ReceivableGetSumUnSettled(string companyId)
        {
            // Mirror of PayableGetSumUnSettled on the receivable side; 0 on failure.
            return this.GetResult<decimal>("ReceivableGetSumUnSettled", "ReceivableGetSumUnSettledResult", new Dictionary<string, object>() { { "companyId", companyId } });
        }

        /// <summary>
        /// 获取应收款未开票总额
        /// </summary>
        /// <param name="companyId">公司ID</param>
        /// <returns>未开票总额</returns>
        public decimal ReceivableGetSumUnInvoice(string companyId)
        {
            // Mirror of PayableGetSumUnInvoice; 0 on failure.
            return this.GetResult<decimal>("ReceivableGetSumUnInvoice", "ReceivableGetSumUnInvoiceResult", new Dictionary<string, object>() { { "companyId", companyId } });
        }

        /// <summary>
        /// 获取应收款未结算的最小发生日期
        /// </summary>
        /// <param name="companyId">公司ID</param>
        /// <returns>最小发生日期</returns>
        public DateTime ReceivableGetMinStartDateUnSettled(string companyId)
        {
            // DateTime.MinValue on a failed request.
            return this.GetResult<DateTime>("ReceivableGetMinStartDateUnSettled", "ReceivableGetMinStartDateUnSettledResult", new Dictionary<string, object>() { { "companyId", companyId } });
        }

        /// <summary>
        /// 获取单个应收
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应收</returns>
        public MyReceivable ReceivableGetOne(MyReceivable filter)
        {
            // One-row lookup through ReceivableGetList with the entity as filter; null when empty
            // or failed.
            return this.GetList<MyReceivable>("ReceivableGetList", "ReceivableGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyReceivable> ReceivableGetList(MyReceivableFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyReceivable>("ReceivableGetList", "ReceivableGetListResult", filter, count);
        }

        /// <summary>
        /// 根据提醒计划，获取最近需要关注的应收款列表
        /// </summary>
        /// <param name="date">日期</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>需要关注的应收款列表</returns>
        public List<MyReceivable> ReceivableGetListByReminding(DateTime date, int count = 0)
        {
            // Date and count are sent directly, as in PayableGetListByReminding; null on failure.
            return this.GetResult<List<MyReceivable>>("ReceivableGetListByReminding", "ReceivableGetListByRemindingResult", new Dictionary<string, object>() { { "date", date }, { "count", count } });
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>插入成功后的实体Id</returns>
        public string ReceivableInsert(MyReceivable entry)
        {
            // Returns the new id, or null when the request fails.
            return this.GetResult<string>("ReceivableInsert", "ReceivableInsertResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entry">实体</param>
        /// <returns>是否成功</returns>
        public bool ReceivableUpdate(MyReceivable entry)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("ReceivableUpdate", "ReceivableUpdateResult", new Dictionary<string, object>() { { "entry", entry } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool ReceivableDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("ReceivableDelete", "ReceivableDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region ReceivableDetail----应收款明细相关操作

        /// <summary>
        /// 获取单个应收明细
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>准确的一条</returns>
        public MyReceivableDetail ReceivableDetailGetOne(MyReceivableDetail filter)
        {
            // One-row lookup through ReceivableDetailGetList; null when empty or failed.
            return this.GetList<MyReceivableDetail>("ReceivableDetailGetList", "ReceivableDetailGetListResult", filter, 1)?.FirstOrDefault();
        }
        
        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyReceivableDetail> ReceivableDetailGetList(MyReceivableDetailFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyReceivableDetail>("ReceivableDetailGetList", "ReceivableDetailGetListResult", filter, count);
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <param name="relations">关联的应收款</param>
        /// <param name="receivableId">若新建应收款时，指定此应收款Id</param>
        /// <returns>插入成功后的实体Id</returns>
        public string ReceivableDetailInsert(MyReceivableDetail entry, List<MyReceivableDetailRelation> relations, string receivableId = null)
        {
            // receivableId defaults to null and is still sent as an explicit null key. The result
            // is the new id, or null on failure.
            return this.GetResult<string>("ReceivableDetailInsert", "ReceivableDetailInsertResult", new Dictionary<string, object>() { { "entry", entry }, { "relations", relations }, { "receivableId", receivableId } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool ReceivableDetailDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("ReceivableDetailDelete", "ReceivableDetailDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region ReceivableDetailRelation----应收款明细拆分相关操作

        /// <summary>
        /// 获取应收明细拆分发生金额总和
        /// </summary>
        /// <param name="receivableId">应收ID</param>
        /// <returns>应收明细拆分发生金额总和</returns>
        public decimal ReceivableDetailRelationGetSumAmount(string receivableId)
        {
            // 0 both for a real zero and for a failed request.
            return this.GetResult<decimal>("ReceivableDetailRelationGetSumAmount", "ReceivableDetailRelationGetSumAmountResult", new Dictionary<string, object>() { { "receivableId", receivableId } });
        }

        /// <summary>
        /// 获取应收明细拆分发生日期的最小值
        /// </summary>
        /// <param name="receivableId">应收ID</param>
        /// <returns>应收明细拆分发生日期的最小值</returns>
        public DateTime ReceivableDetailRelationGetMinStartTime(string receivableId)
        {
            // DateTime.MinValue on a failed request.
            return this.GetResult<DateTime>("ReceivableDetailRelationGetMinStartTime", "ReceivableDetailRelationGetMinStartTimeResult", new Dictionary<string, object>() { { "receivableId", receivableId } });
        }

        /// <summary>
        /// 获取单个应收明细拆分
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应收明细拆分</returns>
        public MyReceivableDetailRelation ReceivableDetailRelationGetOne(MyReceivableDetailRelation filter)
        {
            // One-row lookup through ReceivableDetailRelationGetList; null when empty or failed.
            return this.GetList<MyReceivableDetailRelation>("ReceivableDetailRelationGetList", "ReceivableDetailRelationGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyReceivableDetailRelation> ReceivableDetailRelationGetList(MyReceivableDetailRelationFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyReceivableDetailRelation>("ReceivableDetailRelationGetList", "ReceivableDetailRelationGetListResult", filter, count);
        }
        #endregion



        #region ReceivableInvoice----应收款开票相关操作

        /// <summary>
        /// 获取单个应收开票
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>准确的一条</returns>
        public MyReceivableInvoice ReceivableInvoiceGetOne(MyReceivableInvoice filter)
        {
            // One-row lookup through ReceivableInvoiceGetList; null when empty or failed.
            return this.GetList<MyReceivableInvoice>("ReceivableInvoiceGetList", "ReceivableInvoiceGetListResult", filter, 1)?.FirstOrDefault();
        }
        
        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyReceivableInvoice> ReceivableInvoiceGetList(MyReceivableInvoiceFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyReceivableInvoice>("ReceivableInvoiceGetList", "ReceivableInvoiceGetListResult", filter, count);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entry">实体</param>
        /// <param name="relations">关联的应收款</param>
        /// <param name="receivableId">若新建应收款时，指定此应收款Id</param>
        /// <returns>插入成功后的实体Id</returns>
        public string ReceivableInvoiceInsert(MyReceivableInvoice entry, List<MyReceivableInvoiceRelation> relations, string receivableId = null)
        {
            // receivableId defaults to null and is sent as an explicit null. The result is the new
            // id, or null on failure.
            return this.GetResult<string>("ReceivableInvoiceInsert", "ReceivableInvoiceInsertResult", new Dictionary<string, object>() { { "entry", entry }, { "relations", relations }, { "receivableId", receivableId } });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否成功</returns>
        public bool ReceivableInvoiceDelete(string id)
        {
            // False on refusal or failure.
            return this.GetResult<bool>("ReceivableInvoiceDelete", "ReceivableInvoiceDeleteResult", new Dictionary<string, object>() { { "id", id } });
        }
        #endregion

        #region ReceivableInvoiceRelation----应收款开票拆分相关操作

        /// <summary>
        /// 获取应收开票拆分发生金额总和
        /// </summary>
        /// <param name="receivableId">应收ID</param>
        /// <returns>应收开票拆分发生金额总和</returns>
        public decimal ReceivableInvoiceRelationGetSumAmount(string receivableId)
        {
            // 0 both for a real zero and for a failed request.
            return this.GetResult<decimal>("ReceivableInvoiceRelationGetSumAmount", "ReceivableInvoiceRelationGetSumAmountResult", new Dictionary<string, object>() { { "receivableId", receivableId } });
        }

        /// <summary>
        /// 获取应收开票拆分发生日期的最小值
        /// </summary>
        /// <param name="receivableId">应收ID</param>
        /// <returns>应收开票拆分发生日期的最小值</returns>
        public DateTime ReceivableInvoiceRelationGetMinStartTime(string receivableId)
        {
            // DateTime.MinValue on a failed request.
            return this.GetResult<DateTime>("ReceivableInvoiceRelationGetMinStartTime", "ReceivableInvoiceRelationGetMinStartTimeResult", new Dictionary<string, object>() { { "receivableId", receivableId } });
        }

        /// <summary>
        /// 获取单个应收开票拆分
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <returns>单个应收开票拆分</returns>
        public MyReceivableInvoiceRelation ReceivableInvoiceRelationGetOne(MyReceivableInvoiceRelation filter)
        {
            // One-row lookup through ReceivableInvoiceRelationGetList; null when empty or failed.
            return this.GetList<MyReceivableInvoiceRelation>("ReceivableInvoiceRelationGetList", "ReceivableInvoiceRelationGetListResult", filter, 1)?.FirstOrDefault();
        }

        /// <summary>
        /// 根据筛选获取列表
        /// </summary>
        /// <param name="filter">筛选</param>
        /// <param name="count">条目数，0表示全部</param>
        /// <returns>总表</returns>
        public List<MyReceivableInvoiceRelation> ReceivableInvoiceRelationGetList(MyReceivableInvoiceRelationFilter filter, int count = 0)
        {
            // Count defaults to 0; null on a failed request.
            return this.GetList<MyReceivableInvoiceRelation>("ReceivableInvoiceRelationGetList", "ReceivableInvoiceRelationGetListResult", filter, count);
        }
        #endregion

        #region 其他特殊操作

        /// <summary>
        /// 获取图表数据：应收款汇总
        /// </summary>
        /// <param name="timeType">时间种类，Day、Month、Quarter、Year</param>
        /// <param name="timeStart">起始时间</param>
        /// <param name="timeEnd">结束时间</param>
        /// <returns>列为：date|amount</returns>
        public DataTable ChartReceivableAmount(string timeType, DateTime timeStart, DateTime timeEnd)
        {
            // Newtonsoft rebuilds the DataTable from the reply's Data JSON; null on failure.
            // timeType is sent as given, with no check against the four names listed.
            return this.GetResult<DataTable>("ChartReceivableAmount", "ChartReceivableAmountResult", new Dictionary<string, object>() { { "timeType", timeType }, { "timeStart", timeStart }, { "timeEnd", timeEnd } });
        }

        /// <summary>
        /// 获取图表数据：应付款汇总
        /// </summary>
        /// <param name="timeType">时间种类，Day、Month、Quarter、Year</param>
        /// <param name="timeStart">起始时间</param>
        /// <param name="timeEnd">结束时间</param>
        /// <returns>列为：date|amount</returns>
        public DataTable ChartPayableAmount(string timeType, DateTime timeStart, DateTime timeEnd)
        {
            // Same as ChartReceivableAmount with the ChartPayableAmount command; null on failure.
            return this.GetResult<DataTable>("ChartPayableAmount", "ChartPayableAmountResult", new Dictionary<string, object>() { { "timeType", timeType }, { "timeStart", timeStart }, { "timeEnd", timeEnd } });
        }

        /// <summary>
        /// 获取图表数据：公司汇总
        /// </summary>
        /// <param name="timeStart">起始日期</param>
        /// <param name="timeEnd">结束日期</param>
        /// <returns>结果集</returns>
        public List<MySumItem> ChartCompany(DateTime timeStart, DateTime timeEnd)
        {
            // Only the two dates go with the base info; a failed request yields a null list.
            return this.GetResult<List<MySumItem>>("ChartCompany", "ChartCompanyResult", new Dictionary<string, object>() { { "timeStart", timeStart }, { "timeEnd", timeEnd } });
        }

        /// <summary>
        /// 获取图表数据：项目汇总
        /// </summary>
        /// <param name="timeStart">起始日期</param>
        /// <param name="timeEnd">结束日期</param>
        /// <returns>结果集</returns>
        public List<MySumItem> ChartProject(DateTime timeStart, DateTime timeEnd)
        {
            // Null list on failure.
            return this.GetResult<List<MySumItem>>("ChartProject", "ChartProjectResult", new Dictionary<string, object>() { { "timeStart", timeStart }, { "timeEnd", timeEnd } });
        }

        /// <summary>
        /// 获取图表数据：银行汇总
        /// </summary>
        /// <param name="timeStart">起始日期</param>
        /// <param name="timeEnd">结束日期</param>
        /// <returns>结果集</returns>
        public List<MySumItem> ChartBank(DateTime timeStart, DateTime timeEnd)
        {
            // Null list on failure.
            return this.GetResult<List<MySumItem>>("ChartBank", "ChartBankResult", new Dictionary<string, object>() { { "timeStart", timeStart }, { "timeEnd", timeEnd } });
        }

        /// <summary>
        /// 获取图表数据：销售汇总
        /// </summary>
        /// <param name="timeStart">起始日期</param>
        /// <param name="timeEnd">结束日期</param>
        /// <returns>结果集</returns>
        public List<MyAgentSum> ChartAgent(DateTime timeStart, DateTime timeEnd)
        {
            // Reads the reply as MyAgentSum items rather than MySumItem; null on failure.
            return this.GetResult<List<MyAgentSum>>("ChartAgent", "ChartAgentResult", new Dictionary<string, object>() { { "timeStart", timeStart }, { "timeEnd", timeEnd } });
        }

        /// <summary>
        /// 获取当前状态
        /// </summary>
        /// <returns>实体</returns>
        public MyDataStatus DataStatusGet()
        {
            // Sends only the base info; null on failure.
            return this.GetResult<MyDataStatus>("DataStatusGet", "DataStatusGetResult", new Dictionary<string, object>());
        }
        #endregion

        #region 测试
        /// <summary>
        /// 测试
        /// </summary>
        /// <returns>测试结果</returns>
        public List<MyUser> Test()
        {
            // Sends only the base info and reads the reply as a user list; null on failure.
            return this.GetResult<List<MyUser>>("Test", "TestResult", new Dictionary<string, object>());
        }
        #endregion
        #endregion
    }
}
