using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
	/// <summary>
	/// Represents a single socket.
	/// </summary>
	public partial class Socket : IDisposable {
		private Object m_lockImpl = null;
		unsafe private ClsSocket* m_impl = null;


		/// <summary>
		/// Gets the pointer to the internal C object.  For incorporating
		/// a Chilkat .NET assembly directly into a C#, C++/CLI, or Visual Basic .NET 
		/// application and/or subclassing the Chilkat C# classes.  For advanced users only.
		/// If you don't know what this is, then you don't need it.
		/// If you use it, you can cause Chilkat to crash.  Use at your own risk only.
		/// </summary>
		/// <returns>returns a pointer to the internal C object</returns>
		unsafe public void *getImpl() {
			// The pointer goes out without any lifetime guard. A caller who keeps it must also
			// keep this wrapper reachable, or the native object can be released while the pointer
			// is still in use.
			return m_impl;
		}

		/// <summary>
		/// Gets or sets a value indicating whether events are enabled.
		/// </summary>
		public Boolean EnableEvents {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get { return true; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			}
		}


        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        private Socket.AbortCheckEventHandler m_abortCheck = null;
        public event Socket.AbortCheckEventHandler OnAbortCheck {
            // Synchronized locks on this instance. Adds and removes on any of the events are
            // serialized against each other and against any other code that locks the Socket
            // object.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine returns a new delegate and leaves the old one untouched. A
                // handler list already copied by a raiser stays unchanged while a subscriber is
                // added.
                m_abortCheck = (Socket.AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value);
				GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove takes out the last matching registration. If the same handler
                // was added twice, it stays subscribed until it has been removed twice. Removing a
                // handler that was never added leaves the list unchanged.
                m_abortCheck = (Socket.AbortCheckEventHandler)System.Delegate.Remove(m_abortCheck, value);
				GC.KeepAlive(this);			
            }
        }

        [SpecialName]
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1) {
            // The field is read once into a local. If another thread removes the last handler
            // between the null test and the call, the copy keeps the invocation non-null. A
            // handler removed after this copy is taken can still be called once.
            Socket.AbortCheckEventHandler eventHandler = m_abortCheck;
            if (eventHandler != null) {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Used internally by EventNotifier.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
            // This is the same single-read pattern as the raise method. The two differ only in
            // being public versus protected. Both pass the caller's sender through unchanged
            // rather than substituting this object.
            Socket.AbortCheckEventHandler eventHandler = m_abortCheck;
            if (eventHandler != null) {
                eventHandler(sender, args);
            }
        }


        /// <summary>
        /// Delegate for OnPercentDone. Its add, remove, raise and fire members follow the same
        /// locking and single-read rules as OnAbortCheck.
        /// </summary>
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

        private Socket.PercentDoneEventHandler m_percentDone = null;
        public event Socket.PercentDoneEventHandler OnPercentDone {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_percentDone = (Socket.PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value);
				GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_percentDone = (Socket.PercentDoneEventHandler)System.Delegate.Remove(m_percentDone, value);
				GC.KeepAlive(this);			
            }
        }

        [SpecialName]
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1) {
            Socket.PercentDoneEventHandler eventHandler = m_percentDone;
            if (eventHandler != null) {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Used internally by EventNotifier.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void FirePercentDone(object sender, PercentDoneEventArgs args) {
            Socket.PercentDoneEventHandler eventHandler = m_percentDone;
            if (eventHandler != null) {
                eventHandler(sender, args);
            }
        }


        /// <summary>
        /// Delegate for OnProgressInfo. Its members follow the same locking and single-read rules
        /// as OnAbortCheck.
        /// </summary>
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

        private Socket.ProgressInfoEventHandler m_progressInfo = null;
        public event Socket.ProgressInfoEventHandler OnProgressInfo {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_progressInfo = (Socket.ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value);
				GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_progressInfo = (Socket.ProgressInfoEventHandler)System.Delegate.Remove(m_progressInfo, value);
				GC.KeepAlive(this);			
            }
        }

        [SpecialName]
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1) {
            Socket.ProgressInfoEventHandler eventHandler = m_progressInfo;
            if (eventHandler != null) {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Used internally by EventNotifier.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
            Socket.ProgressInfoEventHandler eventHandler = m_progressInfo;
            if (eventHandler != null) {
                eventHandler(sender, args);
            }
        }


        /// <summary>
        /// Delegate for OnTextData. Its members follow the same locking and single-read rules as
        /// OnAbortCheck.
        /// </summary>
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

        private Socket.TextDataEventHandler m_textData = null;
        public event Socket.TextDataEventHandler OnTextData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_textData = (Socket.TextDataEventHandler)System.Delegate.Combine(m_textData, value);
				GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_textData = (Socket.TextDataEventHandler)System.Delegate.Remove(m_textData, value);
				GC.KeepAlive(this);			
            }
        }

        [SpecialName]
        protected void raise_OnTextData(object value0, TextDataEventArgs value1) {
            Socket.TextDataEventHandler eventHandler = m_textData;
            if (eventHandler != null) {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Used internally by EventNotifier.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void FireTextData(object sender, TextDataEventArgs args) {
            Socket.TextDataEventHandler eventHandler = m_textData;
            if (eventHandler != null) {
                eventHandler(sender, args);
            }
        }


        /// <summary>
        /// Delegate for OnBinaryData. Its members follow the same locking and single-read rules as
        /// OnAbortCheck.
        /// </summary>
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

        private Socket.BinaryDataEventHandler m_binaryData = null;
        public event Socket.BinaryDataEventHandler OnBinaryData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_binaryData = (Socket.BinaryDataEventHandler)System.Delegate.Combine(m_binaryData, value);
				GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_binaryData = (Socket.BinaryDataEventHandler)System.Delegate.Remove(m_binaryData, value);
				GC.KeepAlive(this);			
            }
        }

        [SpecialName]
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1) {
            Socket.BinaryDataEventHandler eventHandler = m_binaryData;
            if (eventHandler != null) {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Used internally by EventNotifier.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void FireBinaryData(object sender, BinaryDataEventArgs args) {
            Socket.BinaryDataEventHandler eventHandler = m_binaryData;
            if (eventHandler != null) {
                eventHandler(sender, args);
            }
        }


        /// <summary>
        /// Delegate for OnTaskCompleted. Its members follow the same locking and single-read rules
        /// as OnAbortCheck.
        /// </summary>
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

        private Socket.TaskCompletedEventHandler m_taskCompleted = null;
        public event Socket.TaskCompletedEventHandler OnTaskCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_taskCompleted = (Socket.TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value);
				GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_taskCompleted = (Socket.TaskCompletedEventHandler)System.Delegate.Remove(m_taskCompleted, value);
				GC.KeepAlive(this);			
            }
        }

        [SpecialName]
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1) {
            Socket.TaskCompletedEventHandler eventHandler = m_taskCompleted;
            if (eventHandler != null) {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Used internally by EventNotifier.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
            Socket.TaskCompletedEventHandler eventHandler = m_taskCompleted;
            if (eventHandler != null) {
                eventHandler(sender, args);
            }
        }



		/// <summary>
        /// Reason why the accept failed. 0 = no failure.
        /// </summary>
        unsafe public int AcceptFailReason {
			get {
				// Every accessor copies m_impl into a local first and uses only the copy. The null
				// test and the native call then see the same pointer even if another thread clears
				// the field in between.
				ClsSocket *impl = m_impl;
				// A wrapper with no native object answers with the default value, 0 here and false
				// for the Boolean properties. It does not throw, so 0 also means "no object", not
				// only "no failure".
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gtt((global::ClsSocket*)impl);
				// After the last use of a field, the runtime may treat "this" as unreachable while
				// the native call is still running. A finalizer could then free the native object
				// mid-call. KeepAlive after the call prevents that, and every accessor below
				// repeats it for the same reason.
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The maximum number bytes of data to be transmitted per second when downloading. Set to 0 for unlimited bandwidth.
        /// </summary>
        unsafe public int BandwidthThrottleDown {
			// This property is read-only here, so a throttle value can only come from the native
			// side.
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				// The same pointer is passed to the native function typed as a base or part type
				// (_clsTcp here, _clsTls and _clsSocksClient elsewhere). The native object must be
				// usable through each of these types without any pointer adjustment on this side.
				int retVal = Module1.dec((global::_clsTcp*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The maximum number bytes of data to be transmitted per second when uploading. Set to 0 for unlimited bandwidth.
        /// </summary>
        unsafe public int BandwidthThrottleUp {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.deb((global::_clsTcp*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// If true, then the bytes of numeric data are sent in big endian order. The default value is false, meaning little-endian.
        /// </summary>
        unsafe public Boolean BigEndian {
			// U1 marshals the Boolean as a single byte, matching the native boolean size. Every
			// Boolean property below carries the same attribute on its getter and setter for the
			// same reason.
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = global::Module1.gtq(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				// When there is no native object, setters do nothing and report nothing, so the
				// assigned value is lost. Reading the property back returns the default, not the
				// value that was set.
				if (impl != null) {


					global::Module1.gtp(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// The IP port used by the client (that initiates the connection) to connect to the peer. Normally this property should be left as 0, which lets the client allow the  operating system to use some ephemeral port on the local machine.
        /// </summary>
        unsafe public int ClientPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gto((global::_clsTcp*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gtn((global::_clsTcp*)impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// Reason for the connect failure on the last attempted connection since setting ConnectFailReason back to 0.
        /// </summary>
        unsafe public int ConnectFailReason {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				// The value persists across attempts until it is set back to 0, so a non-zero
				// value may describe an earlier connection rather than the latest one.
				int retVal = Module1.ddw((global::_clsTcp*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// After asynchronously connecting, sending, receiving, or accepting, this property returns the elapsed number of seconds. This property is not updated when calling the synchronous methods.
        /// </summary>
        unsafe public int ElapsedSeconds {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				// The native side returns an unsigned count, and the unchecked cast reinterprets
				// it. A value of 2147483648 or more comes back negative; for example, 4294967295
				// becomes -1.
				uint retVal = Module1.gtm(impl);
				GC.KeepAlive(this);
				// The native count is unsigned, so this conversion is where out-of-range values
				// turn negative.
				return (int)retVal;
			}
		}


		/// <summary>
        /// Returns true if the connection is connected, otherwise false.
        /// </summary>
        unsafe public Boolean IsConnected {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = global::Module1.gtj(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// If true, then the sockets TCP keep alive option is used. Otherwise it is not used, which is the default.
        /// </summary>
        unsafe public Boolean KeepAlive {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = global::Module1.gti(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					global::Module1.gth(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// If true, a session log of the data sent and received is kept.
        /// </summary>
        unsafe public Boolean KeepSessionLog {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = Module1.gtg(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gtf(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// Informative-only property telling if the last socket method call succeeded or not.
        /// </summary>
        unsafe public Boolean LastMethodFailed {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = global::Module1.gtb(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The listen address type, IPv6 or IPv4.
        /// </summary>
        unsafe public Boolean ListenIpv6 {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = Module1.gta(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gsz(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// Available (informative-only) after calling the synchronous or asynchronous StartAccepting method. Returns the IP port if available, or 0 if not. If the StartAccepting is passed 0, StartAccepting allows the operating system to choose which ephemeral (unused) port is to be used.
        /// </summary>
        unsafe public int ListenPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsy(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The IP port of the machine (often the same as ClientPort)
        /// </summary>
        unsafe public int LocalPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsw(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// A failsafe that allows for failing a network read instead of waiting forever when an expected response is not received from the peer. If 0, the max time is unlimited. Otherwise, this is the maximum number of milliseconds to wait without hearing anything from the peer before deciding to close the connection and return failure.
        /// </summary>
        unsafe public int MaxReadIdleMs {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsv(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gsu(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// A failsafe that allows for failing a network send instead of waiting forever when the peer is not acknowledging the data being received. If 0, the max time is unlimited. Otherwise, this is the maximum number of milliseconds to wait without seeing TCP ACK packets from the peer before deciding to close the connection and return failure.
        /// </summary>
        unsafe public int MaxSendIdleMs {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gst(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gss(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// The number of bytes available to be read.
        /// </summary>
        unsafe public int NumBytesAvailable {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsq(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The number of SSL/TLS client certificates received during SSL/TLS handshake.
        /// </summary>
        unsafe public int NumReceivedClientCerts {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsp(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The number of client sockets found during a call to SelectForAccept.
        /// </summary>
        unsafe public int NumSocketsInSet {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gso(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The number of acceptable client certificate CAs (certification authorities) sent to the client during the SSL/TLS handshake.
        /// </summary>
        unsafe public int NumSslAcceptableClientCAs {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsn(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// An integer value that uniquely identifies this instance of Chilkat.  It can be used for debugging purposes to help determine if a Chilkat object has been disposed without being released. 
        /// </summary>
        unsafe public int ObjectId {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsm(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// Controls whether IPv6 is preferred when connecting to a hostname having both IPv4 addresses and IPv6 addresses.
        /// </summary>
        unsafe public Boolean PreferIpv6 {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = global::Module1.dbp((global::_clsTcp*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					global::Module1.dbo((global::_clsTcp*)impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// Measures the actual download speed in bytes/second.
        /// </summary>
        unsafe public int RcvBytesPerSec {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsl(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// Available following a call to a receive method that takes a byte count. The SSL/TCP read methods can be called asynchronously. Therefore, when the OnPercentDone callback is called, the caller won't know how far along the receive had gone or how many bytes were actually read. To know the status of an asynchronous receive, this property is made available.
        /// </summary>
        unsafe public int ReceivedCount {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsk(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					// This writes the native count directly. It can, for example, reset the value
					// to 0 before an asynchronous receive so that progress read afterwards
					// reflects only that receive.
					Module1.gsj(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// This property is automatically updated after methods that read an integer from the connection. It should be considered informative-only.
        /// </summary>
        unsafe public int ReceivedInt {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsi(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					// This writes straight to the native value, overwriting whatever the last
					// integer read stored there.
					Module1.gsh(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// The reason why a receive operation failed. 0 = no failure.
        /// </summary>
        unsafe public int ReceiveFailReason {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsg(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The size of the chunks passed to the OnProgressInfo event. Only applied to asynchronous sends and receives.
        /// </summary>
        unsafe public int ReceivePacketSize {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsf(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gse(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// The port of the connected peer.
        /// </summary>
        unsafe public int RemotePort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsc(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// If true, a server's received SSL/TLS client certificate must validate or the SSL/TLS handshake will fail. 
        /// </summary>
        unsafe public Boolean RequireSslCertVerify {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = Module1.dav((global::_clsTls*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.dau((global::_clsTls*)impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// An index used when selecting sockets from a socket set.
        /// </summary>
        unsafe public int SelectorIndex {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gsb(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gsa(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// An index used when selecting sockets ready for reading from a socket set.
        /// </summary>
        unsafe public int SelectorReadIndex {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.grz(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.gry(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// An index used when selecting sockets ready for writing from a socket set.
        /// </summary>
        unsafe public int SelectorWriteIndex {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.grx(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.grw(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// Measures the actual upload speed in bytes/second (i.e. send speed).
        /// </summary>
        unsafe public int SendBytesPerSec {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.grv(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The reason why a send operation failed. 0 = no failure.
        /// </summary>
        unsafe public int SendFailReason {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.gru(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// The size of the chunks passed to the OnProgressInfo event.
        /// </summary>
        unsafe public int SendPacketSize {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.grt(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.grs(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// The port number of the SOCKS proxy server.
        /// </summary>
        unsafe public int SocksPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.dam((global::_clsSocksClient*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					// The port is stored without any range check on this side. Whether values
					// outside 0 to 65535 are accepted is left to the native code.
					Module1.dal((global::_clsSocksClient*)impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// The SOCKS proxy version to use.
        /// </summary>
        unsafe public int SocksVersion {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.dai((global::_clsSocksClient*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					// The version number goes through unchecked. Validation, if any, happens on
					// the native side.
					Module1.dah((global::_clsSocksClient*)impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// Size of the receive buffer.
        /// </summary>
        unsafe public int SoRcvBuf {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.dag((global::_clsTcp*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// If true, bind will be allowed to use a local port number that is already in use.
        /// </summary>
        unsafe public Boolean SoReuseAddr {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = Module1.gro(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.grn(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// Size of the send buffer.
        /// </summary>
        unsafe public int SoSndBuf {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;				}


				int retVal = Module1.daf((global::_clsTcp*)impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
        /// True if the socket is a SSL/TLS socket, otherwise false
        /// </summary>
        unsafe public Boolean Ssl {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				bool retVal = Module1.grm(impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {


					Module1.grl(impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
        /// True if the Nagle algorithm is disabled, otherwise false.
        /// </summary>
        unsafe public Boolean TcpNoDelay {
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;				}


				// This property has only a getter here, so no setter exists on this class to
				// change TcpNoDelay.
				bool retVal = Module1.gri(impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		
		/// <summary>
		/// Dispose(true) comes from the public Dispose method and runs AfterLastReference.
		/// Dispose(false) is the finalizer path and runs InFinalizerThread instead. Keep the two
		/// paths apart, because finalizer-thread cleanup must not assume other managed objects are
		/// still usable.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]protected virtual void Dispose([ MarshalAs( UnmanagedType.U1 ) ] bool disposing)
		{
			// A true argument means a deliberate call from Dispose(). A false argument means a
			// call from finalization, where the object is already unreachable.
			if ((disposing))
			{
				this.AfterLastReference();
			}
			else
			{
				this.InFinalizerThread();
			}
		}

		/// <summary>
		/// To be called by an application to cause the .NET memory manager to cleanup.
		/// Normally it is OK not to call Dispose(), which allows the .NET framework
		/// to clean itself up automatically at some appropriate time.
		/// </summary>
		public void Dispose() {
			// Cleanup runs before SuppressFinalize. If the cleanup throws, the finalizer stays
			// registered and still gets a chance to release the native object.
			Dispose(true);
			System.GC.SuppressFinalize(this);
			// This keeps the wrapper reachable until both the cleanup and SuppressFinalize have
			// finished, so the finalizer cannot start while this method is still running.
			GC.KeepAlive(this);
		}
	}
}
