public class AcDailyMissionData
{
}
