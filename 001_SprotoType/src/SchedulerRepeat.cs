/// <summary>
/// Repeat counts of Scheduler.Get.
/// </summary>
public enum SchedulerRepeat
{
    TimesForever = -1,
}
