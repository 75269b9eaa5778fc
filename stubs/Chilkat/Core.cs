// Stand-in for the native core behind the 001_Chilkat wrappers, which is not in the repo.
// It is compiled into the Chilkat assembly and holds only what the in-build wrappers call.
// An object pointer is a GCHandle to a CoreObject with a reference count; an XString pointer is a
// GCHandle to a CoreString. The unlock calls are a licence check that this stand-in always refuses.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

// The native classes are opaque here: the wrappers only hold pointers to them.
internal struct RefCountedObject { }
internal struct ClsBase { }
internal struct _clsTcp { }
internal struct ClsGlobal { }
internal struct ClsTask { }
internal struct ClsRsa { }
internal struct ClsRest { }
internal struct ClsUrl { }
internal struct ClsSCard { }
internal struct ClsOAuth2 { }
public struct XString { }

/// <summary>What an object pointer refers to: a reference count, the per-object method status and
/// the values of its properties, each kept under its property's name.</summary>
internal class CoreObject
{
    internal int RefCount;
    internal bool LastMethodSuccess;
    internal string LastErrorText = "";
    private readonly Dictionary<string, object> m_props = new Dictionary<string, object>();

    internal T Get<T>(string name, T dflt = default(T))
    {
        lock (m_props) { return m_props.TryGetValue(name, out object v) ? (T)v : dflt; }
    }

    internal void Set(string name, object value)
    {
        lock (m_props) { m_props[name] = value; }
    }

    /// <summary>Records a method's outcome: success clears LastErrorText, failure sets it.</summary>
    internal bool Result(bool success, string error = "")
    {
        LastMethodSuccess = success;
        LastErrorText = success ? "" : error;
        return success;
    }
}

internal class CoreString
{
    internal readonly StringBuilder Text = new StringBuilder();
}

internal static unsafe partial class Module1
{
    /// <summary>Written by every wrapper constructor.</summary>
    internal static int ta;

    internal const string CoreVersion = "9.5.0";

