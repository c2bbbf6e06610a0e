// Stand-in for the phone's main (UI) thread: one thread that runs the actions dispatched to it,
// with the MAUI dispatcher and a SynchronizationContext that brings every await back to it.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace AndroidHost;

public class MainLooper : SynchronizationContext, IDispatcher, IDispatcherProvider
{
    readonly BlockingCollection<Action> queue = new();
    readonly Thread thread;

    public MainLooper()
    {
        thread = new Thread(Loop) { IsBackground = true, Name = "main" };
        thread.Start();
    }

    void Loop()
    {
        SetSynchronizationContext(this);
        foreach (var action in queue.GetConsumingEnumerable())
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                // On the phone this ends the app; here it is printed and the loop goes on.
                Console.WriteLine("Unhandled exception on the main thread: " + e);
            }
        }
    }

    public bool IsDispatchRequired => Thread.CurrentThread != thread;

    public bool Dispatch(Action action)
    {
        queue.Add(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new LooperTimer(this);

    public IDispatcher GetForCurrentThread() => IsDispatchRequired ? null : this;

    public override void Post(SendOrPostCallback d, object state) => Dispatch(() => d(state));

    public override void Send(SendOrPostCallback d, object state)
    {
        if (!IsDispatchRequired)
            d(state);
        else
            Run(() => { d(state); return Task.CompletedTask; }).GetAwaiter().GetResult();
    }

    /// <summary>Runs a function on the main thread and completes when its task does.</summary>
    public Task Run(Func<Task> function)
    {
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        Dispatch(async () =>
        {
            try
            {
                await function();
                done.SetResult();
            }
            catch (Exception e)
            {
                done.SetException(e);
            }
        });
        return done.Task;
    }

    class LooperTimer : IDispatcherTimer
    {
        readonly MainLooper looper;
        Timer timer;

        public LooperTimer(MainLooper looper) => this.looper = looper;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;

        public void Start()
        {
            timer ??= new Timer(_ => looper.Dispatch(() =>
            {
                if (!IsRepeating)
                    Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }), null, Interval, Interval);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
