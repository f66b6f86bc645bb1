// Stand-in for the maker's Garretor.Logging library: loggers that write to standard error.
using Microsoft.Extensions.Logging;
using System;

namespace Garretor.Logging
{
    public class LoggerFactory : ILoggerFactory
    {
        public static ILoggerFactory Instance { get; } = new LoggerFactory();

        public ILogger CreateLogger(string categoryName)
        {
            return new StandardErrorLogger(categoryName);
        }

        public void AddProvider(ILoggerProvider provider)
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
        }

        class StandardErrorLogger : ILogger
        {
            readonly string _categoryName;

            public StandardErrorLogger(string categoryName)
            {
                _categoryName = categoryName;
            }

            public IDisposable BeginScope<TState>(TState state)
            {
                return null;
            }

            public bool IsEnabled(LogLevel logLevel)
            {
                return logLevel != LogLevel.None;
            }

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                Console.Error.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {logLevel} {_categoryName}: {formatter(state, exception)}");
            }
        }
    }
}
