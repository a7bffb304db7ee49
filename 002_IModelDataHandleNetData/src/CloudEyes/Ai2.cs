/*
 * Groups per-feature settings under one container. Ai2 holds one AiHighParabolicAlarmInfo plus a
 * run of fields that all share the tyai_ shape, so every feature in that run is read through the
 * same eight string members. AiHighParabolicAlarmInfo keeps AIStatus as an int and its other
 * values as strings, and aov likewise pairs an int status with string settings. Every member is a
 * public field with no initializer, so an unset reference stays null and an unset int stays 0.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class Ai2
    {
        public AiHighParabolicAlarmInfo aiHighParabolicAlarmInfo;
        public tyai_ tyai_areacontrol_1;
        public tyai_ widttyai_facecontrol_1;
        public tyai_ tyai_carcontrol_1;
        public tyai_ tyai_personcount_1;
        public tyai_ tyai_maskidentify;
        public tyai_ tyai_motioncontrol;
        public tyai_ tyai_humancontrol;
        public tyai_ tyai_capturecontrol;
        public tyai_ tyai_firecontrol;
        public tyai_ tyai_bicyclecontrol;
        public tyai_ tyai_crycontrol;
        public tyai_ tyai_humancontrolnew;
        public tyai_ tyai_capturecontrol_2;
        public tyai_ tyai_facerecognition_2;
        public tyai_ tyai_voice_detect;
        public tyai_ tyai_temperature_detect;
        public tyai_ tyai_helmet_alarm;
        public tyai_ tyai_illegal_park_identification;
        public tyai_ tyai_vehicles_helmet_alarm;
        public tyai_ tyai_channel_occupancy_indoorFireFight;
        public tyai_ tyai_channel_occupancy_outdoorVerb;
        public tyai_ tyai_channel_occupancy_outdoorConstruction;
        public tyai_ tyai_caranalysisalarm;
        public tyai_ tyai_persongather;
        /// <summary>
        /// tyai_aov is declared as tyai_, not as the aov class below, so it carries a string status
        /// and none of aov's frame rate or delay fields.
        /// </summary>
        public tyai_ tyai_aov;
        public tyai_ tyai_doorbell_inner;
        public tyai_ tyai_doorbell_break;
        public tyai_ tyai_doorbell_stay;
        public tyai_ tyai_doorbell_motion;
    }

    public class AiHighParabolicAlarmInfo
    {
        public int AIStatus;
        public string Sensitive;
        public string Interval;
        public string RegionNum;
        public string Regions;
        public string WaterMarkNum;
        public string WaterMarks;
        public string Capture;
        public string Video;
    }
    public class aov
    {
        public int status;
        public string sensitive;
        public string frameRate;
        public string aovSwitchDelay;
        public string preRecordDuration;
    }
    public class tyai_
    {
        public string status;
        public string oprParams;
        public string picInfo;
        public string fileInfo;
        public string voice;
        public string subStatus;
        public string common;
        public string pushAttr;
    }
}
