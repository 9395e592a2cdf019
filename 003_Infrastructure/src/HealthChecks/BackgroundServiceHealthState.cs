/*
 * Mutable status record for one background service: running flag, start and end times, and counts
 * of executions, successes and errors, all created and updated by
 * BackgroundServicesHealthRegistry.
 */
using System;

namespace Infrastructure.HealthChecks
{
    public class BackgroundServiceHealthState
    {
        public string ServiceName { get; set; } = string.Empty;
        public bool IsRunning { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>
        /// SetRunning clears this to null.
        /// </summary>
        public DateTime? EndTime { get; set; }
        public DateTime LastExecutionTime { get; set; }
        public int ExecutionCount { get; set; }
        public DateTime? LastSuccessExecutionTime { get; set; }
        public int SuccessExecutionCount { get; set; }
        public int ErrorExecutionCount { get; set; }
        public bool HasError { get; set; }
    }
}
