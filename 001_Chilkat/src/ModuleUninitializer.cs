/*
 * Keeps a process-wide stack of cleanup handlers and runs them when the application domain unloads
 * or the process exits. The static constructor creates the single instance, and its private
 * constructor subscribes one callback to both AppDomain events. AddHandler pushes handlers under a
 * shared lock, and the callback walks the stack under that same lock. ModuleLoadException is an
 * exception type with message, inner-exception and serialization constructors.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Threading;

    [Serializable]
    internal class ModuleLoadException : Exception
    {
        // Designated constructors for exceptions
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
        public ModuleLoadException(string message) : base(message) { }

        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        // Useful base class constructor for serializable exceptions
        protected ModuleLoadException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context
            )
            : base(info, context) { }
    }

    /// <summary>
    /// Automatic module uninitializer that can call either shutdown or build up a list of handlers for module uninitialization with some control over ordering and synchronization.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {

    internal static ModuleUninitializer _ModuleUninitializer;

    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler)
    {
        // Monitor.Enter sets lockTaken only once the lock is actually held, so the finally block
        // releases it only in that case.
        bool lockTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(@lock, ref lockTaken);
                // Preparing the delegate ahead of time lets it run later inside the constrained
                // unload callback without needing JIT compilation at that point.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
        }
        finally
        {
        if (lockTaken) Monitor.Exit(@lock);
        }
    }

    private static object @lock = new object();
    
    [SecurityCritical]
    static ModuleUninitializer()
    {
        _ModuleUninitializer = new ModuleUninitializer();
    }
    
    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
        EventHandler handler = new EventHandler(SingletonDomainUnload);
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    [SecurityCritical, PrePrepareMethod]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
        bool lockTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
        RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Enumerating a Stack yields items from the top, so handlers run in reverse order
                // of registration; an exception from one handler leaves the loop and skips the
                // remaining ones, while the finally block still releases the lock.
                foreach (EventHandler handler in this)
                    handler(source, arguments);
    }
    finally
    {
                if (lockTaken) Monitor.Exit(@lock);
    }
}
}}
