/*
 * Runs this module's load and unload bookkeeping, and holds a camera frame test plus helpers that
 * allocate and free memory for native containers. The static constructor calls Initialize, which
 * counts a domain reference, does per-process setup when NeedsInitialization asks for it, builds
 * the app-domain exit table and registers DomainUnload. Before each stage it stores a failure
 * message in a GCHandle-held string, so a load error names the stage it had reached. Both exit
 * tables are 256-byte blocks of encoded function pointers that share one lock object, which is
 * reference-counted so it lives until both tables have been run and freed. On unload, DomainUnload
 * or Cleanup runs the app-domain table, and the per-process table as well once the last domain
 * reference goes. RunTest hands off to RunFunctionalTest, which SetCancel and StopIRTest steer
 * through the static _cancel and g_bStopIRTest flags.
 */
using System;
using Diagnostic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using CppLoggingInterface;
using System.Threading;
using System.Runtime.ConstrainedExecution;
using System.Security;
using msclr.interop;
using System.Diagnostics;

internal partial class Module1 {
    /// <summary>
    /// A 0/1 latch that DomainUnload swaps to 1 with Interlocked.Exchange. When several unload
    /// events arrive, only the first one to swap it tears anything down. ResetUninitializeStarted
    /// puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitializeStarted;
    /// <summary>
    /// Set to Started and then Finished around the per-process exit-table setup in
    /// InitializePerProcess. ResetProcessProgress returns it to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress processProgress;
    /// <summary>
    /// Set to Started and then Finished around _initatexit_app_domain in InitializeModule.
    /// ResetAppDomainProgress returns it to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress appDomainProgress;
    /// <summary>
    /// InitializeModule sets this to 1 after the app-domain table exists. DomainUnload does nothing
    /// while it is still 0, so an unload before initialization finishes runs no exit tables.
    /// </summary>
    [FixedAddressValueType]
    internal static int moduleInitialized;
    [FixedAddressValueType]
    internal static bool processInitialized;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress nativeProgress;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress vtableProgress;
    /// <summary>
    /// Encoded pointer to one past the last entry of the app-domain exit table. It equals the begin
    /// pointer while the table is empty, and RunExitTable walks backwards from it.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;
    /// <summary>
    /// GCHandle to the shared lock object, stored as a raw pointer. Null means no lock exists, and
    /// IsLockCreated and the Try lock methods test for exactly that.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;
    /// <summary>
    /// Counts how many InitializeLock calls still hold the lock. Each RunExitTable releases one
    /// through TerminateLock, and the handle is freed when the count returns to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;
    /// <summary>
    /// Capacity of the app-domain table in entries: 32, which is the 256 allocated bytes divided by
    /// 8-byte pointers.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Encoded start of the app-domain exit table. RunExitTable frees the block and sets this to
    /// null, so running the table a second time returns at once.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;
    /// <summary>
    /// IsInitialized reports this flag. InitializeModule sets it true once the app-domain table has
    /// been built.
    /// </summary>
    [FixedAddressValueType]
    internal static bool appDomainInitialized;
    /// <summary>
    /// NeedsInitialization returns true while this is false, so a later load redoes per-process
    /// setup. DomainUnloadCleanup clears it again.
    /// </summary>
    [FixedAddressValueType]
    internal static bool perProcessInitialized;
    [FixedAddressValueType]
    internal static bool nativeInitialized;
    /// <summary>
    /// When this is true, DomainUnloadCleanup also calls _cexit and returns the native startup
    /// state to uninitialized before clearing this flag.
    /// </summary>
    [FixedAddressValueType]
    internal static bool nativeInitializedFromConstructor;
    /// <summary>
    /// Counts Initialize calls that have not yet been undone. The decrement that reaches 0, in
    /// DomainUnload or in Cleanup, triggers the per-process teardown through
    /// UninitializeDefaultAppDomain.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainRefCount;
    /// <summary>
    /// Encoded start of the per-process exit table. _initatexit_m builds it and _exit_callback runs
    /// it.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* __onexitbegin_m;
    [FixedAddressValueType]
    internal static unsafe void* __onexitend_m;
    /// <summary>
    /// Capacity of the per-process table in entries: 32, which is 256 bytes divided by 8-byte
    /// pointers.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size;
    [FixedAddressValueType]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    /// <summary>
    /// Starts at uint.MaxValue, which __scrt_is_safe_for_managed_code treats as safe. Only the
    /// values 0 and 1 make that check report false.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
    /// <summary>
    /// Cancel flag read before every frame in RunFunctionalTest and written by SetCancel. The test
    /// never clears it, so once set it makes later runs return Cancel on their first frame until
    /// SetCancel(false) is called.
    /// </summary>
    [FixedAddressValueType]
    internal static bool _cancel;
    /// <summary>
    /// Ends the testId 1 frame loop when true. RunFunctionalTest clears it at the start of each
    /// such test, so a stop requested before RunTest begins is discarded.
    /// </summary>
    [FixedAddressValueType]
    internal static bool g_bStopIRTest;
    /// <summary>
    /// Kernel32 pointer decoding. RunExitTable applies it to the begin and end pointers and to each
    /// table entry before calling that entry.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError=false)]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* _Ptr);
    /// <summary>
    /// Kernel32 pointer encoding. The _initatexit methods apply it to the block address before
    /// storing that address as both ends of a table.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError=false)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void zp(sbyte* p0);
    /// <summary>
    /// Bound to msvcrt malloc. Every allocation helper below therefore returns C-heap memory, which
    /// has to go back through the delete overload that is bound to free.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "malloc")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void zq(void* p0, ulong p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _vsnwprintf(char* p0, ulong p1, char* p2, sbyte* p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcsncpy_s(char* p0, ulong p1, char* p2, ulong p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetMessageW(tagMSG* p0, HWND__* p1, uint p2, uint p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFEnumDeviceSources(IMFAttributes* p0, IMFActivate*** p1, uint* p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long DefWindowProcW(HWND__* p0, uint p1, ulong p2, long p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DestroyWindow(HWND__* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CoInitializeEx(void* p0, uint p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* CreateWindowExW(uint p0, char* p1, char* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapSetInformation(void* p0, _HEAP_INFORMATION_CLASS p1, void* p2, ulong p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* RegisterDeviceNotificationW(void* p0, void* p1, uint p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long DispatchMessageW(tagMSG* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort RegisterClassW(tagWNDCLASSW* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFCreateAttributes(IMFAttributes** p0, uint p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TranslateMessage(tagMSG* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HICON__* LoadCursorW(HINSTANCE__* p0, char* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CoTaskMemFree(void* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CoUninitialize();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void PostQuitMessage(int p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UnregisterDeviceNotification(void* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HDC__* BeginPaint(HWND__* p0, tagPAINTSTRUCT* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EndPaint(HWND__* p0, tagPAINTSTRUCT* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong zr(std.locale.id* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void zs(std.locale._Locimp* p0, std.locale.facet* p1, ulong p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int zt(std.aj* p0, _Mbstatet* p1, char* p2, char* p3, char** p4, sbyte* p5, sbyte* p6, sbyte** p7);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.aj* zu(std.aj* p0, ulong p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void zv(std.aj* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern unsafe bool zw(std.ios_base* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int zx(std.ios_base* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long zy(std.ios_base* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long zy(std.ios_base* p0, long p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ap* aaa(std.ap* p0, sbyte* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte aab(std.an* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ao* aac(std.an* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aad(std.an* p0, int p1, [MarshalAs(UnmanagedType.I1)] bool p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.am* aae(std.am* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aaf(std.am* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.am* aag(std.an* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int aah(std.ao* p0, sbyte p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long aai(std.ao* p0, sbyte* p1, long p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aaj(cv._InputArray* p0, cv._OutputArray* p1, cv._OutputArray* p2, int p3, int p4, cv.Point p5);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aak(cv._InputArray* p0, double* p1, double* p2, cv.Point* p3, cv.Point* p4, cv._InputArray* p5);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* aal(cv.Mat* p0, std.ai* p1, int p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aam(cv._InputArray* p0, cv._OutputArray* p1, double p2, double p3, int p4, [MarshalAs(UnmanagedType.I1)] bool p5);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.VideoWriter* aan(cv.VideoWriter* p0, std.ai* p1, int p2, double p3, cv.Size p4, [MarshalAs(UnmanagedType.I1)] bool p5);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aao(cv.VideoWriter* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aap(cv.VideoWriter* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aaq(cv.VideoWriter* p0, cv._InputArray* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int aar(sbyte p0, sbyte p1, sbyte p2, sbyte p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aas(cv._InputArray* p0, cv._OutputArray* p1, cv._InputArray* p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv._InputOutputArray* aat();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aau(cv._InputArray* p0, cv._OutputArray* p1, int p2, int p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* aav(cv.Mat* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aaw(cv.Mat* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aax(cv.Mat* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern unsafe bool aay(cv.Mat* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.VideoCapture* aaz(cv.VideoCapture* p0, int p1, int p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aba(cv.VideoCapture* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern unsafe bool abb(cv.VideoCapture* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void abc(cv.VideoCapture* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern unsafe bool abd(cv.VideoCapture* p0, cv._OutputArray* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double abe(cv.VideoCapture* p0, int p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern unsafe bool abf(std.ai* p0, cv._InputArray* p1, std.dz* p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _time64(long* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* abg(ulong p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PathAppendW(char* p0, char* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void abh(std.al* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Log.LogTracer* abi(Log.LogTracer* p0, std.ai* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.al* abj(std.al* p0, std.al* p1, std.al* p2, uint p3, std.al* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ai* abj(std.ai* p0, std.ai* p1, std.ai* p2, uint p3, std.ai* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void abk(std.ai* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void abl(Log.LogTracer* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetTempPathW(uint p0, char* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool abm();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* abn([MarshalAs(UnmanagedType.I1)] bool p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* abo(std.locale._Locimp* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "free")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ai* abp(std.ai* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ai* abq(std.ai* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void abr(std.ai* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void abs(sbyte* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetWindowLongW(HWND__* p0, int p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PostMessageW(HWND__* p0, uint p1, ulong p2, long p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFCreateTopologyNode(MF_TOPOLOGY_TYPE p0, IMFTopologyNode** p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFCreateMediaSession(IMFAttributes* p0, IMFMediaSession** p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ShowWindow(HWND__* p0, int p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int MFStartup(uint p0, uint p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int OffsetRect(tagRECT* p0, int p1, int p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseHandle(void* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetEvent(void* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int QISearch(void* p0, QITAB* p1, _GUID* p2, void** p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, std.nothrow_t* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFGetService(IUnknown* p0, _GUID* p1, _GUID* p2, void** p3);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AdjustWindowRect(tagRECT* p0, uint p1, int p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForSingleObject(void* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0, std.nothrow_t* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _wcsicmp(char* p0, char* p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetRect(tagRECT* p0, int p1, int p2, int p3, int p4);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* GetDesktopWindow();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFCreateTopology(IMFTopology** p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PropVariantClear(tagPROPVARIANT* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFCreateVideoRendererActivate(HWND__* p0, IMFActivate** p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UpdateWindow(HWND__* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MFCreateAudioRendererActivate(IMFActivate** p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int MFShutdown();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EnableWindow(HWND__* p0, int p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WinBioEnumBiometricUnits(uint p0, _WINBIO_UNIT_SCHEMA** p1, ulong* p2);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinBioMonitorPresence(uint p0, uint p1);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinBioCloseSession(uint p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long _Query_perf_counter();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinBioCancel(uint p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long _Query_perf_frequency();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WinBioFree(void* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception_context();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();
    [DllImport("", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
    internal static unsafe void DestroyAllocator(std.aq* m) {
    }
    internal static unsafe void DestroyWideAllocator(std.ar* m) {
    }
    internal static unsafe void DestroyBuffer(std.at._Bxty* m) {
    }
    internal static unsafe void DestroyWideBuffer(std.au._Bxty* m) {
    }
    internal static unsafe ulong WideStringMaxSize(std.al* m) {
        return 9223372036854775806UL;
    }
    internal static unsafe ulong StringMaxSize(std.ai* m) {
        return 9223372036854775807UL;
    }
    /// <summary>
    /// Allocates room for *_Capacity elements plus one extra byte, then restores the caller's
    /// value. For example, a capacity of 15 requests 16 bytes and leaves *_Capacity at 15 on
    /// return.
    /// </summary>
    internal static unsafe sbyte* AllocateForCapacity(std.aw* _Al, ulong* _Capacity) {
        *_Capacity = *_Capacity + 1L;
        ulong size = *_Capacity;
        void* buffer;
        // Requests of 4096 bytes or more go through AllocateLarge, which calls the same @new, so
        // both branches give blocks that are freed the same way.
        if (size >= 4096L)
        {
            buffer = AllocateLarge(size);
        }
        else if (size != 0L)
        {
            buffer = @new(size);
        }
        else
        {
            // A zero size returns null without allocating. After the increment above, this only
            // happens when the capacity was ulong.MaxValue and wrapped to 0.
            buffer = null;
        }
        *_Capacity = *_Capacity - 1L;
        return (sbyte*)buffer;
    }
    /// <summary>
    /// Allocates storage for _Count two-byte chars. For example, 10 chars give a 20-byte block, and
    /// a count of 0 gives null.
    /// </summary>
    internal static unsafe char* AllocateChars(std.av* m, ulong _Count) {
        // This limit keeps the doubling below from wrapping. The largest count allowed, 2^63−1,
        // doubles to 2^64−2, which still fits in a ulong.
        if (_Count > 9223372036854775807UL)
        {
            ThrowBadArrayNewLength();
        }
        ulong bytes = _Count * 2L;
        void* buffer;
        if (bytes >= 4096L)
        {
            buffer = AllocateLarge(bytes);
        }
        else if (bytes != 0L)
        {
            buffer = @new(bytes);
        }
        else
        {
            buffer = null;
        }
        return (char*)buffer;
    }
    /// <summary>
    /// Accepts a destination size from 1 through cchMax. For example, cchDest 0 returns a negative
    /// failure code, while cchDest 260 with cchMax 2147483647 returns 0.
    /// </summary>
    internal static unsafe int ValidateDestination(char* pszDest, ulong cchDest, ulong cchMax) {
        int hr = 0;
        if ((cchDest == 0L) || (cchDest > cchMax))
        {
            hr = -2147024809;
        }
        return hr;
    }
    /// <summary>
    /// Reinterprets m as a linked list and frees all of its nodes, the head node included, through
    /// FreeListNodes.
    /// </summary>
    internal static unsafe void TidyContainer(std.co* m) {
        FreeListNodes((std.cp*)m, (std.cq*)m);
    }
    /// <summary>
    /// Allocates room for _Count nodes of 72 bytes each. For example, 3 nodes request 216 bytes,
    /// and 0 nodes return null.
    /// </summary>
    internal static unsafe std.ct* AllocateNodes(std.cq* m, ulong _Count) {
        // This limit is 2^64 divided by 72, rounded down, so _Count * 72 cannot wrap past
        // ulong.MaxValue.
        if (_Count > 256204778801521550L)
        {
            ThrowBadArrayNewLength();
        }
        ulong bytes = _Count * 0x48L;
        void* buffer;
        if (bytes >= 4096L)
        {
            buffer = AllocateLarge(bytes);
        }
        else if (bytes != 0L)
        {
            buffer = @new(bytes);
        }
        else
        {
            buffer = null;
        }
        return (std.ct*)buffer;
    }
    /// <summary>
    /// Treats m as a three-pointer block and frees its storage, leaving all three pointers zero.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.cx* m) {
        FreeContainerStorage((std.cw*)m);
    }
    internal static unsafe void DestroyInputArray(cv._InputArray* m) {
    }
    internal static unsafe void DestroyOutputArray(cv._OutputArray* m) {
    }
    /// <summary>
    /// Returns m unchanged and copies no fields from other. The copy method below behaves the same
    /// way.
    /// </summary>
    internal static unsafe CameraTestEvent* AssignCameraTestEvent(CameraTestEvent* m, CameraTestEvent* other) {
        return m;
    }
    internal static unsafe CameraTestEvent* CopyCameraTestEvent(CameraTestEvent* m, CameraTestEvent* other) {
        return m;
    }
    internal static unsafe void DestroyFacet(std.ec* m) {
        DestroyFacetBase(m);
    }
    internal static unsafe int CodecvtEncoding(std.ed* m) {
        return 0;
    }
    /// <summary>
    /// Six is the longest sequence Utf8Length accepts, which it gives to lead bytes 0xFC and 0xFD.
    /// </summary>
    internal static unsafe int CodecvtMaxLength(std.ed* m) {
        return 6;
    }
    [return: MarshalAs(UnmanagedType.I1)]
    internal static unsafe bool CodecvtAlwaysNoconv(std.ed* m) {
        return false;
    }
    /// <summary>
    /// Returns the number of bytes that make up at most _Count complete characters in the range, as
    /// counted by Utf8Length. _State is not consulted.
    /// </summary>
    internal static unsafe int CodecvtLength(std.ed* m, _Mbstatet* _State, sbyte* _First1, sbyte* _Last1, ulong _Count) {
        return Utf8Length(m, _State, _First1, _Last1, _Count);
    }
    /// <summary>
    /// Produces no output: *_Mid2 is set to the start of the destination, so the caller sees zero
    /// bytes written, and the fixed result 3 is returned.
    /// </summary>
    internal static unsafe int CodecvtUnshift(std.ed* m, _Mbstatet* _State, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2) {
        *_Mid2 = _First2;
        return 3;
    }
    internal static unsafe void DestroyBufferObject(std.eb* m) {
        FreeBufferStorage(m);
    }
    internal static unsafe void DestroyIntVector(std.dz* m) {
        FreeVectorStorage(m);
    }
    /// <summary>
    /// Frees the block whose address is stored in the first word of m. The node m itself is left
    /// allocated.
    /// </summary>
    internal static unsafe void DeleteContextNode(msclr.interop.details.er* m) {
        delete(*(void**)m);
    }
    /// <summary>
    /// Returns a fixed negative code whatever the player is. A_0 and A_1 are never written, so
    /// callers must not read them after this call.
    /// </summary>
    internal static unsafe int GetParameters(CPlayer* m, uint* A_0, uint* A_1) {
        return -2147467263;
    }
    internal static unsafe CameraTestEvent* CameraTestEventConstruct(CameraTestEvent* m) {
        return m;
    }
    /// <summary>
    /// Passes the test result back as the integer value of its TestResult member.
    /// </summary>
    internal static unsafe int RunTest(CameraTestEvent* m, int testId, char* testData) {
        return (int)RunFunctionalTest(testId, testData);
    }
    /// <summary>
    /// Writes the flag that RunFunctionalTest checks before each frame. A true value stops a
    /// running test with Cancel at its next frame.
    /// </summary>
    internal static unsafe void SetCancel(CameraTestEvent* m, [MarshalAs(UnmanagedType.I1)] bool cancel) {
        _cancel = cancel;
    }
    /// <summary>
    /// Makes the testId 1 loop end before its next frame. It has no effect on a testId 0 run.
    /// </summary>
    internal static unsafe void StopIRTest(CameraTestEvent* m) {
        g_bStopIRTest = true;
    }
    /// <summary>
    /// Cleanup uses this when undoing a failed load itself throws. The result carries both the
    /// original load failure and the later exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }
    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// InitializeUninitializer registers DomainUnload through this method, so module teardown runs
    /// from the unload event.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler) {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    /// <summary>
    /// Reports false while the stored reason is 0 or 1, and true for any other value, including the
    /// initial uint.MaxValue.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool __scrt_is_safe_for_managed_code() {
        uint reason = __scrt_native_dllmain_reason;
        if ((reason == 0) || (reason == 1))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Ignores cookie and returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int NoOpCallback(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    /// <summary>
    /// HasPerProcess returns true and HasNative returns false, so this reduces to
    /// !perProcessInitialized. For example, it returns true on the first load and false on a second
    /// load until DomainUnloadCleanup clears the flag.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool NeedsInitialization()
    {
        if ((HasPerProcess() && !perProcessInitialized) || (HasNative() && !nativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool IsInitialized() {
        return appDomainInitialized;
    }
    /// <summary>
    /// Each reset method here puts one flag or progress value back to its starting state. None of
    /// them touches the exit tables, the lock or the reference counts.
    /// </summary>
    internal static void ResetModuleInitialized() {
        moduleInitialized = 0;
    }
    internal static void ResetUninitializeStarted() {
        uninitializeStarted = 0;
    }
    internal static void ResetProcessInitialized() {
        processInitialized = false;
    }
    internal static void ResetNativeProgress() {
        nativeProgress = CrtImplementationDetails.Progress.NotStarted;
    }
    internal static void ResetProcessProgress() {
        processProgress = CrtImplementationDetails.Progress.NotStarted;
    }
    internal static void ResetVtableProgress() {
        vtableProgress = CrtImplementationDetails.Progress.NotStarted;
    }
    internal static void ResetAppDomainProgress() {
        appDomainProgress = CrtImplementationDetails.Progress.NotStarted;
    }
    /// <summary>
    /// The message is stored before the per-process work starts, so an exception from
    /// InitializePerProcess is reported as a default appdomain failure.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* m) {
        SetModuleInfoState(&m->moduleInfo, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializePerProcess();
    }
    /// <summary>
    /// The message is set first, so a failure while registering DomainUnload is reported as a
    /// registration failure.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* m) {
        SetModuleInfoState(&m->moduleInfo, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }
    /// <summary>
    /// Runs the app-domain exit table. Afterwards the table is freed and the lock reference it held
    /// is released.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallbacks() {
        _app_exit_callback();
    }
    /// <summary>
    /// Runs the per-process exit table and clears perProcessInitialized, so NeedsInitialization is
    /// true again. When native startup began in the constructor, it also calls _cexit and resets
    /// that state. Returns 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int DomainUnloadCleanup(void* cookie) {
        _exit_callback();
        perProcessInitialized = false;
        if (nativeInitializedFromConstructor)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            nativeInitializedFromConstructor = false;
        }
        nativeInitialized = false;
        return 0;
    }
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object sender, EventArgs e) {
        // Both conditions are needed. A module that never finished initializing is skipped, and
        // the exchange lets only the first caller through even when several unload events race.
        if ((moduleInitialized != 0) && (Interlocked.Exchange(ref uninitializeStarted, 1) == 0))
        {
            bool isLastReference;
            if (Interlocked.Decrement(ref domainRefCount) != 0)
            {
                isLastReference = false;
            }
            else
            {
                isLastReference = true;
            }
            // The app-domain table runs on every unload that gets past the guard. The per-process
            // table runs afterwards, and only for the last domain reference, so app-domain entries
            // always run before per-process ones.
            RunAppExitCallbacks();
            if (isLastReference)
            {
                UninitializeDefaultAppDomain();
            }
        }
    }
    /// <summary>
    /// Undoes the domain reference that Initialize added when a later step fails. It repeats
    /// DomainUnload's teardown without checking moduleInitialized or the uninitializeStarted latch.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* m, Exception innerException) {
        try
        {   
            bool isLastReference;
            if (Interlocked.Decrement(ref domainRefCount) != 0)
            {
                isLastReference = false;
            }
            else
            {
                isLastReference = true;
            }
            RunAppExitCallbacks();
            if (isLastReference)
            {
                UninitializeDefaultAppDomain();
            }
        }
        catch (Exception e)
        {
            // Both exceptions are kept, so the caller sees the load failure and the teardown
            // failure together.
            ThrowNestedModuleLoadException(innerException, e);
        }
    }
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* LanguageSupportConstruct(CrtImplementationDetails.LanguageSupport* m) {
        AllocateModuleInfo(&m->moduleInfo);
        return m;
    }
    [SecurityCritical]
    internal static unsafe void LanguageSupportDestruct(CrtImplementationDetails.LanguageSupport* m) {
        FreeModuleInfo(&m->moduleInfo);
    }
    /// <summary>
    /// Adds a domain reference and initializes the module. On any failure it undoes the reference
    /// and throws a ModuleLoadException whose message is the last stage string stored in
    /// moduleInfo.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* m) {
        bool referenceAdded = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetModuleInfoState(&m->moduleInfo, "The C++ module failed to load.\n");
            // The increment sits in the finally block of an empty try under a constrained region.
            // The count and referenceAdded therefore change together and cannot be separated by an
            // asynchronous interruption, which keeps the catch block from decrementing a count it
            // never raised.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref domainRefCount);
                referenceAdded = true;
            }
            InitializeModule(m);
        }
        catch (Exception e)
        {
            // Cleanup runs only when the reference was really added, so domainRefCount is never
            // decremented below the number of increments.
            if (referenceAdded)
            {
                Cleanup(m, e);
            }
            // For example, a throw from _initatexit_app_domain is reported with the appdomain
            // initialization message, because InitializeModule stored that message just before the
            // call.
            ThrowModuleLoadException(GetModuleInfoState(&m->moduleInfo), e);
        }
    }
    /// <summary>
    /// Reads the stage message from the GCHandle allocated by AllocateModuleInfo. The handle must
    /// not have been freed yet.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetModuleInfoState(ModuleInfo* m) {
        return (string)GCHandle.FromIntPtr(m->handle).Target;
    }
    /// <summary>
    /// Replaces the handle's target with t without allocating a new handle. The stored string is
    /// what a later load failure reports.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ModuleInfo* SetModuleInfoState(ModuleInfo* m, string t) {
        GCHandle gCHandle = GCHandle.FromIntPtr(m->handle);
        gCHandle.Target = t;
        return m;
    }
    /// <summary>
    /// Frees the handle and zeroes the field, so the ModuleInfo holds no live handle afterwards.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeModuleInfo(ModuleInfo* m) {
        GCHandle.FromIntPtr(m->handle).Free();
        m->handle = IntPtr.Zero;
    }
    /// <summary>
    /// Allocates a handle with a null target, which SetModuleInfoState fills in later.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ModuleInfo* AllocateModuleInfo(ModuleInfo* m) {
        m->handle = (IntPtr)GCHandle.Alloc(null);
        return m;
    }
    /// <summary>
    /// Returns the boxed GCHandle, or null when no lock exists. The ValueType return type is what
    /// allows the null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandle() {
        if (lockHandle != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(lockHandle));
        }
        return null;
    }
    /// <summary>
    /// Clears the stored pointer and allocates a new handle for value. Any earlier handle is not
    /// freed here.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void SetLockObject(object value) {
        lockHandle = null;
        AllocateLockHandle(value);
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool IsLockCreated() {
        return GetLockObject() != null;
    }
    /// <summary>
    /// Creates the lock object on the first reference and starts the count from 0. For example, two
    /// InitializeLock calls leave the count at 2, and the lock survives until both tables have run.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockRef() {
        if (!IsLockCreated())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount++;
    }
    /// <summary>
    /// When the count drops to 0, the handle is freed, and IsLockCreated then reports false.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockRef() {
        lockRefCount--;
        if (lockRefCount == 0)
        {
            FreeLockHandle();
        }
    }
    /// <summary>
    /// Requires an existing lock: GetLockObject returns null otherwise, and Monitor.Enter throws
    /// ArgumentNullException for null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock() {
        Monitor.Enter(GetLockObject());
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock() {
        Monitor.Exit(GetLockObject());
    }
    /// <summary>
    /// Enters the lock only when one exists and reports whether it did. The Try exit method below
    /// mirrors this.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool TryEnterLock() {
        bool result = false;
        if (IsLockCreated())
        {
            EnterLock();
            result = true;
        }
        return result;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool TryExitLock() {
        bool result = false;
        if (IsLockCreated())
        {
            ExitLock();
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Takes a reference and then reports whether a lock object now exists.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool InitializeLock() {
        AddLockRef();
        return IsLockCreated();
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void TerminateLock() {
        ReleaseLockRef();
    }
    /// <summary>
    /// Creates the per-process table: 256 bytes, encoded, with begin and end equal, and capacity
    /// 32. It returns 0 without building the table when no lock exists, so _exit_callback later
    /// finds null and returns.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m() {
        if (InitializeLock())
        {
            __onexitbegin_m = EncodePointer((void*)Marshal.AllocHGlobal(256));
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32uL;
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Builds the app-domain table in the same way as _initatexit_m, but returns 1 even when the
    /// lock could not be created.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain() {
        if (InitializeLock())
        {
            __onexitbegin_app_domain = EncodePointer((void*)Marshal.AllocHGlobal(256));
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }
    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle() {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// Treats the pointer value, cast to int, as a metadata token of this module. It resolves that
    /// token to a method and returns the method's native entry point.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        ModuleHandle moduleHandle = Module1.GetModuleHandle();
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)((void*)functionPointer);
    }

    /// <summary>
    /// The LanguageSupport lives on the stack for the length of Initialize. The finally block frees
    /// its GCHandle even when Initialize throws a ModuleLoadException.
    /// </summary>
    [SecuritySafeCritical]
    static unsafe Module1() {
        CrtImplementationDetails.LanguageSupport languageSupport;
        LanguageSupportConstruct(&languageSupport);
        try
        {
            Initialize(&languageSupport);
        }
        finally
        {
            LanguageSupportDestruct(&languageSupport);
        }
    }
    /// <summary>
    /// Order matters here: per-process setup first when needed, then the app-domain table, then the
    /// flags, then unload registration. If registration throws, moduleInitialized is already 1 and
    /// Initialize's catch undoes the work through Cleanup.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeModule(CrtImplementationDetails.LanguageSupport* m) {
        if (NeedsInitialization())
        {
            InitializeDefaultAppDomain(m);
        }
        SetModuleInfoState(&m->moduleInfo, "The C++ module failed to load during appdomain initialization.\n");
        appDomainProgress = CrtImplementationDetails.Progress.Started;
        _initatexit_app_domain();
        appDomainProgress = CrtImplementationDetails.Progress.Finished;
        appDomainInitialized = true;
        moduleInitialized = 1;
        InitializeUninitializer(m);
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void InitializePerProcess() {
        processProgress = CrtImplementationDetails.Progress.Started;
        _initatexit_m();
        processProgress = CrtImplementationDetails.Progress.Finished;
        perProcessInitialized = true;
    }
    /// <summary>
    /// Fixed answers that NeedsInitialization uses: per-process setup is always required, and
    /// native setup never is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool HasPerProcess() {
        return true;
    }
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool HasNative() {
        return false;
    }
    /// <summary>
    /// Passes a null cookie to DomainUnloadCleanup, which ignores it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void UninitializeDefaultAppDomain() {
        DomainUnloadCleanup(null);
    }
    [SecurityCritical]
    internal static unsafe void _app_exit_callback() {
        RunExitTable(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }
    [SecurityCritical]
    internal static unsafe void _exit_callback() {
        RunExitTable(ref __onexitbegin_m, ref __onexitend_m);
    }
    /// <summary>
    /// Calls the entries of one exit table from last to first, then frees the block, nulls both
    /// ends and releases the table's lock reference. A table whose begin pointer is already null is
    /// skipped entirely, so the lock reference is not released twice.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void RunExitTable(ref void* begin, ref void* end) {
        void** first = (void**)DecodePointer(begin);
        if (first == null)
        {
            return;
        }
        try
        {
            void** entry = (void**)DecodePointer(end);
            // The pre-decrement starts at the last entry. When end equals first, as in an empty
            // table, no entry is called.
            while (--entry >= first)
            {
                ((delegate*<void>)DecodePointer(*entry))();
            }
        }
        finally
        {
            // This sits in the finally block, so the block is freed and the lock released even
            // when an entry throws.
            Marshal.FreeHGlobal((IntPtr)first);
            begin = null;
            end = null;
            TerminateLock();
        }
    }
    /// <summary>
    /// Holds value with a strong handle, which keeps the object alive until FreeLockHandle frees
    /// the handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void AllocateLockHandle(object value) {
        lockHandle = (void*)(IntPtr)GCHandle.Alloc(value);
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static object GetLockObject() {
        ValueType handle = GetLockHandle();
        if (handle != null)
        {
            return ((GCHandle)handle).Target;
        }
        return null;
    }
    /// <summary>
    /// Frees the handle only if one exists and nulls the pointer. Calling it twice does nothing the
    /// second time.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeLockHandle() {
        ValueType handle = GetLockHandle();
        if (handle != null)
        {
            ((GCHandle)handle).Free();
            lockHandle = null;
        }
    }
    internal static unsafe void* AllocateLarge(ulong size) {
        return @new(size);
    }
    /// <summary>
    /// Reports an element count too large to allocate, raised as an SEHException with a fixed
    /// message.
    /// </summary>
    internal static void ThrowBadArrayNewLength() {
        throw new SEHException("bad array new length");
    }
    /// <summary>
    /// The first word of m points to a head node, and the first word of each node points to the
    /// next node. The loop frees nodes until it arrives back at the head. In an empty list the head
    /// points to itself, so only the head is freed.
    /// </summary>
    internal static unsafe void FreeListNodes(std.cp* m, std.cq* _Al) {
        void** head = *(void***)m;
        void** node = (void**)*head;
        while (node != head)
        {
            void** next = (void**)*node;
            delete(node);
            node = next;
        }
        delete(head);
    }
    // The container and the buffer object own their storage as vector<int> does: first, last and end of one block.
    internal static unsafe void FreeContainerStorage(std.cw* m) {
        FreeVectorStorage((std.dz*)m);
    }
    internal static unsafe void FreeBufferStorage(std.eb* m) {
        FreeVectorStorage((std.dz*)m);
    }
    /// <summary>
    /// Reads m as three 64-bit words, frees the block in the first word and zeroes all three,
    /// leaving the container empty and safe to free again.
    /// </summary>
    internal static unsafe void FreeVectorStorage(std.dz* m) {
        long* vector = (long*)m;
        delete((void*)vector[0]);
        vector[0] = 0L;
        vector[1] = 0L;
        vector[2] = 0L;
    }
    internal static unsafe void DestroyFacetBase(std.ec* m) {
    }
    /// <summary>
    /// Walks at most _Count characters and returns how many bytes they use. It stops before a
    /// truncated or malformed character. For example, bytes 41 C3 A9 E2 82 with _Count 3 return 3:
    /// the single byte, then the two-byte pair, then a three-byte lead with only two bytes left.
    /// </summary>
    internal static unsafe int Utf8Length(std.ed* m, _Mbstatet* _State, sbyte* _First1, sbyte* _Last1, ulong _Count) {
        sbyte* next = _First1;
        for (; (_Count != 0L) && (next < _Last1); _Count--)
        {
            byte lead = (byte)*next;
            // Lead-byte ranges map to lengths: below 0x80 gives 1, 0xC0–0xDF gives 2, 0xE0–0xEF
            // gives 3, 0xF0–0xF7 gives 4, 0xF8–0xFB gives 5 and 0xFC–0xFD gives 6. Continuation
            // bytes 0x80–0xBF and the bytes 0xFE–0xFF give 0.
            long length = (lead < 0x80) ? 1 : (lead < 0xC0) ? 0 : (lead < 0xE0) ? 2 : (lead < 0xF0) ? 3 : (lead < 0xF8) ? 4 : (lead < 0xFC) ? 5 : (lead < 0xFE) ? 6 : 0;
            // Stops on an invalid lead byte or when the sequence would run past _Last1. The bytes
            // already counted are kept.
            if ((length == 0L) || (length > _Last1 - next))
            {
                break;
            }
            long i = 1L;
            // Every byte after the lead must have 10 as its top two bits. The first byte that does
            // not leaves i short of length, and the loop stops.
            while ((i < length) && (((byte)next[i] & 0xC0) == 0x80))
            {
                i++;
            }
            if (i < length)
            {
                break;
            }
            next += length;
        }
        return (int)(next - _First1);
    }
    /// <summary>
    /// testId 0 reads a fixed number of frames and fails on the first flat one. testId 1 reads
    /// until StopIRTest is called and passes if any frame was not flat. Any other id returns
    /// NotSupported without opening a camera.
    /// </summary>
    internal static unsafe TestResult RunFunctionalTest(int testId, char* testData) {
        int frameCount = 0;
        if (testId == 0)
        {
            // testData must parse as a positive integer. For example, "12" reads 12 frames, while
            // null, "abc" or "0" fail before a camera is opened.
            if ((testData == null) || !int.TryParse(new string(testData), out frameCount) || (frameCount <= 0))
            {
                return TestResult.Fail;
            }
        }
        else if (testId == 1)
        {
            g_bStopIRTest = false;
        }
        else
        {
            return TestResult.NotSupported;
        }
        // A camera that cannot be opened gives Fail. From here on, the finally block releases the
        // camera on every return path.
        Camera camera = Camera.Open(testId);
        if (camera == null)
        {
            return TestResult.Fail;
        }
        try
        {
            bool sawImage = false;
            // testId 0 counts frames up to frameCount. testId 1 ignores the counter and loops
            // until the stop flag is set, so a stop issued before the first frame gives Fail.
            for (int read = 0; (testId == 0) ? (read < frameCount) : !g_bStopIRTest; read++)
            {
                // Checked before every read, so a cancel ends the test after at most one more
                // frame. The camera is still released by the finally block.
                if (_cancel)
                {
                    return TestResult.Cancel;
                }
                byte[] frame = camera.Read();
                bool flat = true;
                if (frame != null)
                {
                    // The minimum and maximum start at opposite extremes. For example, an empty
                    // frame leaves darkest 255 and brightest 0, so it counts as flat.
                    byte darkest = 255;
                    byte brightest = 0;
                    foreach (byte pixel in frame)
                    {
                        darkest = Math.Min(darkest, pixel);
                        brightest = Math.Max(brightest, pixel);
                    }
                    // A frame is flat when every pixel has the same value. For example, {10, 10,
                    // 10} is flat and {10, 12} is not. A null frame also stays flat.
                    flat = brightest <= darkest;
                }
                // A single flat frame fails testId 0 at once. testId 1 tolerates flat frames and
                // carries on.
                if (flat && (testId == 0))
                {
                    return TestResult.Fail;
                }
                sawImage |= !flat;
            }
            // For testId 0 this is reached only when every frame was not flat, and frameCount is
            // at least 1, so it gives Pass. For testId 1 it depends on whether any frame showed
            // variation.
            return sawImage ? TestResult.Pass : TestResult.Fail;
        }
        finally
        {
            // Runs after Pass, Fail, Cancel or an exception alike, so the camera is never left
            // open by this method.
            camera.Release();
        }
    }


}
