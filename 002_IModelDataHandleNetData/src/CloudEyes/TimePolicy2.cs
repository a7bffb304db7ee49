/*
 * Holds a list of Policy schedule entries; each Policy gives week, day and start and end times as
 * strings, loop and open flags as ints, and optional Voice and Cruise blocks that stay null when
 * not set. spanFlag is text, not a bool, so compare it as a string. Voice keeps loopCnt and
 * speakerId as strings, while Cruise keeps its group, control type, dwell time and point count as
 * ints that read 0 when absent.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class TimePolicy2
    {
        public List<Policy> policyList;
    }
    public class Policy
    {
        /**
  * 策略Id
  */
        public string policyId;
        /**
         * 周列表
         */
        public string week;
        /**
         * 开始时间
         */
        public string startTime;
        /**
         * 结束时间
         */
        public string endTime;
        /**
         * 跨时间标记 true：不跨天 false：跨天
         */
        public string spanFlag;
        /**
       * 时间列表
       */
        public string day;
        /**
         * 是否循环，0单次；2循环
         */
        public int loopType;
        /**
       * 是否开启  1，开启；0关闭
       */
        public int openFlag;
        /**
       * 语音播报
       */
        public Voice voice;

        /**
       * 策略类型
       */
        public string ployType;
        /**
       * 巡航类型
       */
        public Cruise cruise;
    }
    public class Voice
    {
        public string soundType;
        public string soundName;
        public string loopCnt;
        public string speakerId;
    }
    public class Cruise
    {
        public string sceneId; //场景ID
        public int groupId; //编组ID
        public int ctrlType; //是否为编组类型，1为编组，0为自动
        public string cruiseId; //巡航策略ID
        public int dwellTime; //各景点停留时间
        public int pointCount;  //各景点总数
    }
}
