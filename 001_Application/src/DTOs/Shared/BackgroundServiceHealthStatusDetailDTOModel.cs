/*
 * Health snapshot of one background service: whether it is running, how many executions there were
 * and how many succeeded or failed, and nullable start, end, last-run and last-success times plus
 * uptime. No code here keeps the three counters consistent with one another.
 */
namespace Application.DTOs.Shared
{
    public class BackgroundServiceHealthStatusDetailDTOModel
    {
        public string ServiceName { get; set; }
        public bool IsRunning { get; set; }
        public int ExecutionCount { get; set; }
        public DateTime? LastExecution { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public TimeSpan? Uptime { get; set; }
        public bool HasError { get; set; }
        public int ErrorExecutionCount { get; set; }
        public int SuccessExecutionCount { get; set; }
        public DateTime? LastSuccessExecutionTime { get; set; }
    }
}
