/*
 * Static helpers that copy strings and byte buffers between managed objects and native memory in
 * both directions. Blocks handed out by ManagedToUnmanaged come from AllocHGlobal and are given
 * back through free.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat
{
	public class CkMarshal : IDisposable
	{

		public CkMarshal()
		{

		}

        private void ReleaseResources()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

		public static unsafe string AnsiToString(sbyte *x)
		{
			if (x == null)
				return "";

			return new string(x);
		}

		/// <summary>
		/// Decodes a null-terminated UTF-8 string; a null pointer gives "".
		/// </summary>
		public static unsafe string Utf8ToString(sbyte *x)
		{
			if (x == null)
				return "";

			// Counts bytes up to the first zero so only the string body is decoded: for 48 69 00,
			// len is 2 and the result is "Hi".
			int len = 0;
			while (x[len] != 0)
				len++;
			return System.Text.Encoding.UTF8.GetString((byte *)x, len);
		}

		/// <summary>
		/// Copies the text of a native XString; a null pointer gives null.
		/// </summary>
		public static unsafe string XToString(XString *x)
		{
			if (x == null)
				return null;

			// bmi's result sets how many chars bns reads; a count of 0 gives "" rather than null,
			// so null still means only a null pointer.
			int n = Module1.bmi(x);
			char[] chars = new char[n];
			for (int i = 0; i < n; i++)
				chars[i] = Module1.bns(x, i);
			return new string(chars);
		}

		public static unsafe void *ManagedToUnmanaged(byte[] x, int *length)
		{
            if (x == null)
            {
                *length = 0;
                return null;
            }

			int x_len = x.Length;
			// *length is in and out: a request above the array size is clamped, and 0 means the
			// whole array. A 10-byte array asked for 4 copies 4, for 20 copies 10, and for 0
			// copies 10.
			if (*length > x_len)
				*length = x_len;

			if (*length == 0)
			{
				x_len = x.Length;
				*length = x_len;

				if (x_len == 0)
				{
					return null;
				}
			}
				
			// The caller owns this block and gives it back through free; a null or empty array
			// returns null with *length set to 0.
			IntPtr intPtr = Marshal.AllocHGlobal(*length);
			Marshal.Copy(x,0,intPtr,*length);
			return intPtr.ToPointer();
		}

		public static unsafe byte[] UnmanagedToManaged(byte *x, int length)
		{
			// A null pointer or zero length gives an empty array, not null.
			if ((length == 0) || (x == null))
				return new byte[0];

			IntPtr msg = new IntPtr(x);
			byte[] x2 = new byte[length];
			Marshal.Copy(msg,x2,0,length);
			return x2;
		}

		// Returns a C++ CkString
		public static unsafe void StringToX(String s, XString *x)
		{
		    if (x != null)
		    {
			    // bnh runs before the content check, so a null or empty s reaches only this call
			    // and nothing is passed to imr.
			    Module1.bnh(x);
    			
			    if ((s != null) && (s.Length != 0))
			    {
				    byte *xTStr;
				    IntPtr xPtr = Marshal.StringToHGlobalUni(s);
				    xTStr = (byte*)xPtr.ToPointer();
				    // s.Length counts UTF-16 code units, not bytes, and the buffer is freed as
				    // soon as imr returns, so nothing may keep that pointer.
				    Module1.imr(x,xTStr,s.Length);		    
				    Marshal.FreeHGlobal((IntPtr)xTStr);
			    }
		    }
		}

		public static unsafe void free(void *x)
		{
			if (x != null)
                Marshal.FreeHGlobal((IntPtr)x);
		}
	}
}
