// Stand-ins for the native types that Module1.cs only names in declarations and pointer casts (the STL, OpenCV,
// the Windows SDK, the C runtime, msclr and the logging library), and for the mixed-mode image's import table.
using System;
using System.Runtime.InteropServices;

// Takes the decompiled [DllImport("", ...)] lines, which the native import table binds in the real image: here they stay unbound.
[AttributeUsage(AttributeTargets.Method)]
internal sealed class DllImportAttribute : Attribute {
    public bool SetLastError;
    public CallingConvention CallingConvention;
    internal DllImportAttribute(string dllName) {
    }
}

namespace std {
    internal struct locale { internal struct id { } internal struct _Locimp { } internal struct facet { } }
    internal struct ai { } internal struct aj { } internal struct al { } internal struct am { } internal struct an { }
    internal struct ao { } internal struct ap { } internal struct aq { } internal struct ar { }
    internal struct at { internal struct _Bxty { } } internal struct au { internal struct _Bxty { } }
    internal struct av { } internal struct aw { } internal struct co { } internal struct cp { } internal struct cq { }
    internal struct ct { } internal struct cw { } internal struct cx { } internal struct dz { } internal struct eb { }
    internal struct ec { } internal struct ed { } internal struct ios_base { } internal struct nothrow_t { }
}

namespace cv {
    internal struct Mat { } internal struct VideoCapture { } internal struct VideoWriter { } internal struct _InputArray { }
    internal struct _OutputArray { } internal struct _InputOutputArray { } internal struct Point { } internal struct Size { }
}

namespace msclr.interop.details {
    internal struct er { }
}

namespace CppLoggingInterface {
    internal struct Log { internal struct LogTracer { } }
}

namespace Diagnostic {
}

internal struct HWND__ { } internal struct HINSTANCE__ { } internal struct HDC__ { } internal struct HBRUSH__ { }
internal struct HMENU__ { } internal struct HICON__ { } internal struct tagMSG { } internal struct tagRECT { }
internal struct tagWNDCLASSW { } internal struct tagPAINTSTRUCT { } internal struct tagPROPVARIANT { } internal struct _GUID { }
internal struct QITAB { } internal struct IUnknown { } internal struct _SECURITY_ATTRIBUTES { } internal struct _EXCEPTION_POINTERS { }
internal enum _HEAP_INFORMATION_CLASS { } internal struct IMFAttributes { } internal struct IMFActivate { }
internal struct IMFMediaSession { } internal struct IMFTopology { } internal struct IMFTopologyNode { }
internal enum MF_TOPOLOGY_TYPE { } internal struct _WINBIO_UNIT_SCHEMA { }
internal struct _s__ThrowInfo { } internal struct __std_exception_data { } internal struct _Mbstatet { }
