using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
    /// Blocks until a task has run and hands back its result (Contrat_VenteEditItemViewModel.Commands
    /// creates each copied line before the next one starts).
    /// </summary>
    public static class TaskWaitResultExtensions
    {
        public static T WaitResult<T>(this Task<T> task)
        {
            return task.GetAwaiter().GetResult();
        }

        public static void WaitResult(this Task task)
        {
            task.GetAwaiter().GetResult();
        }
    }
}