    internal static void* NewObject(object o)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(o)).ToPointer();
    }

    internal static T Obj<T>(void* p) where T : class
    {
        return (T)GCHandle.FromIntPtr((IntPtr)p).Target;
    }

    internal static CoreObject Obj(void* p)
    {
        return Obj<CoreObject>(p);
    }

    internal static string Base64Url(byte[] bytes)
    {
        return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }

    internal static string Str(XString* x)
    {
        return x == null ? null : Obj<CoreString>(x).Text.ToString();
    }

    internal static void SetStr(XString* x, string s)
    {
        StringBuilder sb = Obj<CoreString>(x).Text;
        sb.Clear();
        sb.Append(s);
    }

    // Reference counting: a new object starts at 0, each wrapper adds one, and the last release frees it.
    internal static void auf(RefCountedObject* p) { lock (Obj(p)) { Obj(p).RefCount++; } }

    internal static void CkObject_release(RefCountedObject* p)
    {
        CoreObject o = Obj(p);
        lock (o)
        {
            if (--o.RefCount > 0)
                return;
        }
        (o as IDisposable)?.Dispose();
        GCHandle.FromIntPtr((IntPtr)p).Free();
    }

    // XString
    internal static XString* aso() { return (XString*)NewObject(new CoreString()); }
    internal static void XString_delete(XString* x) { GCHandle.FromIntPtr((IntPtr)x).Free(); }
    internal static void bnh(XString* x) { Obj<CoreString>(x).Text.Clear(); }
    /// <summary>Appends n UTF-16 chars.</summary>
    internal static void imr(XString* x, byte* utf16, int n) { Obj<CoreString>(x).Text.Append((char*)utf16, n); }
    internal static int bmi(XString* x) { return Obj<CoreString>(x).Text.Length; }
    internal static char bns(XString* x, int idx) { return Obj<CoreString>(x).Text[idx]; }

    // ClsBase: what every object has
    internal static bool atf(ClsBase* p) { return Obj(p).LastMethodSuccess; }
    internal static void ate(ClsBase* p, bool v) { Obj(p).LastMethodSuccess = v; }
    internal static void CkObject_getLastErrorText(ClsBase* p, XString* x) { SetStr(x, Obj(p).LastErrorText); }
    internal static void CkObject_getVersion(ClsBase* p, XString* x) { SetStr(x, CoreVersion); }
    internal static int atq(ClsBase* p) { return Obj(p).Get<int>("HeartbeatMs"); }
    internal static void atp(ClsBase* p, int v) { Obj(p).Set("HeartbeatMs", v); }
    /// <summary>UnlockStatus: 0, as nothing is ever unlocked here.</summary>
    internal static int dfu(ClsBase* p) { return 0; }

    /// <summary>The licence check: no unlock code is ever accepted here.</summary>
    internal static bool Unlock(CoreObject o)
    {
        return o.Result(false, "The unlock code was not accepted.");
    }

    // ClsGlobal
    internal static ClsGlobal* dgl() { return (ClsGlobal*)NewObject(new CoreObject()); }
    internal static bool Global_unlockBundle(ClsGlobal* p, XString* code) { return Unlock(Obj(p)); }
    internal static int dgk(ClsGlobal* p) { return Obj(p).Get<int>("AnsiCodePage"); }
    internal static void dgj(ClsGlobal* p, int v) { Obj(p).Set("AnsiCodePage", v); }
    internal static bool dgi(ClsGlobal* p) { return Obj(p).Get<bool>("AutoQBDecode"); }
    internal static void dgh(ClsGlobal* p, bool v) { Obj(p).Set("AutoQBDecode", v); }
    internal static int dgg(ClsGlobal* p) { return Obj(p).Get<int>("DefaultNtlmVersion"); }
    internal static void dgf(ClsGlobal* p, int v) { Obj(p).Set("DefaultNtlmVersion", v); }
    internal static int dge(ClsGlobal* p) { return Obj(p).Get<int>("DnsTimeToLive"); }
    internal static void dgd(ClsGlobal* p, int v) { Obj(p).Set("DnsTimeToLive", v); }
    internal static bool dgc(ClsGlobal* p) { return Obj(p).Get<bool>("EnableDnsCaching"); }
    internal static void dgb(ClsGlobal* p, bool v) { Obj(p).Set("EnableDnsCaching", v); }
    internal static int dga(ClsGlobal* p) { return Obj(p).Get<int>("MaxThreads"); }
    internal static void dfz(ClsGlobal* p, int v) { Obj(p).Set("MaxThreads", v); }
    internal static bool dfy(ClsGlobal* p) { return Obj(p).Get<bool>("PreferIpv6"); }
    internal static void dfx(ClsGlobal* p, bool v) { Obj(p).Set("PreferIpv6", v); }
    internal static bool dft(ClsGlobal* p) { return Obj(p).Get<bool>("UsePkcsConstructedEncoding"); }
    internal static void dfs(ClsGlobal* p, bool v) { Obj(p).Set("UsePkcsConstructedEncoding", v); }
    internal static bool dfr(ClsGlobal* p) { return Obj(p).Get<bool>("VerboseTls"); }
    internal static void dfq(ClsGlobal* p, bool v) { Obj(p).Set("VerboseTls", v); }

    // ClsRest: its wrapper has no constructor, so these only keep values
    internal static bool fzi(ClsRest* p) { return Obj(p).Get<bool>("AllowHeaderFolding"); }
    internal static void fzh(ClsRest* p, bool v) { Obj(p).Set("AllowHeaderFolding", v); }
    internal static bool fzg(ClsRest* p) { return Obj(p).Get<bool>("AllowHeaderQB"); }
    internal static void fzf(ClsRest* p, bool v) { Obj(p).Set("AllowHeaderQB", v); }
    internal static int ddw(_clsTcp* p) { return Obj(p).Get<int>("ConnectFailReason"); }
    internal static int fzc(_clsTcp* p) { return Obj(p).Get<int>("ConnectTimeoutMs"); }
    internal static void fzb(_clsTcp* p, int v) { Obj(p).Set("ConnectTimeoutMs", v); }
    internal static bool fza(ClsRest* p) { return Obj(p).Get<bool>("DebugMode"); }
    internal static void fyz(ClsRest* p, bool v) { Obj(p).Set("DebugMode", v); }
    internal static int fyw(ClsRest* p) { return Obj(p).Get<int>("IdleTimeoutMs"); }
    internal static void fyv(ClsRest* p, int v) { Obj(p).Set("IdleTimeoutMs", v); }
    internal static int fyr(ClsRest* p) { return Obj(p).Get<int>("NumResponseHeaders"); }
    internal static bool fyo(ClsRest* p) { return Obj(p).Get<bool>("PercentDoneOnSend"); }
    internal static void fyn(ClsRest* p, bool v) { Obj(p).Set("PercentDoneOnSend", v); }
    internal static int fyl(ClsRest* p) { return Obj(p).Get<int>("ResponseStatusCode"); }
    internal static bool fyj(ClsRest* p) { return Obj(p).Get<bool>("StreamNonChunked"); }
    internal static void fyi(ClsRest* p, bool v) { Obj(p).Set("StreamNonChunked", v); }

    // ClsUrl and ClsSCard: nothing is parsed or read, so the values stay at their defaults
    internal static ClsUrl* hrj() { return (ClsUrl*)NewObject(new CoreObject()); }
    internal static int hrb(ClsUrl* p) { return Obj(p).Get<int>("Port"); }
    internal static bool hqy(ClsUrl* p) { return Obj(p).Get<bool>("Ssl"); }
    internal static ClsSCard* gde() { return (ClsSCard*)NewObject(new CoreObject()); }
}
