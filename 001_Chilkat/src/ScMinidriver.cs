/*
 * Wraps a native ClsScMinidriver pointer in a disposable managed object that exposes the shared
 * success flag and a container limit. Both constructors store the pointer and pass it, when
 * non-null, to Module1.auf. The parameterless one obtains the pointer from Module1.glw. Every
 * property tests m_impl for null before calling into native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace Chilkat
{
    public partial class ScMinidriver : IDisposable
        {
            private object m_lockImpl;

            /// <summary>
            /// Null when Module1.glw or the supplied pointer yields nothing. Getters then return
            /// false or 0, and the setter does nothing.
            /// </summary>
            private unsafe ClsScMinidriver* m_impl;

            /// <summary>
            /// Takes a pointer created elsewhere and casts it to ClsScMinidriver without any type
            /// check.
            /// </summary>
            public unsafe ScMinidriver(void* impl)
            {
                m_impl = (ClsScMinidriver*)impl;
                m_lockImpl = new object();
                {
                    ClsScMinidriver* implRef = m_impl;
                    if (implRef != null)
                        Module1.auf((RefCountedObject*)implRef);
                }
                Module1.ta = 864;
                // Keeps the wrapper reachable until construction has finished.
                System.GC.KeepAlive(this);
            }

            public unsafe ScMinidriver()
            {
                m_lockImpl = new object();
                ClsScMinidriver* retVal = Module1.glw();
                m_impl = retVal;
                {
                    ClsScMinidriver* implRef = m_impl;
                    if (implRef != null)
                        Module1.auf((RefCountedObject*)implRef);
                }
                Module1.ta = 864;
                System.GC.KeepAlive(this);
            }

            /// <summary>
            /// Returns the raw pointer, possibly null, for other wrappers to pass to native calls.
            /// </summary>
            public unsafe void* getImpl()
            {
                return m_impl;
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
                    // Reads through the ClsBase view, the same call the other wrappers use for
                    // this flag.
                    bool retVal = Module1.atf((ClsBase*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    if (m_impl != null)
                    {
                        Module1.ate((ClsBase*)m_impl, value);
                        System.GC.KeepAlive(this);
                    }
                }
            }
            /// <summary>
            /// The maximum number of containers the minidriver can store.
            /// </summary>
            public unsafe int MaxContainers
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    // Returns 0 both for an empty wrapper and for a native answer of 0, so 0 alone
                    // does not show which case applies.
                    int retVal = Module1.glt((ClsScMinidriver*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
            }

            // IDisposable
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Dispose() arrives here with true and runs only DisposeManagedResources. A false
                // argument runs only ReleaseUnmanagedResources.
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
                Dispose(true);
                System.GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }
    }
