/*
 * Contract for starting work as a task, either an action or a function that returns a result.
 */
using System;
using System.Threading.Tasks;

namespace Dorvania.QuickbooksDesktop.Core.Services
{
    public interface ITaskService
    {
        Task StartTask(Action action);
        
        Task<TResult> StartTask<TResult>(Func<TResult> function);
    }
}
