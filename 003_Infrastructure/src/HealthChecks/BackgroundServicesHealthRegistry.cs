/*
 * Keeps one shared, mutable health state per background service name in a concurrent dictionary,
 * creating each entry on first use. SetRunning starts a run and resets its counters.
 * SetTotalExecution, SetSuccess and SetError then add to those counters, and SetStopped clears the
 * running flag. Readers get either a single flag or a snapshot dictionary holding the same state
 * objects.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Infrastructure.HealthChecks
{
    public class BackgroundServicesHealthRegistry
    {
        private readonly ConcurrentDictionary<string, BackgroundServiceHealthState> _states = new();

        /// <summary>
        /// A newly created state records the time of first access as StartTime and is marked not
        /// running.
        /// </summary>
        public BackgroundServiceHealthState GetOrCreate(string serviceName)
        {
            return _states.GetOrAdd(serviceName, _ => new BackgroundServiceHealthState
            {
                ServiceName = serviceName,
                StartTime = DateTime.Now,
                IsRunning = false,
                ExecutionCount = 0
            });
        }
        /// <summary>
        /// The dictionary is new, but its values are the live state objects, so later updates show
        /// through.
        /// </summary>
        public IReadOnlyDictionary<string, BackgroundServiceHealthState> GetAllStates()
        {
            return _states.ToDictionary(x => x.Key, x => x.Value);
        }
        public bool IsServiceRunning(string serviceName)
        {
            // Unknown names report not running.
            return _states.TryGetValue(serviceName, out var s) && s.IsRunning;
        }
        public void SetRunning(string serviceName)
        {
            var state = GetOrCreate(serviceName);
            state.IsRunning = true;
            state.StartTime = DateTime.Now;
            state.EndTime = null;
            state.HasError = false;

            // Counters restart on each SetRunning, so they describe only the current run.
            state.ExecutionCount = 0;
            state.LastSuccessExecutionTime = null;
            state.SuccessExecutionCount = 0;
            state.ErrorExecutionCount = 0;
        }
        public void SetSuccess(string serviceName)
        {
            var state = GetOrCreate(serviceName);
            state.SuccessExecutionCount += 1;
            state.LastSuccessExecutionTime = DateTime.Now;
        }
        public void SetError(string serviceName)
        {
            var state = GetOrCreate(serviceName);
            // After one error HasError stays true until the next SetRunning; SetSuccess does not
            // clear it.
            state.HasError = true;
            state.ErrorExecutionCount += 1;
        }
        public void SetTotalExecution(string serviceName)
        {

            var state = GetOrCreate(serviceName);
            state.LastExecutionTime = DateTime.Now;
            state.ExecutionCount += 1;
        }
        public void SetStopped(string serviceName)
        {

            // Stopping an unknown name does nothing, and a known one keeps its counts and times.
            if (_states.TryGetValue(serviceName, out var state))
            {
                state.IsRunning = false;
            }
        }
    }
}
