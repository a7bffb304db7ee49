using DrareTra.Net;

namespace DrareTra.Helpers
{
    /// <summary>
    /// One telemetry record; the JSON names are the field names.
    /// </summary>
    public class YunTaoLogModel
    {
        public string v, dc, ph, pt, fty, ctid, api, url, ri, msg, dd, appId, pid, vs, ch, ip, mac, t, ut, uid;
        public string scrrs, scrsz, osty, osvs, ov, kv, cpu, gpu, channel, model, operateTime, osVersion, logVersion;
        public int at, rt, io, cr, dt, ct, ntype, clientType, actionType, hs, nspeed;
        public long tt, wt;
        public string tdi, td;
        public object et;
    }

    /// <summary>
    /// The request fields that telemetry copies out of any reply.
    /// </summary>
    public class YunTaoLogNetDataBase : ResponseModel
    {
        public string tdi;
        public string td;
    }
}
