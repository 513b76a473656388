// Stand-in for Silverlight's System.Windows.Deployment and its Dispatcher: one UI thread that runs
// what BeginInvoke queues, in order, with a SynchronizationContext that posts to it, so that what
// completes "on the calling thread" (the WCF proxies' events) comes back to it. An exception that escapes an action is written to the error
// output, where the phone would raise Application.UnhandledException.
using System.Collections.Concurrent;
using System.Threading;

namespace System.Windows
{
    public class Deployment
    {
        static readonly Deployment s_current = new Deployment();

        public static Deployment Current
        {
            get { return s_current; }
        }

        public Dispatcher Dispatcher { get; private set; }

        Deployment()
        {
            Dispatcher = new Dispatcher();
        }
    }

    public class Dispatcher
    {
        readonly BlockingCollection<Action> m_queue = new BlockingCollection<Action>();
        readonly Thread m_thread;

        internal Dispatcher()
        {
            m_thread = new Thread(Run) { IsBackground = true, Name = "UI thread" };
            m_thread.Start();
        }

        public void BeginInvoke(Action action)
        {
            m_queue.Add(action);
        }

        void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(this));
            foreach (var action in m_queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Unhandled exception on the UI thread: " + e);
                }
            }
        }
    }

    class DispatcherSynchronizationContext : SynchronizationContext
    {
        readonly Dispatcher m_dispatcher;

        public DispatcherSynchronizationContext(Dispatcher dispatcher)
        {
            m_dispatcher = dispatcher;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            m_dispatcher.BeginInvoke(() => d(state));
        }
    }
}
