/*
 * xUnit tests that drive Module1 directly: exit tables and domain unload, the reference-counted
 * lock, allocation and its limits, UTF-8 length counting, and RunTest against the Camera. The
 * tests share static module state. A test that unloads the module calls Restart so later tests
 * find it initialized again. Tests that change Camera settings or the cancel flag restore them in
 * finally blocks.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

public unsafe class Module1Tests {
    private static readonly StringBuilder calls = new StringBuilder();
    private static void First() { calls.Append("first "); }
    private static void Second() { calls.Append("second "); }
    private static void Process() { calls.Append("process "); }

    /// <summary>
    /// The table's end pointer is stored encoded. Decoding it gives the free slot, which receives
    /// the encoded function pointer, and the end then moves one slot on and is encoded again.
    /// </summary>
    private static void AddExitEntry(ref void* end, delegate*<void> function) {
        void** entry = (void**)Module1.DecodePointer(end);
        *entry = Module1.EncodePointer(function);
        end = Module1.EncodePointer(entry + 1);
    }

    // Starts the module again after a test has unloaded it, as its module constructor does.
    private static void Restart() {
        Module1.ResetUninitializeStarted();
        CrtImplementationDetails.LanguageSupport languageSupport;
        Module1.LanguageSupportConstruct(&languageSupport);
        try
        {
            Module1.Initialize(&languageSupport);
        }
        finally
        {
            // Runs even when Initialize throws, so the construct and destruct calls always pair
            // up.
            Module1.LanguageSupportDestruct(&languageSupport);
        }
    }

    /// <summary>
    /// Runs the action on its own thread so that it lands while RunTest is blocking the test
    /// thread.
    /// </summary>
    private static void After(int milliseconds, Action action) {
        new Thread(() => { Thread.Sleep(milliseconds); action(); }).Start();
    }

    [Fact]
    public void ModuleStartsAndUnloadRunsBothExitTablesLastFirst() {
        Assert.True(Module1.IsInitialized());
        Assert.True(Module1.__onexitbegin_app_domain != null && Module1.__onexitbegin_m != null);
        calls.Clear();
        // The app-domain table gets First and then Second, and the process table gets Process.
        // Unload empties the app-domain table from its last entry back and then runs the process
        // table, giving "second first process ".
        AddExitEntry(ref Module1.__onexitend_app_domain, &First);
        AddExitEntry(ref Module1.__onexitend_app_domain, &Second);
        AddExitEntry(ref Module1.__onexitend_m, &Process);
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.Equal("second first process ", calls.ToString());
        Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__onexitbegin_m == null);
        Assert.False(Module1.IsLockCreated());
        Restart();
        Assert.True(Module1.__onexitbegin_app_domain != null && Module1.__onexitbegin_m != null);
        Assert.True(Module1.IsLockCreated());
    }

    [Fact]
    public void DomainUnloadAndCleanupFreeTheProcessTableOnlyForTheLastUser() {
        // With domainRefCount raised, the first unload frees only the app-domain table. The
        // repeated unload leaves the count at 1. Cleanup then frees the process table and clears
        // perProcessInitialized.
        Interlocked.Increment(ref Module1.domainRefCount);
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__onexitbegin_m != null);
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.Equal(1, Module1.domainRefCount);
        CrtImplementationDetails.LanguageSupport languageSupport;
        Module1.Cleanup(&languageSupport, null);
        Assert.True(Module1.__onexitbegin_m == null && !Module1.perProcessInitialized);
        Restart();
        Assert.Equal(1, Module1.domainRefCount);
    }

    [Fact]
    public void LockIsEnteredAndLeftWhileItIsHeld() {
        // InitializeLock and TerminateLock are called as a pair, so the lock still exists
        // afterwards.
        Assert.True(Module1.InitializeLock());
        Assert.True(Module1.TryEnterLock());
        Assert.True(Monitor.IsEntered(Module1.GetLockObject()));
        Assert.True(Module1.TryExitLock());
        Assert.False(Monitor.IsEntered(Module1.GetLockObject()));
        Module1.TerminateLock();
        Assert.True(Module1.IsLockCreated());
    }

    [Fact]
    public void LockGoesWithItsLastReference() {
        // Each reference counted in lockRefCount is released. At zero the handle is null, and
        // entering or leaving the lock reports false. Adding the same number of references back
        // creates the lock again.
        int references = Module1.lockRefCount;
        for (int i = 0; i < references; i++)
        {
            Module1.ReleaseLockRef();
        }
        Assert.True(Module1.lockHandle == null);
        Assert.False(Module1.TryEnterLock());
        Assert.False(Module1.TryExitLock());
        for (int i = 0; i < references; i++)
        {
            Module1.AddLockRef();
        }
        Assert.Equal(references, Module1.lockRefCount);
        Assert.True(Module1.IsLockCreated());
    }

    [Fact]
    public void StorageAllocatesStringsAndFreesContainers() {
        // Writing the last element of each block checks that the block covers the requested count.
        char* large = Module1.AllocateChars(null, 3000);
        char* small = Module1.AllocateChars(null, 10);
        large[2999] = 'x';
        small[9] = 'y';
        Module1.delete(large);
        Module1.delete(small);
        // The two nodes point at each other in both link fields. A two-word block holding the head
        // node and a size of 1 is passed to TidyContainer as the container.
        void** head = (void**)Module1.AllocateNodes(null, 1);
        void** node = (void**)Module1.AllocateNodes(null, 1);
        head[0] = node;
        head[1] = node;
        node[0] = head;
        node[1] = head;
        long* list = stackalloc long[2];
        list[0] = (long)head;
        list[1] = 1L;
        Module1.TidyContainer((std.co*)list);
        // Three pointers over one 16-byte block: first, first plus 8 and first plus 16.
        // DestroyIntVector frees the block and sets all three to zero.
        long* vector = stackalloc long[3];
        vector[0] = (long)Module1.@new(16);
        vector[1] = vector[0] + 8L;
        vector[2] = vector[0] + 16L;
        Module1.DestroyIntVector((std.dz*)vector);
        Assert.True(vector[0] == 0L && vector[1] == 0L && vector[2] == 0L);
    }

    [Fact]
    public void StorageRefusesCountsOverItsLimits() {
        // A count of 2^63 chars and the large node count are both refused with an SEHException.
        Assert.Throws<SEHException>(() => Module1.AllocateChars(null, 9223372036854775808UL));
        Assert.Throws<SEHException>(() => Module1.AllocateNodes(null, 256204778801521551UL));
    }

    [Fact]
    public void ValidateDestinationTakesACountFromOneToTheMaximum() {
        // A count of 0, or 11 with a maximum of 10, returns -2147024809. A count equal to the
        // maximum returns 0.
        Assert.Equal(-2147024809, Module1.ValidateDestination(null, 0, 10));
        Assert.Equal(-2147024809, Module1.ValidateDestination(null, 11, 10));
        Assert.Equal(0, Module1.ValidateDestination(null, 10, 10));
    }

    private static int CodecvtLength(byte[] text, ulong count) {
        fixed (byte* first = text)
        {
            return Module1.CodecvtLength(null, null, (sbyte*)first, (sbyte*)first + text.Length, count);
        }
    }

    [Fact]
    public void CodecvtLengthCountsAtMostCountCharacters() {
        // The result is a byte count. "camera" is six one-byte characters, so a limit of 4 gives
        // 4.
        Assert.Equal(4, CodecvtLength(Encoding.UTF8.GetBytes("camera"), 4));
    }

    [Fact]
    public void CodecvtLengthStopsBeforeAnIncompleteOrBrokenSequence() {
        byte[] text = Encoding.UTF8.GetBytes("é€😀");
        // The text is é (2 bytes), € (3 bytes) and 😀 (4 bytes). A limit of 3 characters gives 9
        // bytes and a limit of 2 gives 5.
        Assert.Equal(9, CodecvtLength(text, 3));
        Assert.Equal(5, CodecvtLength(text, 2));
        // Only F0 9F of the four-byte character is present, so counting stops at 5. In the next
        // case 0x41 cannot follow E2 in a sequence, so counting stops after é at 2.
        Assert.Equal(5, CodecvtLength(new byte[] { 0xC3, 0xA9, 0xE2, 0x82, 0xAC, 0xF0, 0x9F }, 10));
        Assert.Equal(2, CodecvtLength(new byte[] { 0xC3, 0xA9, 0xE2, 0x41, 0xAC }, 10));
    }

    /// <summary>
    /// whileRunning receives the event pointer before the blocking RunTest call, so it can schedule
    /// a stop or cancel. A null testData reaches RunTest as a null pointer.
    /// </summary>
    private static int RunTest(int testId, string testData, Action<IntPtr> whileRunning = null) {
        CameraTestEvent cameraTestEvent;
        CameraTestEvent* m = Module1.CameraTestEventConstruct(&cameraTestEvent);
        whileRunning?.Invoke((IntPtr)m);
        fixed (char* data = testData)
        {
            return Module1.RunTest(m, testId, data);
        }
    }

    [Fact]
    public void RunTestPassesTheRgbCamera() {
        Assert.Equal((int)TestResult.Pass, RunTest(0, "5"));
    }

    [Fact]
    public void StopIRTestEndsTheIrTest() {
        // The IR test keeps running until StopIRTest arrives 300 ms later.
        Assert.Equal((int)TestResult.Pass, RunTest(1, null, m => After(300, () => Module1.StopIRTest((CameraTestEvent*)m))));
    }

    [Fact]
    public void SetCancelCancelsARunningTest() {
        try
        {
            Assert.Equal((int)TestResult.Cancel, RunTest(1, null, m => After(300, () => Module1.SetCancel((CameraTestEvent*)m, true))));
        }
        finally
        {
            // Clears the cancel setting so that later tests are not cancelled.
            Module1.SetCancel(null, false);
        }
    }

    [Fact]
    public void RunTestFailsBadDataAndRefusesUnknownTests() {
        // An empty data string fails test 0, and test id 5 is reported as NotSupported.
        Assert.Equal((int)TestResult.Fail, RunTest(0, ""));
        Assert.Equal((int)TestResult.NotSupported, RunTest(5, "30"));
    }

    [Fact]
    public void CoveredLensFailsBothCameras() {
        // With the lens covered every frame has the flat value 16, and both camera tests fail.
        Camera.LensCovered = true;
        try
        {
            Assert.Equal((int)TestResult.Fail, RunTest(0, "5"));
            Assert.Equal((int)TestResult.Fail, RunTest(1, null, m => After(300, () => Module1.StopIRTest((CameraTestEvent*)m))));
        }
        finally
        {
            Camera.LensCovered = false;
        }
    }

    [Fact]
    public void NoCameraAttachedFails() {
        // Only index 0 can be opened, so the IR camera at index 1 is missing and test 1 fails
        // without needing a stop.
        Camera.AttachedCount = 1;
        try
        {
            Assert.Equal((int)TestResult.Fail, RunTest(1, null));
        }
        finally
        {
            Camera.AttachedCount = 2;
        }
    }
}
