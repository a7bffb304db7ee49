using Newtonsoft.Json;
using DrareTra.Helpers;

namespace DrareTra.Utilities
{
    /// <summary>
    /// API结果包 非泛型
    /// </summary>
    public class ResultModel
    {
        /// <summary>
        /// 返回代码
        /// </summary>
        [JsonProperty("code")]
        public ResultCodeEnum Code { get; set; }

        /// <summary>
        /// 附加信息
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty("data")]
        public object Data { get; set; }//接口定义泛型，因为有些数据不确定

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="code"></param>
        /// <param name="data"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static ResultModel Create(ResultCodeEnum code, object data = null, string message = null)
        {
            // A null message falls back to the description of the code; an empty string is kept as
            // it is.
            message = message ?? CodingHelper.GetDesc(code);
            return new ResultModel()
            {
                Code = code,
                Data = data,
                Message = message,
            };
        }
    }

    /// <summary>
    /// API结果包
    /// </summary>
    /// <typeparam name="T">返回数据结构</typeparam>
    public class ResultModel<T> : ResultModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty("data")]
        public new T Data { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="code"></param>
        /// <param name="data"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static new ResultModel<T> Create(ResultCodeEnum code, T data = default(T), string message = null)
        {
            // Same fallback as the non-generic Create.
            message = message ?? CodingHelper.GetDesc(code);

            return new ResultModel<T>()
            {
                Code = code,
                Data = data,
                Message = message,
            };
        }
    }
}
