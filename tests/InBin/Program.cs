// Test helper: runs one static method of Tests.dll in a process started from bin/tests, so that
// Application.StartupPath, which much of the code under test reads, is the tests' program folder
// (in the test host it is the host's own folder). Prints the failure and exits with 1 if it throws.
using System;
using System.Reflection;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        try
        {
            Assembly.LoadFrom("Tests.dll").GetType(args[0]).GetMethod(args[1]).Invoke(null, null);
            return 0;
        }
        catch (TargetInvocationException ex)
        {
            Console.WriteLine(ex.InnerException);
            return 1;
        }
    }
}
