/*
 * Starts work on the thread pool through Task.Run, so the caller receives the running task and any
 * exception surfaces through that task.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Dorvania.QuickbooksDesktop.Core.Services
{
    [ExcludeFromCodeCoverage]
    public class TaskService : ITaskService
    {
        public Task StartTask(Action action) => Task.Run(action);
        
        public Task<TResult> StartTask<TResult>(Func<TResult> function) => Task.Run(function);
    }
}
