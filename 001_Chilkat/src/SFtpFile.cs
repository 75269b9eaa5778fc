/*
 * Wraps a native ClsSFtpFile pointer in a disposable managed object whose read-only properties
 * report file attributes: owner and group ids, permission bits, 32- and 64-bit sizes, and a set of
 * boolean flags. Both constructors store the pointer and, when it is non-null, pass it to
 * Module1.auf cast as a RefCountedObject. The parameterless constructor gets its pointer from
 * Module1.gks, while the other adopts one supplied by the caller. Every getter tests m_impl for
 * null before any native call and falls back to 0 or false. Disposal goes through Dispose(bool),
 * which picks one cleanup routine from the disposing flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace Chilkat
{
    public partial class SFtpFile : IDisposable
        {
            /// <summary>
            /// Per-instance lock object allocated by both constructors, separate from the native
            /// pointer.
            /// </summary>
            private object m_lockImpl;

            /// <summary>
            /// Native object that every property forwards to. When it is null, getters return 0 or
            /// false and the LastMethodSuccess setter does nothing.
            /// </summary>
            private unsafe ClsSFtpFile* m_impl;

            /// <summary>
            /// Adopts a pointer produced elsewhere, such as one returned by another wrapper's
            /// getImpl. A null pointer is accepted and leaves the wrapper in its empty,
            /// default-returning state.
            /// </summary>
            public unsafe SFtpFile(void* impl)
            {
                m_impl = (ClsSFtpFile*)impl;
                m_lockImpl = new object();
                {
                    // The field is copied into a local before the null test, and only a non-null
                    // pointer reaches Module1.auf.
                    ClsSFtpFile* implRef = m_impl;
                    if (implRef != null)
                        Module1.auf((RefCountedObject*)implRef);
                }
                Module1.ta = 864;
                // Keeps this wrapper reachable until the constructor has finished, so the garbage
                // collector cannot treat it as dead while m_impl is being set up.
                System.GC.KeepAlive(this);
            }

            /// <summary>
            /// Builds a wrapper around a fresh native object from Module1.gks. If that call yields
            /// null, construction still succeeds and every property then returns its default.
            /// </summary>
            public unsafe SFtpFile()
            {
                m_lockImpl = new object();
                ClsSFtpFile* retVal = Module1.gks();
                m_impl = retVal;
                {
                    ClsSFtpFile* implRef = m_impl;
                    if (implRef != null)
                        Module1.auf((RefCountedObject*)implRef);
                }
                Module1.ta = 864;
                System.GC.KeepAlive(this);
            }

            /// <summary>
            /// Returns the stored pointer unchanged, including null, so callers must check it
            /// before handing it to native code.
            /// </summary>
            public unsafe void* getImpl()
            {
                return m_impl;
            }

            /// <summary>
            /// Group id from Module1.gkn, cast from uint to int without a range check. Values above
            /// int.MaxValue come back negative; for example, 4294967295 reads as -1.
            /// </summary>
            public unsafe int Gid
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    uint retVal = Module1.gkn(m_impl);
                    // Placed after the native call so this wrapper, and with it m_impl, stays
                    // reachable until the call has returned. Every property below follows the same
                    // pattern.
                    System.GC.KeepAlive(this);
                    return (int)retVal;
                }
            }
            /// <summary>
            /// Each boolean flag property has one shape: return false if m_impl is null, otherwise
            /// return the answer of its own Module1 function, marshalled as a one-byte value.
            /// </summary>
            public unsafe bool IsAppendOnly
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkl((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsArchive
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkk((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsCaseInsensitive
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkj((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsCompressed
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gki((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            /// <summary>
            /// False is also what an empty wrapper returns, so false alone does not tell a clear
            /// flag from a missing native object.
            /// </summary>
            public unsafe bool IsDirectory
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkh((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsEncrypted
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkg((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsHidden
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkf((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsImmutable
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gke((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsReadOnly
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkd((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsRegular
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkc((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsSparse
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gkb((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsSymLink
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gka((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsSync
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gjz((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            public unsafe bool IsSystem
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.gjy((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            /// <summary>
            /// When a method is called, this indicates if the method succeeded (true)
            /// or failed (false).
            /// </summary>
            public unsafe bool LastMethodSuccess
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    // Reads through the ClsBase view of the pointer rather than the file-specific
                    // ClsSFtpFile cast that the flag getters use.
                    bool retVal = Module1.atf((ClsBase*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    // Assigning on an empty wrapper is silently ignored, so a later read still
                    // returns false.
                    if (m_impl != null)
                    {
                        Module1.ate((ClsBase*)m_impl, value);
                        System.GC.KeepAlive(this);
                    }
                }
            }
            /// <summary>
            /// Permission bits from Module1.gjs. The uint is cast to int the same unchecked way as
            /// Gid, so the top bit shows up as a negative number.
            /// </summary>
            public unsafe int Permissions
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    uint retVal = Module1.gjs(m_impl);
                    System.GC.KeepAlive(this);
                    return (int)retVal;
                }
            }
            /// <summary>
            /// The uint from Module1.gjr is cast unchecked, so a size of 3000000000 would read as
            /// -1294967296. Size64 returns a long directly and needs no such cast.
            /// </summary>
            public unsafe int Size32
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    uint retVal = Module1.gjr(m_impl);
                    System.GC.KeepAlive(this);
                    return (int)retVal;
                }
            }
            public unsafe long Size64
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    long retVal = Module1.gjq((ClsSFtpFile*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }
            /// <summary>
            /// User id from Module1.gjo. It has the same unchecked uint-to-int conversion and the
            /// same 0 result for an empty wrapper as Gid.
            /// </summary>
            public unsafe int Uid
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    uint retVal = Module1.gjo(m_impl);
                    System.GC.KeepAlive(this);
                    return (int)retVal;
                }
            }

            // IDisposable
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // When disposing is true, the path Dispose() takes, only DisposeManagedResources
                // runs. When it is false, only ReleaseUnmanagedResources runs, so one call never
                // executes both branches.
                if (disposing)
                {
                    DisposeManagedResources();
                }
                else
                {
                    ReleaseUnmanagedResources();
                }
            }

            public void Dispose()
            {
                // Runs the virtual overload with true first. SuppressFinalize then tells the
                // runtime not to run a finalizer for this object later.
                Dispose(true);
                System.GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }
    }
