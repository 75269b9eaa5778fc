/*
 * Wraps a native XString pointer as a mutable string with appending, trimming, case, line-ending
 * and character edits, plus size queries in several encodings. Most methods take a monitor on
 * m_lockImpl, re-check m_impl inside it, call one Module1 function and release the monitor on
 * every return path. charAt, doubleValue, lastChar and ToString make their calls without the lock.
 * A null m_impl turns every call into a no-op that returns a fixed default. Text comes back as
 * managed strings through CkMarshal.XToString, and append and setString read another CkString's
 * pointer directly.
 */
namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class CkString : IDisposable {
    /// <summary>
    /// Per-instance lock that guards calls on this wrapper's own pointer; append and setString
    /// never take the lock of the CkString passed to them.
    /// </summary>
    object m_lockImpl;
    unsafe XString *m_impl;
    

    /// <summary>
    /// Unlike the other wrappers' constructors, this one does not pass the pointer to Module1.auf,
    /// set Module1.ta or call GC.KeepAlive; it only stores the cast pointer.
    /// </summary>
    public unsafe CkString(void *impl) {
        m_impl = (XString *)impl;
        m_lockImpl = new object();
    }

    /// <summary>
    /// Gets a new native string from Module1.aso; this constructor also makes no Module1.auf call.
    /// </summary>
    public unsafe CkString() {
        m_lockImpl = new object();
        m_impl = Module1.aso();
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U2)]
    public unsafe char charAt(int idx) {
        if (m_impl == null) { return '\0'; }
        char result = Module1.bns(m_impl,idx);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe int intValue() {
        // Enter and Exit are paired by hand with no try/finally, so each early return must call
        // Exit itself, as the null check below does.
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return 0; }
        int result = Module1.bnr(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns 0 for a null m_impl and, like charAt, reads without the lock.
    /// </summary>
    public unsafe double doubleValue() {
        if (m_impl == null) { return 0; }
        double result = Module1.bnq(m_impl);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void obfuscate() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bnp(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void unobfuscate() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bno(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void autoLinkUrls() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bmr(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void clear() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bnh(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void appendInt(int n) {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bmp(m_impl,n);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Does nothing when str is null or wraps a null pointer. The argument's pointer is read
    /// outside any lock, while m_impl is read again after Enter so the null test sees the value
    /// held under the lock.
    /// </summary>
    public unsafe void append(CkString str) {
        if (str != null) {
            XString *arg_str = str.m_impl;
            XString *ths = m_impl;
            if (arg_str != null) {
                System.Threading.Monitor.Enter(m_lockImpl);
                ths = m_impl;
                if (ths == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
                Module1.bmn(ths,arg_str);
                System.Threading.Monitor.Exit(m_lockImpl);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Uses the same guard order as append but hands both pointers to Module1.bmo instead of
    /// Module1.bmn. A null argument, or one with a null pointer, leaves this string unchanged
    /// rather than clearing it.
    /// </summary>
    public unsafe void setString(CkString str) {
        if (str != null) {
            XString *arg_str = str.m_impl;
            XString *ths = m_impl;
            if (arg_str != null) {
                System.Threading.Monitor.Enter(m_lockImpl);
                ths = m_impl;
                if (ths == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
                Module1.bmo(ths,arg_str);
                System.Threading.Monitor.Exit(m_lockImpl);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Returns null when m_impl is null, while ToString returns an empty string in the same case,
    /// so callers that need non-null text should use ToString.
    /// </summary>
    public unsafe string getString() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return null; }
        string result = CkMarshal.XToString(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Copies m_impl into a local once and converts it without the lock, so it does not wait for a
    /// thread that holds m_lockImpl during an edit.
    /// </summary>
    public override unsafe string ToString() {
        XString *ths = m_impl;
        if (ths == null) { return ""; }
        string result = CkMarshal.XToString(ths);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The native size comes back as a uint and is cast to int, so a size above 2147483647 would
    /// wrap negative; for example, 2147483648 becomes -2147483648. getSizeAnsi and getSizeUnicode
    /// do the same.
    /// </summary>
    public unsafe int getSizeUtf8() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return 0; }
        uint result = Module1.bml(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
        return (int)result;
    }

    public unsafe int getSizeAnsi() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return 0; }
        uint result = Module1.bmk(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
        return (int)result;
    }

    public unsafe int getSizeUnicode() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return 0; }
        uint result = Module1.bmj(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
        return (int)result;
    }

    /// <summary>
    /// Unlike the three size methods, this count already comes from Module1.bmi as an int and is
    /// returned without a cast.
    /// </summary>
    public unsafe int getNumChars() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return 0; }
        int result = Module1.bmi(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void trim() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bmh(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void trim2() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bmg(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void trimInsideSpaces() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bmf(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void toCRLF() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bmb(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void toLF() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bma(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U2)]
    public unsafe char lastChar() {
        if (m_impl == null) { return '\0'; }
        char result = Module1.bly(m_impl);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// n goes to Module1.blx as given; no sign or length check is made here.
    /// </summary>
    public unsafe void shorten(int n) {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.blx(m_impl,n);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void toLowerCase() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.blw(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void toUpperCase() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.blv(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    public unsafe void decodeXMLSpecial() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.blr(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool isEmpty() {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return false; }
        bool result = Module1.blq(m_impl);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// charStartPos and numChars are passed straight to Module1.blj; no bounds are checked on this
    /// side.
    /// </summary>
    public unsafe void removeChunk(int charStartPos, int numChars) {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.blj(m_impl,charStartPos,numChars);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Reads m_impl into a local after Enter and uses that copy for both the null test and the
    /// call.
    /// </summary>
    public unsafe void removeCharOccurances([MarshalAs(UnmanagedType.U2)] char c) {
        System.Threading.Monitor.Enter(m_lockImpl);
        XString *ths = m_impl;
        if (ths == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.bli(ths,c);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both chars are marshalled as 16-bit values (U2), so c1 and c2 are each a single UTF-16 code
    /// unit.
    /// </summary>
    public unsafe void replaceChar([MarshalAs(UnmanagedType.U2)] char c1, [MarshalAs(UnmanagedType.U2)] char c2) {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.blh(m_impl,c1,c2);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// c1 goes to Module1.blg as one UTF-16 unit, under the same lock and null pattern as the other
    /// edits.
    /// </summary>
    public unsafe void chopAtFirstChar([MarshalAs(UnmanagedType.U2)] char c1) {
        System.Threading.Monitor.Enter(m_lockImpl);
        if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); GC.KeepAlive(this); return; }
        Module1.blg(m_impl,c1);
        System.Threading.Monitor.Exit(m_lockImpl);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// disposing is true when reached from Dispose(); a caller passing false goes to
    /// ReleaseUnmanaged instead of ReleaseManaged.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            ReleaseManaged();
        }
        else {
            ReleaseUnmanaged();
        }
    }

    /// <summary>
    /// The GC.KeepAlive after SuppressFinalize keeps the object reachable until Dispose returns.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

}
