/*
 * Declares the types the module shares: exceptions for a failed module load, a single
 * uninitializer that runs registered handlers when the app domain unloads or the process exits,
 * startup-state enums, empty structs that Module1 handles only through pointers, and the
 * TestResult codes. Handlers added to the uninitializer run in reverse order of registration.
 */
using System;
using System.Collections.Generic;

namespace CrtImplementationDetails {
    internal enum Progress {
        NotStarted,
        Started,
        Finished
    }
    internal class ModuleLoadException : Exception {
        internal ModuleLoadException(string message) : base(message) {
        }
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
        }
    }
    /// <summary>
    /// NestedException holds a second exception beside InnerException, so both can be reported
    /// together.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
        internal Exception NestedException;
        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) {
            NestedException = nestedException;
        }
    }
    /// <summary>
    /// The one instance is created with the class and hooks DomainUnload and ProcessExit at that
    /// time. A Stack enumerates from the top, so handlers added as A then B run as B then A.
    /// </summary>
    internal class ModuleUninitializer {
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();
        private ModuleUninitializer() {
            AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
            AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
        }
        internal void AddHandler(EventHandler handler) {
            lock (handlers)
            {
                handlers.Push(handler);
            }
        }
        private void SingletonDomainUnload(object source, EventArgs arguments) {
            // The lock is held while the handlers run, so an AddHandler call from another thread
            // waits until every handler has run.
            lock (handlers)
            {
                foreach (EventHandler handler in handlers)
                {
                    handler(source, arguments);
                }
            }
        }
    }
    internal struct LanguageSupport {
        internal ModuleInfo moduleInfo;
    }
    internal class ThisModule {
    }
}

internal struct ModuleInfo {
    internal IntPtr handle;
}

internal enum __scrt_native_startup_state {
    uninitialized,
    initializing,
    initialized
}

internal struct CPlayer {
}

internal struct CameraTestEvent {
}

/// <summary>
/// RunTest returns these values as plain ints; Example prints a result as, for example, "2 Cancel".
/// </summary>
internal enum TestResult {
    Pass = 0,
    Fail = 1,
    Cancel = 2,
    NotSupported = 3
}
