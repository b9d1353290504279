/*
 * Entry point that builds a Zatca instance and calls OnDebug; an exception there is logged under
 * "Initial" and ends Main.
 */
using System;
using System.ServiceProcess;
using zatca.ExceptionHandler;

namespace zatca
{
    static class Program
    {
        static void Main()
        {
            var zatca = new Zatca();
            try
            {
                zatca.OnDebug();
            }
            catch (System.Exception ex)
            {
                var exceptionHandler = new ExceptionHandler.ExceptionHandler();
                exceptionHandler.WriteLog(ex, "Initial");
                return;
            }
            // A timeout of -1 blocks this thread indefinitely, so Main never returns after a
            // successful start.
            System.Threading.Thread.Sleep(-1);
        }
    }
}
