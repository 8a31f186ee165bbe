/*
 * The control object returned when a tween starts: its state flags, Cancel and Complete, and ways
 * to await it from tasks or coroutines.
 */
using System.Collections;
using System.Threading.Tasks;

namespace Mosaic.TweenActions.Handles
{
    public interface ITweenHandle
    {
        bool IsCompleted { get; }
        bool IsCancelled { get; }

        void Cancel();
        void Complete();

        Task WaitForCompletionAsync();
        IEnumerator WaitForCompletionCoroutine();
    }
}
