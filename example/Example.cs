using System;
using System.Threading;

// The camera test host's part: Example TESTID [TESTDATA]. While the test runs, a line "stop" on standard input
// ends the IR camera test and a line "cancel" cancels the test.
internal static class Example {
    private static unsafe CameraTestEvent* testEvent;
    private static unsafe int Main(string[] args) {
        CameraTestEvent cameraTestEvent;
        testEvent = Module1.CameraTestEventConstruct(&cameraTestEvent);
        Thread input = new Thread(ReadCommands);
        input.IsBackground = true;
        input.Start();
        fixed (char* testData = (args.Length > 1) ? args[1] : null)
        {
            int result = Module1.RunTest(testEvent, int.Parse(args[0]), testData);
            Console.WriteLine(result + " " + (TestResult)result);
        }
        return 0;
    }
    private static unsafe void ReadCommands() {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line == "stop")
            {
                Module1.StopIRTest(testEvent);
            }
            else if (line == "cancel")
            {
                Module1.SetCancel(testEvent, true);
            }
        }
    }
}
