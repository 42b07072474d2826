using System.Threading;
using Xunit.Runner.InProc.SystemConsole;

namespace Tests
{
    /// <summary>
    /// Runs the tests as xunit's generated entry point does, then pauses briefly before exiting.
    /// The runner starts a timer on the thread pool as it returns, and Mono 6.8 aborts with
    /// SIGABRT when the process exits while that timer is being created.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Thread.Sleep(200);
            return result;
        }
    }
}
