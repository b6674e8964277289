// Stand-in for DesperateDevs.Threading (not served by any registry): actions queued from any thread, run by Run().
using System;
using System.Collections.Generic;
using System.Threading;

namespace DesperateDevs.Threading
{
    public class Dispatcher
    {
        private readonly object _lock = new object();
        private List<Action> _queue = new List<Action>();

        // The thread is where Run is meant to be called; this stand-in does not check it.
        public Dispatcher(Thread thread)
        {
        }

        public void Queue(Action action)
        {
            lock (_lock)
            {
                _queue.Add(action);
            }
        }

        public void Run()
        {
            List<Action> actions;
            lock (_lock)
            {
                if (_queue.Count == 0) return;
                actions = _queue;
                _queue = new List<Action>();
            }
            foreach (Action action in actions) action();
        }
    }
}
