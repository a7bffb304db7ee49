/*
 * Tests the HTTP layer from end to end. Requests go out through HttpMgr, and each reply is parsed
 * into the type bound to its request id and handed to the listeners registered on EventMgr under
 * that id. NetModelRegister.Init runs once in the static constructor, so the id-to-type bindings
 * exist before any test starts. The assembly attribute stops tests from running in parallel, since
 * they share static state such as HttpMgr.accessToken and the EventMgr listener table. Replies
 * come from TestCloud.Service, or from a LocalHttpServer that answers with a fixed body and queues
 * every request it receives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DrareTra.Event;
using DrareTra.Helpers;
using DrareTra.Net;
using IModelDataHandle;
using IModelDataHandle.NetData.CloudEyes;
using IModelDataHandle.NetData.KJPro;
using MiraVex.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiraVex.Tests.Net
{
    public class CloudApiTests
    {
        static CloudApiTests()
        {
            NetModelRegister.Init();
        }

        /// <summary>Requests a media URL as the program does and returns what the listener got.</summary>
        private static object RequestMediaUrl(string url, string deviceCode)
        {
            // TrySetResult, unlike SetResult, returns false on a second delivery under the same id
            // instead of throwing inside the event dispatch.
            var received = new TaskCompletionSource<object>();
            EventCallBack listener = arg => received.TrySetResult(arg);
            // The listener is attached before the request is sent, so a fast reply cannot arrive
            // while no listener is there.
            EventMgr.AddListener(S_GetDeviceMediaUrl._ID, listener);
            try
            {
                // The last argument is the sender value; it comes back to the listener as element
                // 1 of the delivered object array.
                HttpMgr.SendPost(S_GetDeviceMediaUrl._ID, url, new Dictionary<string, string> { { "deviceCode", deviceCode } }, "pane 2");
                // Wait returns false after 30 s, so a lost reply fails the test with this message
                // instead of hanging it.
                Assert.True(received.Task.Wait(30000), "no reply reached the listener");
                return received.Task.Result;
            }
            finally
            {
                // The listener is removed in finally, so a failed assertion does not leave it
                // attached to receive the replies of later tests.
                EventMgr.RemoveListener(S_GetDeviceMediaUrl._ID, listener);
            }
        }

        [Fact]
        public void MediaUrlOfKnownDeviceArrivesDecryptedWithSenderArgs()
        {
            Assert.NotNull(TestCloud.Service);
            // The listener gets an object array: element 0 is the parsed reply and element 1 is
            // the sender value, here "pane 2".
            var args = Assert.IsType<object[]>(RequestMediaUrl(S_GetDeviceMediaUrl._URL, "cam001"));
            var reply = Assert.IsType<S_GetDeviceMediaUrl>(args[0]);
            Assert.Equal(0, reply.code);
            Assert.Equal(TestCloud.Cam001, reply.data.url);
            Assert.Equal(200, reply.statusCode);
            Assert.Equal("pane 2", args[1]);
        }

        [Fact]
        public void UnknownDeviceAndUnreachableServerGiveErrorsOfTheBoundType()
        {
            Assert.NotNull(TestCloud.Service);
            // An error reply from the server is still parsed into the bound type, with a nonzero
            // code and null data.
            var unknown = (S_GetDeviceMediaUrl)((object[])RequestMediaUrl(S_GetDeviceMediaUrl._URL, "nobody"))[0];
            Assert.NotEqual(0, unknown.code);
            Assert.Null(unknown.data);
            // Nothing answers on this loopback port, so the request fails in transport; HttpMgr
            // still delivers the bound type, with code -1 and a message.
            var unreachable = Assert.IsType<S_GetDeviceMediaUrl>(((object[])RequestMediaUrl("http://127.0.0.1:9/media", "cam001"))[0]);
            Assert.Equal(-1, unreachable.code);
            Assert.False(string.IsNullOrEmpty(unreachable.msg));
        }

        [Fact]
        public void SignedRequestCarriesEncryptedParamsAndItsSignature()
        {
            // "signedProbe" has no bound type, so this test reads only what reaches the server and
            // not the parsed reply.
            var server = new LocalHttpServer("{\"code\":0,\"msg\":\"ok\"}");
            // accessToken is static and is added to every signed request; the finally block clears
            // it so later tests send none.
            HttpMgr.accessToken = "token-1";
            try
            {
                HttpMgr.SendPost("signedProbe", server.Url, new Dictionary<string, string> { { "deviceCode", "cam001" } });
                Assert.True(server.Requests.TryTake(out var request, 30000));
                // Each pair is split at its first '=', so a value that contains '=' stays whole;
                // for example "params=ab=c" gives key "params" and value "ab=c".
                var form = request.body.Split('&').ToDictionary(p => p.Split('=')[0], p => p.Substring(p.IndexOf('=') + 1));
                Assert.Equal(NetConfig.appId, form["appId"]);
                Assert.Equal(NetConfig.apiVersion, form["version"]);
                Assert.Equal(NetConfig.clientType, form["clientType"]);
                // The signature is HMAC-SHA256, keyed with appsecret, over the encrypted params
                // followed by appId, apiVersion and the literal "3".
                Assert.Equal(HmacSHAHelper.HmacSHA256ToString(form["params"] + NetConfig.appId + NetConfig.apiVersion + "3", NetConfig.appsecret), form["signature"]);
                // params is XXTEA-encrypted with appsecret. The plain text starts with the
                // caller's fields and then appVersion, includes appId in the middle, and ends with
                // accessToken.
                string plain = XXTeaHelper.Decrypt(form["params"], NetConfig.appsecret);
                Assert.StartsWith("deviceCode=cam001&appVersion=" + NetConfig.appVersion + "&", plain);
                Assert.Contains("&appId=" + NetConfig.appId + "&", plain);
                Assert.EndsWith("&accessToken=token-1", plain);
            }
            finally
            {
                HttpMgr.accessToken = null;
            }
        }

        [Fact]
        public void ReplyWithUpperCaseCodeIsParsedWithTheRequestIdAdded()
        {
            // The reply spells its code key "Code"; the test expects it to parse anyway.
            var server = new LocalHttpServer("{\"Code\":0,\"msg\":\"plain\"}");
            var received = new TaskCompletionSource<object>();
            EventCallBack listener = arg => received.TrySetResult(arg);
            EventMgr.AddListener("plainProbe", listener);
            // BindDataType makes replies to "plainProbe" parse into S_PeltaroZyPubPCMsg instead of
            // the default type.
            HttpMgr.BindDataType("plainProbe", typeof(S_PeltaroZyPubPCMsg));
            // SendPostNormal sends the body unchanged, with no encryption or signature, as the
            // assertion below checks.
            HttpMgr.SendPostNormal("plainProbe", server.Url, "body as it is");
            Assert.True(server.Requests.TryTake(out var request, 30000));
            Assert.Equal("body as it is", request.body);
            Assert.True(received.Task.Wait(30000));
            EventMgr.RemoveListener("plainProbe", listener);
            var reply = Assert.IsType<S_PeltaroZyPubPCMsg>(received.Task.Result);
            Assert.Equal("plain", reply.msg);
            // The id that the server saw on the request is copied into the reply's ri field.
            Assert.Equal(request.reqId, reply.ri);
            Assert.Equal(100000, reply.requestTimeOut);
        }

        [Fact]
        public void DeviceRepliesKeepTheThreePictureCloudStatesApart()
        {
            // JsonToObject parses a reply synchronously, with no network, using the type bound to
            // the id and the given status code.
            var single = (S_QuerySingleDevice)HttpMgr.JsonToObject(S_QuerySingleDevice._ID, "{\"code\":0,\"data\":{\"picCloudStatus\":2}}", 200, 1000);
            Assert.Equal(2, single.data.picCloudStatus);
            // The same field is read correctly inside a list, where data is an array of entries.
            var tree = (S_QueryIndustryTreeDeviceByDeviceCode)HttpMgr.JsonToObject(S_QueryIndustryTreeDeviceByDeviceCode._ID, "{\"code\":0,\"data\":[{\"picCloudStatus\":1}]}", 200, 1000);
            Assert.Equal(1, tree.data[0].picCloudStatus);
        }

        [Fact]
        public void RegisterBindsSuffixedSharedAndProKeys()
        {
            // A base id joined to a consumer suffix resolves to the same type as the base id
            // alone.
            Assert.Equal(typeof(S_GetDeviceStatus), HttpMgr.GetEventObjectType(S_GetDeviceStatus._ID + "FaceSettingVM"));
            Assert.Equal(typeof(S_GetDeviceRelevantState), HttpMgr.GetEventObjectType(S_GetDeviceRelevantState._ID + "PatrolSearchVM"));
            Assert.Equal(typeof(S_GetFileUrlById), HttpMgr.GetEventObjectType(S_GetFileUrlById._ID + "Download"));
            // The message-center id maps to a different class, S_GetCarAlarmMsg_Pro.
            Assert.Equal(typeof(S_GetCarAlarmMsg_Pro), HttpMgr.GetEventObjectType(S_GetMsgCenterCarAlarmMsg._ID));
            Assert.Equal(typeof(S_GetDeviceMediaUrlForMessagePopup), HttpMgr.GetEventObjectType(S_GetDeviceMediaUrlForMessagePopup._ID));
            // An id that was never bound falls back to NetDataBase.
            Assert.Equal(typeof(IModelDataHandle.NetData.NetDataBase), HttpMgr.GetEventObjectType("neverBound"));
        }
    }
}
