/*
 * Sends one HTTP GET or POST per instance through a shared static HttpClient and delivers the
 * outcome, success or failure, as an event raised under the caller's event id. Send builds the
 * query or form string with GetAllParam, stamps the start time, and hands off to a thread-pool
 * task that sends the request. The response flows through SendCallBack, RecordRequestTotalSeconds,
 * CallBackResultHandle and GetAsyncResultMsg, which adds request id, timing and status fields to
 * JSON bodies before HttpMgr turns them into an object. Failures are turned into an error object
 * or an error JSON and go out through the same event. A WebException may trigger one Polly-driven
 * retry per instance, after which m_Request is released so late callbacks are dropped.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;
using Polly;
using System.Collections.Generic;
using System.Linq;
using DrareTra.Helpers;
using DrareTra.Event;
using System.Net.Http;
using Polly.Retry;
using System.Threading;
using System.Threading.Tasks;

namespace DrareTra.Net
{
    /// <summary>
    /// 网络访问http请求
    /// </summary>
    class HttpClientAsk
    {
        /// <summary>
        /// HTTP verb names compared against the upper-cased m_Method; anything that is not GET is
        /// sent as POST.
        /// </summary>
        private static string Method_Get = "GET";
        private static string Method_Post = "POST";

        private string m_URL;
        private string m_Param;
        private string m_ParamEncryption;
        private string m_ResId;

        /// <summary>
        /// When true, GetAllParam returns the merged parameters as they are, without the extra
        /// fields, encryption or signature.
        /// </summary>
        public bool sendNormal = false;//是否采用正常方式，不采用加密方式传参

        /// <summary>
        /// Start and end times of the request; their difference becomes m_TotalMilliseconds, which
        /// is written into results and logs.
        /// </summary>
        private DateTime m_requestTime = DateTime.Now;
        private DateTime m_responseTime = DateTime.Now;
        private long m_TotalMilliseconds = 0;

        /// <summary>
        /// Set from the first retry policy built by PubPoliy and never cleared, so each instance
        /// goes through the retry policy at most once.
        /// </summary>
        private string m_RetryPolicyKey;
        private string m_Method;
        private string m_EventId;

        private RetryPolicy m_RetryPolicy;

        /// <summary>
        /// HTTP status of the last response, as an integer; it is passed into result and error
        /// objects and selects the 504 message in SetErrMsg.
        /// </summary>
        public int m_StatusCode;
        /// <summary>
        /// Only reported, in the injected "requestTimeOut" field and in error objects; this class
        /// does not apply it to the HttpClient.
        /// </summary>
        public long m_RequestTimeOut = 100000;//1分40

        /// <summary>
        /// Start time keyed by URL plus request id; the dictionary belongs to this instance, so it
        /// only holds this request's entry.
        /// </summary>
        private Dictionary<string, DateTime> m_TimeSpanDict = new Dictionary<string, DateTime>();
        /// <summary>
        /// Extra arguments from the caller, merged with the result in NoticeSendCallBack before the
        /// event is raised.
        /// </summary>
        private object[] m_SenderArgs;

        private Dictionary<string, string> m_ParamDict;

        /// <summary>
        /// Request in flight; Release sets it to null, and SendCallBack then ignores any later
        /// response.
        /// </summary>
        HttpRequestMessage m_Request;

        /// <summary>
        /// One HttpClient is shared by every instance, so connections are pooled across requests.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        CancellationToken cancellationToken;

        /// <summary>
        /// A null pMethod throws on ToUpper.
        /// </summary>
        public HttpClientAsk(string pEventId, string pMethod, string pURL, string pParams, params object[] pArgs)
        {
            this.m_EventId = pEventId;
            this.m_Method = pMethod.ToUpper();
            this.m_URL = pURL;

            this.m_Param = pParams;
            this.m_SenderArgs = pArgs;

            // The request id may come from the caller's arguments; GetReqId falls back to a fresh
            // GUID.
            this.m_ResId = GetReqId(pArgs);
        }

        /// <summary>
        /// The dictionary form always gets a new 32-character GUID as request id, without dashes.
        /// </summary>
        public HttpClientAsk(string pEventId, string pMethod, string pURL, Dictionary<string, string> pParamDict, params object[] pArgs)
        {
            this.m_EventId = pEventId;
            this.m_Method = pMethod.ToUpper();
            this.m_URL = pURL;
            this.m_ParamDict = pParamDict;
            this.m_SenderArgs = pArgs;

            this.m_ResId = Guid.NewGuid().ToString().Replace("-", "");
        }

        public void Send()
        {
            string tmpUrl = m_URL;
            string param = GetAllParam();
            // For GET the parameters travel in the query string; for POST they become the body in
            // TryBeginGetResponse.
            if (!string.IsNullOrEmpty(param) && Method_Get.Equals(m_Method))
            {
                tmpUrl += "?" + param;
            }
            HttpUtil.SetCertificatePolicy();
            System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Any verb other than GET becomes POST.
            System.Net.Http.HttpMethod mMethod = Method_Get.Equals(m_Method) ? System.Net.Http.HttpMethod.Get : System.Net.Http.HttpMethod.Post;

            m_Request = new HttpRequestMessage(mMethod, tmpUrl);
            m_Request.Method = mMethod;
            // The request id goes out as a "reqId" header so the server side can be matched with
            // the id that appears in logs and in the injected "ri" field.
            m_Request.Headers.Add("reqId", m_ResId);

            // The start time must be stored before sending so RecordRequestTotalSeconds has
            // something to subtract from.
            RecordRequestTimesAndOther(param);
            TryBeginGetResponse(param);
        }

        /// <summary>
        /// 尝试开始获取响应
        /// </summary>
        /// <param name="pParams"></param>
        private void TryBeginGetResponse(string pParams)
        {
            // The send runs on the thread pool, so Send returns before any response arrives.
            Task.Run(() =>
            {
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // A POST with no parameters is sent with no body at all.
                if (!string.IsNullOrEmpty(pParams) && Method_Post.Equals(m_Method))
                {
                    Byte[] byteArray = Encoding.Default.GetBytes(pParams);    //转化

                    // The body is sent as UTF-8, with a form-urlencoded media type set on the
                    // content headers.
                    m_Request.Content = new StringContent(pParams, Encoding.UTF8);
                    m_Request.Content.Headers.ContentType.MediaType = "application/x-www-form-urlencoded";
                }
                try
                {
                    PubBeginGetResponse(m_Request);
                }
                catch (Exception ex)
                {
                    // Only WebException goes to the retry path; any other exception reports an
                    // error and releases the request.
                    if (ex is WebException)
                    {
                        WebException webEx = ex as WebException;
                        PubPoliy("BeginGetResponse", delegate ()
                        {
                            PubBeginGetResponse(m_Request);
                        }, webEx);
                    }
                    else
                    {
                        PubErrorExcetionHandle("BeginGetResponse", ex);
                    }
                }
            });
        }

        /// <summary>
        /// 记录准备发起Http请求的时间和其它
        /// </summary>
        /// <param name="pParams"></param>
        private void RecordRequestTimesAndOther(string pParams)
        {
            //记录起始Ticks  
            m_requestTime = System.DateTime.Now;

            if (!m_TimeSpanDict.ContainsKey(m_URL + "——" + m_ResId))
            {
                m_TimeSpanDict.Add(m_URL + "——" + m_ResId, m_requestTime);
            }
            else
            {
                m_TimeSpanDict[m_URL + "——" + m_ResId] = m_requestTime;
            }
        }

        /// <summary>
        /// 在这里调用GetRequestStream方法,相应也在这里接收
        /// </summary>
        /// <param name="pParams"></param>
        private async void PubGetRequestStream(string pParams)
        {
            Byte[] byteArray = Encoding.Default.GetBytes(pParams);    //转化

            var sendStream = await m_Request.Content.ReadAsStreamAsync();

        }
        /// <summary>
        /// 开始发送
        /// </summary>
        /// <param name="httpWebRequest"></param>
        private async void PubBeginGetResponse(HttpRequestMessage httpWebRequest)
        {
            cancellationToken.Register(() =>
            {
                NoticeSendError("操作已取消");
            });

            HttpResponseMessage httpResponseMessage = null;
            try
            {
                httpResponseMessage = await client.SendAsync(httpWebRequest, cancellationToken);
                // A non-success status makes EnsureSuccessStatusCode throw HttpRequestException,
                // so the response still reaches SendCallBack through the catch below, together
                // with the exception message.
                HttpResponseMessage EnsureSuccessStatusCode = httpResponseMessage.EnsureSuccessStatusCode();
                SendCallBack(EnsureSuccessStatusCode);
            }
            catch (HttpRequestException e)
            {
                // If the send itself failed, httpResponseMessage is still null, and
                // CallBackResultHandle then uses the exception message as the whole result text.
                SendCallBack(httpResponseMessage, e.Message);
                LogHelper.WriteLog(string.Format("HttpRequestException：RequestUri：{0} UUID：{1}  RequestTimes:{2}ms \r\nRequestParams：{3} \r\nBody：{4} {5}", m_URL, m_ResId, m_TotalMilliseconds, m_ParamEncryption, e.Message, e.InnerException), LogType.Error);

                Console.WriteLine("\nException Caught!");
                Console.WriteLine("Message :{0} ", e.Message);
            }
            catch (TaskCanceledException e)
            {
                // A request that times out ends here: this method is async void, so the exception
                // would otherwise end the process, and the caller still gets its error callback.
                PubErrorExcetionHandle("BeginGetResponse", e);
            }
        }

        /// <summary>
        /// 重复HTTP请求操作的处理
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <param name="method"></param>
        /// <param name="webEx"></param>
        /// <param name="isCallBackError"></param>
        private void PubPoliy(string errorMsg, Action method, WebException webEx, bool isCallBackError = false)
        {
            try
            {
                // Retries only while no policy has been used yet; on later calls this block is
                // skipped and only the log lines below run.
                if (string.IsNullOrWhiteSpace(m_RetryPolicyKey))
                {
                    GetRetryObject(errorMsg);
                    m_RetryPolicyKey = this.m_RetryPolicy.PolicyKey;
                    // The policy retries once, so the action runs at most twice; if the second run
                    // also throws, the exception lands in the catch below.
                    m_RetryPolicy.Execute(() =>
                    {
                        // Requests whose URL contains this substring are not written to the log
                        // file, here and in every other logging branch.
                        if (!m_URL.Contains("peltaroZyProPCMsg"))
                        {
                            LogHelper.WriteLog(errorMsg + ":执行失败! 重试" + method.Method.Name + "，异常原因 " + (webEx.InnerException != null ? webEx.InnerException?.Message : webEx.Message), LogType.Error);
                        }
                        method();
                    });
                }
            }
            catch (Exception ex)
            {
                // Callers that deliver their own result pass isCallBackError, so the exhausted
                // retry does not also raise an error event.
                if (!isCallBackError)
                {
                    PubErrorExcetionHandle(errorMsg, ex);
                }
            }
            // Runs whether the retry succeeded, failed or was skipped.
            Console.WriteLine($"网络库请求发生错误异常: 来源：{errorMsg}；类型：{webEx.Status}；原因：({webEx.Message})");
            if (!m_URL.Contains("peltaroZyProPCMsg"))
            {
                LogHelper.WriteLog($"网络库请求发生错误异常: 来源：{errorMsg}；类型：{webEx.Status}；原因：({webEx.Message})", LogType.Error);
            }
        }

        /// <summary>
        /// 异常错误处理
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <param name="ex"></param>
        private void PubErrorExcetionHandle(string errorMsg, Exception ex)
        {
            Console.WriteLine(errorMsg + " error: Message: (" + ex.Message + ")");
            if (!m_URL.Contains("peltaroZyProPCMsg"))
            {
                LogHelper.WriteLog(errorMsg + " error:" + ex.ToString(), LogType.Error);
            }
            // Turns the exception into a user-facing message, raises it as an error event, then
            // releases the request so later responses are ignored.
            string errMsg = SetErrMsg(ex);
            NoticeSendError(errMsg);
            Release();
        }

        /// <summary>
        /// 响应结果返回
        /// </summary>
        /// <param name="pAsyncResult">响应结果</param>
        private void SendCallBack(HttpResponseMessage pAsyncResult, string ExceptionMessage = "")
        {
            // A released request means the result was already delivered or abandoned.
            if (m_Request == null)
            {
                return;
            }

            //记录结束时间
            RecordRequestTotalSeconds();

            //判断无返回结果时返回 
            CallBackResultHandle(pAsyncResult, ExceptionMessage);
        }

        /// <summary>
        /// 记录请求整体花费的时间
        /// </summary>
        private void RecordRequestTotalSeconds()
        {
            try
            {
                m_responseTime = System.DateTime.Now;
                // Reads the start time stored by RecordRequestTimesAndOther, which a retrying Send
                // overwrites with the new start.
                if (m_TimeSpanDict.ContainsKey(m_URL + "——" + m_ResId))
                {
                    m_requestTime = m_TimeSpanDict[m_URL + "——" + m_ResId];
                }
                TimeSpan ts = m_responseTime.Subtract(m_requestTime);
                // Example: start 10:00:00.000 and end 10:00:01.250 give 1250.
                m_TotalMilliseconds = Convert.ToInt64(ts.TotalMilliseconds);
            }
            catch (Exception ex)
            {
                Console.WriteLine("RecordRequestTotalSeconds：" + ex.ToString() + " 异常");
            }
        }

        /// <summary>
        /// 回调结果处理
        /// </summary>
        /// <param name="pAsyncResult"></param>
        private void CallBackResultHandle(HttpResponseMessage pAsyncResult, string ExceptionMessage = "")
        {
            string _resText = "";
            // A null response only happens when the send failed, so the exception text stands in
            // for the body.
            if (pAsyncResult == null)
            {
                _resText = ExceptionMessage;
            }
            else
            {
                _resText = GetAsyncResultMsg(pAsyncResult, ExceptionMessage, m_TotalMilliseconds);
            }

            // "Poliy" marks that the retry delegate has already re-sent the request, so this pass
            // must not raise any event.
            if (_resText == "Poliy")
                return;
            // HttpMgr decides the target type from the event id; a null result means the text
            // could not be converted.
            object o = HttpMgr.JsonToObject(m_EventId, _resText, m_StatusCode, m_RequestTimeOut);

            // Text that cannot be converted is raised as an error event carrying the raw text.
            if (o == null)
            {
                Console.WriteLine("httpAsk error, json can not to object:" + _resText, LogType.Error);
                if (!m_URL.Contains("peltaroZyProPCMsg"))
                {
                    LogHelper.WriteLog("httpAsk error, json can not to object:" + _resText, LogType.Error);
                }

                NoticeSendError(_resText);
            }
            else
            {
                NoticeSendCallBack(o);
            }

            // Release comes last so a late response cannot raise a second event.
            Release();
        }

        /// <summary>
        /// 异常全部集中到这里来处理
        /// </summary>
        /// <param name="asyncResult"></param>
        /// <param name="ExceptionMessage"></param>
        /// <param name="m_TotalMilliseconds"></param>
        /// <returns></returns>
        private string GetAsyncResultMsg(HttpResponseMessage asyncResult, string ExceptionMessage, long m_TotalMilliseconds)
        {
            string _resText = string.Empty;
            System.IO.Stream requestStream = null;
            System.IO.StreamReader reader = null;

            HttpRequestMessage request = null;
            HttpResponseMessage response = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // Both the request and the response are disposed at the end of this method.
                request = asyncResult.RequestMessage;
                response = asyncResult as HttpResponseMessage;
                if (response != null)
                {
                    m_StatusCode = Convert.ToInt32(response.StatusCode);
                }

                // An exception message given by the caller wins over the body, so the body of a
                // failed status is not read.
                if (!string.IsNullOrWhiteSpace(ExceptionMessage))
                {
                    _resText = ExceptionMessage;
                }
                else
                {
                    _resText = response.Content.ReadAsStringAsync().Result;
                }
                // Only JSON text is logged by result code and extended with extra fields; any
                // other text is returned unchanged.
                if (JsonHelper.IsJson(_resText))
                {
                    //写入日志
                    JObject response1 = JObject.Parse(_resText);
                    string codeValue = (string)response1["code"];
                    if (codeValue == null)
                    {
                        // 当注册账户的时候返回的字段CODE，是大写的。
                        codeValue = (string)response1["CODE"] ?? (string)response1["Code"];
                    }
                    if (!m_URL.Contains("peltaroZyProPCMsg"))
                    {
                        if (codeValue == "0")//成功
                        {
                            LogHelper.WriteLog(
                                string.Format(
"RequestUri：{0} UUID：{1} RequestTimes:{2}ms \r\nRequestParams：{3} \r\nBody：", m_URL, m_ResId, m_TotalMilliseconds, m_ParamEncryption),
                               LogType.HttpInfo, m_URL, _resText);
                        }
                        else
                        {
                            LogHelper.WriteLog(
                             string.Format("RequestUri：{0} UUID：{1} RequestTimes:{2}ms \r\nRequestParams：{3} \r\nBody：{4}", m_URL, m_ResId, m_TotalMilliseconds, m_ParamEncryption, _resText),
                               LogType.InterFace);
                        }
                    }


                    // Adds fields right after the first '{'. Example: body {"code":"0"} with id
                    // abc, 120 ms, status 200 and timeout 100000 becomes
                    // {"ri":"abc","requestTime":120,"statusCode":200,"requestTimeOut":100000,"code":"0"}.
                    int postion = _resText.IndexOf('{');
                    _resText = _resText.Insert(postion + 1, "\"ri\":\"" + this.m_ResId + "\"," +
                        "\"requestTime\":" + m_TotalMilliseconds.ToString() + ","
                     + "\"statusCode\":" + Convert.ToInt32(response.StatusCode).ToString() + ","
                    + "\"requestTimeOut\":" + m_RequestTimeOut.ToString() + ",");
                }
            }
            catch (Exception ex)
            {
                // A WebException has its error body read and logged, and may be retried; any other
                // exception becomes an error JSON with code -1.
                if (ex is WebException)
                {
                    WebException webEx = ex as WebException;

                    try
                    {

                        // Reads the server's error body, if one came with the exception, so it can
                        // be logged before being replaced by the error JSON.
                        HttpWebResponse errorResponse = (HttpWebResponse)webEx.Response;
                        if (errorResponse != null)
                        {
                            if (errorResponse != null)
                            {
                                m_StatusCode = Convert.ToInt32(response.StatusCode);
                            }

                            requestStream = errorResponse.GetResponseStream();
                            reader = new System.IO.StreamReader(requestStream, Encoding.UTF8);
                            _resText = reader.ReadToEnd();
                            if (!m_URL.Contains("peltaroZyProPCMsg"))
                            {
                                LogHelper.WriteLog(
                                    string.Format(
"RequestUri：{0} UUID：{1} RequestTimes:{2}ms \r\nRequestParams：{3} \r\nBody：\r\n{4}", m_URL, m_ResId, m_TotalMilliseconds, m_ParamEncryption, _resText),
                                    LogType.InterFace);
                            }

                            // The body read above is logged, but the error JSON built from the
                            // exception is what gets returned.
                            _resText = ExceptionCallBack(ex, m_TotalMilliseconds);
                        }
                    }
                    catch (Exception nowebEx)
                    {
                        if (!m_URL.Contains("peltaroZyProPCMsg"))
                        {
                            LogHelper.WriteLog("GetAsyncResultMsg 发生WebException异常获取服务器返回对象异常：" + nowebEx.ToString(), LogType.Error);
                        }
                    }

                    //如果WebException才会执行失败重试
                    PubPoliy("GetAsyncResultMsg", delegate ()
                    {
                        // The retry discards this result, releases the request and starts a whole
                        // new Send, and the new request raises its own event.
                        _resText = "Poliy";
                        Release();
                        Send();
                    }, webEx, true);
                }
                else
                {
                    _resText = ExceptionCallBack(ex, m_TotalMilliseconds);
                }
            }

            // Streams and messages are closed here, after both the success path and the failure
            // path.
            if (reader != null)
                reader.Close();

            if (requestStream != null)
                requestStream.Close();

            if (request != null)
            {
                request.Dispose();
            }
            if (response != null)
            {
                response.Dispose();
            }

            return _resText;
        }

        /// <summary>
        /// 异常统一处理
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="m_TotalMilliseconds"></param>
        /// <returns></returns>
        private string ExceptionCallBack(Exception ex, long m_TotalMilliseconds)
        {
            // Builds the failure JSON with code -1, carrying the same id, status, timeout and
            // timing fields that successful JSON bodies get.
            string errMsg = SetErrMsg(ex);
            errMsg = JsonHelper.JsonSerializerByObj(new ResponseModel()
            {
                code = -1,
                ri = this.m_ResId,
                msg = errMsg,
                statusCode = m_StatusCode,
                requestTimeOut = this.m_RequestTimeOut,
                requestTime = this.m_TotalMilliseconds
            });
            return errMsg;
        }

        /// <summary>
        /// 更新Retry对象
        /// </summary>
        /// <returns></returns>
        private RetryPolicy GetRetryObject(string errorMsg)
        {
            // A single retry for any exception; the Or clauses add nothing to Handle<Exception>.
            // The callback logs each retry with its count, which is 1.
            m_RetryPolicy = Policy.Handle<Exception>().Or<WebException>().Or<InvalidOperationException>().Or<ProtocolViolationException>().Retry(1, (e, count) =>
            {
                RetryCountMsg(e, count, errorMsg);
            });
            Console.WriteLine("retryTwoTimesPolicy.PolicyKey：" + this.m_RetryPolicy.PolicyKey);
            return this.m_RetryPolicy;
        }

        /// <summary>
        /// Only writes the retry count and cause to the console and, for most URLs, to the log.
        /// </summary>
        private void RetryCountMsg(Exception ex, int retryCount, string errorMsg)
        {
            Console.WriteLine("执行失败! 重试次数 {0}", retryCount);
            Console.WriteLine("异常来自 {0}", ex.GetType().Name);
            Console.WriteLine("异常原因 {0}", ex.InnerException != null ? ex.InnerException?.Message : ex.Message);
            if (!m_URL.Contains("peltaroZyProPCMsg"))
            {
                LogHelper.WriteLog($"{errorMsg}:执行失败! 重试次数 {retryCount}，异常原因 {(ex.InnerException != null ? ex.InnerException?.Message : ex.Message)}", LogType.Error);
            }
        }

        /// <summary>
        /// 回调并返回
        /// </summary>
        /// <param name="pObj"></param>
        private void NoticeSendCallBack(object pObj)
        {
            // Success and error both end here, so a listener on m_EventId receives exactly one
            // object per delivered result, merged with the sender's arguments.
            object newArgs = NetDispose.ToEventCallBackParam(m_SenderArgs, new object[] { pObj });
            EventMgr.TriggerEvent(m_EventId, newArgs);

            if (!m_URL.Contains("peltaroZyProPCMsg"))
            {
                YunTaoLogHelper.AddYunTaoLog(pObj, "", m_URL, "", "", null);
            }
        }

        /// <summary>
        /// 异常收集处理
        /// </summary>
        /// <param name="pMsg"></param>
        private void NoticeSendError(string pMsg)
        {
            // The error object's type is looked up from the event id, so listeners get the same
            // type as on success.
            object obj = HttpMgr.CreateNetErrorObj(HttpMgr.GetEventObjectType(m_EventId), pMsg, m_StatusCode, m_RequestTimeOut);

            NoticeSendCallBack(obj);
        }

        /// <summary>
        /// 获取请求的所有参数
        /// </summary>
        /// <returns></returns>
        public string GetAllParam()
        {
            //业务参数
            string data = m_Param;

            // Dictionary parameters are converted by NetDispose, not by the private ParamDictToStr
            // below.
            string ext = NetDispose.ParamDictToStr(m_ParamDict);

            //合并参数
            string paramters = string.Empty;
            // Joins the two parts with '&' only when both are non-empty: "a=1" and "b=2" give
            // "a=1&b=2"; with one part empty the other is used alone.
            if (string.IsNullOrEmpty(data))
            {
                paramters = ext;
            }
            else if (string.IsNullOrEmpty(ext))
            {
                paramters = data;
            }
            else
            {
                paramters = data + "&" + ext;
            }

            // In plain mode the extra fields and signature are skipped, and m_ParamEncryption is
            // left unset.
            if (sendNormal)
            {
                return paramters;
            }

            //额外参数
            if (!string.IsNullOrEmpty(paramters))
            {
                paramters += "&";
            }
            // Fixed client fields are appended; the "reqId" here is a random integer, separate
            // from the header request id m_ResId.
            paramters += "appVersion=" + NetConfig.appVersion;
            paramters += "&osVersion=0";
            paramters += "&mobileBrand=0";
            paramters += "&mobileModel=0";
            paramters += "&timestamp=" + ComMath.GetTimeStamp().ToString();
            paramters += "&reqId=" + (new Random()).Next().ToString();
            paramters += "&roleId=" + NetConfig.roleId;
            paramters += "&appId=" + NetConfig.appId;
            paramters += "&version=" + NetConfig.apiVersion;
            paramters += "&clientType=" + NetConfig.clientType;
            if (!string.IsNullOrEmpty(HttpMgr.accessToken))
            {
                paramters += "&accessToken=" + HttpMgr.accessToken;
            }

            //根据标准协议参数组装
            String paramsDataValue = XXTeaHelper.Encrypt(paramters, NetConfig.appsecret);
            // The signature is an HMAC-SHA256, keyed with the app secret, over the encrypted
            // parameters followed by app id, API version and the literal "3".
            String signatureValue = HmacSHAHelper.HmacSHA256ToString(paramsDataValue + NetConfig.appId + NetConfig.apiVersion + "3", NetConfig.appsecret);

            // Only the signature and the encrypted blob carry the request data; appId, version and
            // clientType are also sent in clear.
            String postData = "signature=" + signatureValue;
            postData += "&params=" + paramsDataValue;
            postData += "&appId=" + NetConfig.appId;
            postData += "&version=" + NetConfig.apiVersion;
            postData += "&clientType=" + NetConfig.clientType;
            // Kept for the log lines, which show the encrypted form rather than the plain
            // parameters.
            m_ParamEncryption = postData;
            return postData;
        }

        /// <summary>
        /// Builds "&amp;k1=v1&amp;k2=v2" from m_ParamDict, with a leading '&amp;'; an empty or null
        /// dictionary gives "".
        /// </summary>
        private String ParamDictToStr()
        {
            String param = "";
            if (m_ParamDict != null && m_ParamDict.Count > 0)
            {
                param = "";
                foreach (KeyValuePair<string, string> item in m_ParamDict)
                {
                    param += "&" + item.Key + "=" + item.Value;
                }
            }
            return param;
        }


        #region 其它
        /// <summary>
        /// 释放
        /// </summary>
        private void Release()
        {
            // Dropping the request makes SendCallBack ignore anything that arrives later.
            m_Request = null;
        }
        /// <summary>
        /// Reads the whole file into memory and returns it as a MemoryStream positioned at 0; the
        /// file is closed before returning.
        /// </summary>
        public System.IO.Stream FileToStream(string fileName)
        {
            // 打开文件
            FileStream fileStream = new FileStream(fileName, FileMode.Open,
                                                   FileAccess.Read, FileShare.Read);
            // 读取文件的 byte[]
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            // 把 byte[] 转换成 Stream
            return new MemoryStream(bytes);
        }

        /// <summary>
        /// Invokes a non-public instance method by name on the given object; if no such method
        /// exists, GetMethod returns null and the call throws.
        /// </summary>
        public static void CallPrivateMethod(object instance, string name, params object[] param)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            instance.GetType().GetMethod(name, flag).Invoke(instance, param);
        }

        private string SetErrMsg(Exception ex)
        {
            // The inner exception's message is used when it is non-blank, since it usually names
            // the actual cause.
            string msg = string.IsNullOrWhiteSpace(ex.InnerException?.Message) ? ex.Message : ex.InnerException?.Message;
            string tipsMsg = msg;
            // The first matching phrase picks the prefix. Example: "The operation has timed out"
            // matches "timed out" and gets the network-unstable prefix.
            if (tipsMsg.Contains("未能解析此远程名称") || tipsMsg.Contains("The remote name could not be resolved"))
            {
                tipsMsg = $"请检查网络或者DDNS，具体原因：{msg}";

            }
            else if (tipsMsg.Contains("远程服务器返回错误") || tipsMsg.Contains("错误的网关"))
            {
                tipsMsg = $"服务器不稳定，请稍后重试，具体原因：{msg}";
            }
            else if (tipsMsg.Contains("SSL/TLS"))
            {
                tipsMsg = $"网络不稳定，请稍后重试，具体原因：{msg}";
            }
            else if (tipsMsg.Contains("timed out") || tipsMsg.Contains("操作超时"))
            {
                tipsMsg = $"网络不稳定，请稍后重试，具体原因：{msg}";
            }
            else if (tipsMsg.Contains("127.0.0.1") || tipsMsg.Contains("目标计算机积极拒绝"))
            {
                tipsMsg = $"代理服务器没有响应，具体原因：{msg}";
            }
            else if (m_StatusCode == 504)
            {
                // The status code is checked only after every message pattern has failed to match.
                tipsMsg = $"服务器不稳定，请稍后重试，具体原因：{msg}";
            }
            else
            {
                tipsMsg = $"网络错误，请稍后重试，具体原因：{msg}";
            }
            return tipsMsg;
        }
        #endregion


        /// <summary>
        /// Any parse failure is logged and the fresh GUID is kept.
        /// </summary>
        private string GetReqId(params object[] pArgs)
        {
            string resId = Guid.NewGuid().ToString().Replace("-", "");
            // Only a single argument whose text contains "et" is inspected; any other argument
            // list keeps the GUID.
            if (pArgs.Length == 1 && pArgs[0].ToString().Contains("et"))
            {
                try
                {
                    // Expects a JSON array holding exactly one object.
                    JArray arr = JArray.Parse(pArgs[0].ToString());
                    if (arr != null && arr.Count == 1)
                    {
                        Dictionary<string, Object> dict = JsonHelper.JObject2Dictionary(arr.ElementAt(0));
                        // The "et" value must itself be a JSON string holding a "reqId". Example:
                        // [{"et":"{\"reqId\":\"r1\"}"}] gives "r1".
                        if (dict != null && dict.ContainsKey("et") && !string.IsNullOrEmpty(dict["et"].ToString()))
                        {
                            if (JsonHelper.IsJson(dict["et"].ToString()))
                            {
                                JObject eto = JObject.Parse(dict["et"].ToString());
                                if (eto.ContainsKey("reqId") && eto["reqId"] != null)
                                {
                                    resId = eto["reqId"].ToString();
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    Console.WriteLine("GetReqId 发生异常：" + ex.Message);
                }
               
            }

            return resId;
        }

    }
}
