// Stand-in for DesperateDevs.Logging (not served by any registry): named loggers that write lines to the console.
using System;
using System.Collections.Generic;

namespace DesperateDevs.Logging
{
    public static class fabl
    {
        private static readonly Dictionary<string, Logger> _loggers = new Dictionary<string, Logger>();

        public static Logger GetLogger(string name)
        {
            lock (_loggers)
            {
                if (!_loggers.TryGetValue(name, out Logger logger)) _loggers[name] = logger = new Logger(name);
                return logger;
            }
        }
    }

    public class Logger
    {
        public readonly string name;

        internal Logger(string name)
        {
            this.name = name;
        }

        public void Info(string message) => Console.WriteLine($"[INFO] {name}: {message}");
    }
}
