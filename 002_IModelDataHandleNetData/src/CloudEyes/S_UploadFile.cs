/*
 * Upload endpoint for log analysis files, using full absolute URLs rather than the shared
 * prefixes, with a separate test-environment URL kept alongside.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_UploadFile : NetDataBase
    {
        public static string _ID = "uploadFile";
        public static string _URL = "https://eyes.videoservice.example/diagnoseAnaly/logAnalysis/uploadFile";
        //测试环境
        public static string _testURL = "https://e2e.videoservice-test.example/diagnoseAnaly/logAnalysis/uploadFile";
    }

}
