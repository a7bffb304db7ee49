/*
 * Keeps failed log uploads in a local SQLite table and retries them. AddFailLog stores a row.
 * StartTask sends the stored rows once and then every two minutes, after dropping rows whose
 * creation date is over two days old and ordering the rest by their numeric UploadTick. Each post
 * uses one request key, bound to the response type and to CallBackPeltaroZyPubPCMsg, which deletes
 * a row only when the response code is zero. Locking on the singleton Instance serializes the
 * reads, inserts and deletes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using DrareTra.Helpers;
using DrareTra.Net;
using DrareTra.Event;
using System.Timers;
using S_PeltaroPCMsg = IModelDataHandle.NetData.KJPro.S_PeltaroZyPubPCMsg;

namespace DrareTra.YunTaoLog
{
    class YunTaoLogTableHelper
    {
        static string _tableName = "YunTaoLogTable";
        public static YunTaoLogTableHelper Instance = new YunTaoLogTableHelper();
        System.Timers.Timer _timer;

        /// <summary>
        /// Runs once before the type is first used, so the table exists before any load, insert or
        /// delete; a failure is only written to the console.
        /// </summary>
        static YunTaoLogTableHelper()
        {
            try
            {
                SQLiteHelper.GetInstance().ExecuteNonQuery("CREATE TABLE IF NOT EXISTS  " + _tableName +
                    "(rid varchar(64) PRIMARY KEY ," +
                    "Content text NOT NULL," +
                    "CreateTime varchar(20)," +
                    "UploadTick varchar(64))");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        string requestId = S_PeltaroPCMsg._ID;
        private YunTaoLogTableHelper()
        {

        }
        public void StartTask()
        {
            // The same key binds the response type, registers the callback and tags every post in
            // UpLoadLog, so it is set before any upload runs. Each call to StartTask also starts
            // one more timer.
            requestId = S_PeltaroPCMsg._ID + this.GetType().ToString();
            HttpMgr.BindDataType(requestId, typeof(S_PeltaroPCMsg));
            EventMgr.AddListener(requestId, CallBackPeltaroZyPubPCMsg);
            // The first upload runs at once on a pool thread; the timer only starts after it, so
            // the first resend is two minutes after that initial pass ends, even when that pass
            // fails.
            Task.Run(() =>
            {
                try
                {
                    UpLoadLog();
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("UpLoadLog exception:" + e.Message, LogType.Error);
                }
                _timer = new System.Timers.Timer();
                // The interval is in milliseconds: 2 * 60 * 1000 = 120000, or two minutes.
                _timer.Interval = 2 * 60 * 1000;
                _timer.Elapsed += (s, e) =>
                {
                    UpLoadLog();
                };
                _timer.Start();
            });
        }
        private void UpLoadLog()
        {
            var allList = LoadFromDb();
            if (allList.Count > 0)
            {
                // CreateTime holds only a date, which parses to midnight. A row written during day
                // D is therefore dropped by the first pass after midnight at the start of day D +
                // 2.
                var timeOut = allList.Where(obj => DateTime.Now.AddDays(-2) > obj.createTimeDetials)?.ToList();
                if (timeOut.Count>0)
                {
                    DeleteByIds(timeOut.Select(obj => obj.rid).ToArray());
                    // Except matches these same objects by reference, so exactly the deleted rows
                    // leave the send list.
                    allList = allList.Except(timeOut).ToList();
                }
                // 按完工时间升序排序
                allList.Sort((x,y)=> x.pickUpTimeValue.CompareTo(y.pickUpTimeValue));
                foreach (var item in allList)
                {
                    try
                    {
                        var pTData = item.content;
                        // Each row is posted with its stored content and rid. A throwing send is
                        // written to the console and the loop moves on, and the row stays until a
                        // successful response deletes it.
                        HttpMgr.SendPostNormal(requestId, S_PeltaroPCMsg._URL, pTData, item.rid, "");
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            }

        }
        /// <summary>
        /// 从数据库中加载日志内容
        /// </summary>
        /// <returns>日志列表</returns>
        List<YunTaoLogTableInfo> LoadFromDb()
        {
            // Columns are read by position, in the order the table was created: rid, Content,
            // CreateTime, UploadTick. On an error the rows read so far are returned, so a pass may
            // work on a partial list.
            lock (this)
            {
                List<YunTaoLogTableInfo> list = new List<YunTaoLogTableInfo>();
                try
                {
                    string sqlstr = "select * from " + _tableName + ";";
                    foreach (DataRow row in SQLiteHelper.GetInstance().GetDataTable(sqlstr).AsEnumerable())
                    {
                        YunTaoLogTableInfo log = new YunTaoLogTableInfo();
                        log.rid = Convert.ToString(row[0]);
                        log.content = Convert.ToString(row[1]);
                        log.createTime = Convert.ToString(row[2]);
                        log.pickUpTime = Convert.ToString(row[3]);
                        list.Add(log);
                    }
                    return list;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("数据库错误：" + ex.Message, LogType.Info);
                    return list;
                }
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 根据id删除日志
        /// </summary>
        /// <param name="ids">要删除的日志Id</param>
        void DeleteByIds(params string[] ids)
        {
            lock (this)
            {
                foreach (var id in ids)
                {
                    // EscapeSql doubles quotes before the id goes into the statement, and one
                    // delete runs per id.
                    SQLiteHelper.GetInstance().ExecuteNonQuery("delete from " + _tableName + " where rid='" + EscapeSql(id) + "';");
                }
            }
        }
        void CallBackPeltaroZyPubPCMsg(object pArg)
        {
            if (null == pArg)
            {
                LogHelper.WriteLog("接口名称：" + S_PeltaroPCMsg._ID + "  返回参数：NULL", LogType.YunTaoInfo);
                return;
            }
            var oo = pArg as object[];
            // info is null if the payload is neither form, and the next line then throws. The bare
            // message carries no rid or body, so nothing is deleted for it.
            S_PeltaroPCMsg info = oo == null ? pArg as S_PeltaroPCMsg : oo[0] as S_PeltaroPCMsg;
            // A nonzero code logs the response and keeps the row for the next pass; element 2 of
            // the array is logged as the request parameters.
            if (info.code != 0)
            {
                // 记录日志
                LogHelper.WriteLog("接口名称：" + S_PeltaroPCMsg._ID + "  请求参数：" + oo?[2] + "  返回参数：" + JsonHelper.JsonSerializerByObj(info,false), LogType.YunTaoInfo);
                return;
            }
            // 成功后需要删除
            if (oo != null)
            {
                // Element 1 of the callback array is taken as the rid of the row to delete.
                DeleteByIds(oo[1].ToString());
            }
        }
        public void AddFailLog(string rid,string content, string pickUpTime)
        {
            try
            {
                lock (this)
                {
                    // CreateTime is stored as yyyy-MM-dd only, the form createTimeDetials parses.
                    // A rid already in the table breaks the primary key, and the exception is
                    // written to the console without storing the row.
                    string sqlstr = "insert into YunTaoLogTable(rid,Content,CreateTime,UploadTick)values('" + EscapeSql(rid) + "','" + EscapeSql(content)+"','" + DateTime.Now.ToString("yyyy-MM-dd") + "','"+ EscapeSql(pickUpTime) + "') ";
                    SQLiteHelper.GetInstance().ExecuteNonQuery(sqlstr);
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
        /// <summary>
        /// 日志信息类
        /// </summary>
        internal class YunTaoLogTableInfo
        {
            public string rid { get; set; }
            public string content { get; set; }
            public string createTime { get; set; }
            DateTime _createTimeDetials;
            public DateTime createTimeDetials
            {
                get 
                {
                    // Parsed on first read and cached; default(DateTime) marks a value not yet
                    // parsed.
                    if (_createTimeDetials==default)
                    {
                        _createTimeDetials = DateTime.Parse(createTime);
                    }
                    return _createTimeDetials;
                }
            }
            public string pickUpTime { get; set; }
            long _pickUpTimeValue = -1;
            public long pickUpTimeValue
            {
                get
                {
                    // -1 marks a value not yet parsed; the first read parses UploadTick as a long
                    // and caches it.
                    if (_pickUpTimeValue == -1)
                    {
                        _pickUpTimeValue = long.Parse(pickUpTime);
                    }
                    return _pickUpTimeValue;
                }
            }
        }
    }
}
