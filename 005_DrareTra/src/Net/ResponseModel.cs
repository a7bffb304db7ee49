namespace DrareTra.Net
{
    /// <summary>
    /// The fields every reply carries: the service's code and message, and what HttpClientAsk adds
    /// (request id, time taken, HTTP status, time-out). An error reply has code -1.
    /// </summary>
    public class ResponseModel
    {
        public int code;
        public string msg;
        public string ri;
        public long requestTime;
        public int statusCode;
        public long requestTimeOut;
    }
}
