/*
 * Writes a single message to the Windows event log through the advapi32 event functions, with the
 * application's product name as the event source. LogNTEvent registers the source, copies the
 * message into zero-filled global memory, builds a one-entry pointer array for ReportEvent,
 * reports the event, then frees both blocks and deregisters the source.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{

	/// <summary>
	/// Has no fields, so each LogNTEvent call opens and closes its own event source handle.
	/// </summary>
	public class EventLogWritter
	{

	private const int EVENTLOG_SUCCESS = 0x0;
	private const int EVENTLOG_ERROR_TYPE = 0x1;
	private const int EVENTLOG_WARNING_TYPE = 0x17;
	private const int EVENTLOG_INFORMATION_TYPE = 0x4;
	private const int EVENTLOG_AUDIT_SUCCESS = 0x8;
	private const int EVENTLOG_AUDIT_FAILURE = 0xA;

		/// <summary>
		/// These imports use the ANSI entry points, and VBByRefStr passes a managed string as a
		/// modifiable ANSI buffer by reference.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegisterEventSourceA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		static extern System.Int32 RegisterEventSource([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref string lpUNCServerName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref string lpSourceName);
		[System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "DeregisterEventSource", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		static extern System.Int32 DeregisterEventSource(System.Int32 hEventLog);
		[System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "ReportEventA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		static extern bool ReportEvent(System.Int32 hEventLog, System.Int32 wType, System.Int32 wCategory, System.Int32 dwEventID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref string lpUserSid, System.Int32 wNumStrings, System.Int32 dwDataSize, System.Int32 plpStrings, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref string lpRawData);
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetLastError", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		static extern System.Int32 GetLastError();
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "RtlMoveMemory", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		static extern void CopyMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref string hpvDest, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref string hpvSource, int cbCopy);
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GlobalAlloc", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		static extern int GlobalAlloc(int wFlags, int dwBytes);
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GlobalFree", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		static extern int GlobalFree(int hMem);

		//Writes information to the NT event log
		//string sString        Specifies the event to write to the log file.
		//iLogType              Specifies the severity of the event. This can
		//                      be EVENTLOG_ERROR_TYPE, EVENTLOG_WARNING_TYPE,
		//                      or EVENTLOG_INFORMATION_TYPE.
		//
		//iEventID              A message of type iLogType is sent to the NT event log

		public bool LogNTEvent(string sString, int iLogType, int iEventID)
		{
			int h = 0;
			string AS = "";
			string st = "";
			int hEventLog = 0;
			string TS = "";
			int lbRet = 0;
			int nStringPointer = 0;
			int nLen = 0;


			//register event source
			st = System.Windows.Forms.Application.ProductName;
			// The handle h is used for reporting and is later passed to DeregisterEventSource, so
			// both calls must use the same value.
			h = RegisterEventSource(ref AS, ref st);

			// The extra byte is room for the terminating null.
			nLen = System.Convert.ToInt32(sString.Length + 1);
			// Flag 0x40 asks GlobalAlloc for zero-initialized memory, which supplies the null
			// terminator without writing one.
			nStringPointer = GlobalAlloc(0x40, nLen);
			st = Conversions.ToString(nStringPointer);
			byte[] sBytes = System.Text.Encoding.Default.GetBytes(sString);
			// Copies at most nLen - 1 bytes, so the last byte stays zero; for "abc", nLen is 4,
			// three bytes are copied and the fourth stays 0.
			System.Runtime.InteropServices.Marshal.Copy(sBytes, 0, new System.IntPtr(nStringPointer), System.Math.Min(sBytes.Length, nLen - 1));

			//write event to log
			lbRet = 1;
			hEventLog = h;
			TS = Conversions.ToString(0L);


			// Allocates a 4-byte block holding one pointer, the string block's address, and passes
			// it to ReportEvent as plpStrings.
			int nArrayPointer = GlobalAlloc(0x40, 4);
			System.Runtime.InteropServices.Marshal.WriteInt32(new System.IntPtr(nArrayPointer), nStringPointer);
			AS = Conversions.ToString(nStringPointer);
			// dwDataSize is 0, so the value in AS is passed as raw data with a length of zero.
			if (ReportEvent(hEventLog, iLogType, 0, iEventID, ref TS, lbRet, 0, nArrayPointer, ref AS))
			{
				// lbRet is reused to hold the outcome, -1 on success and 0 on failure.
				lbRet = -1;
			}
			else
			{
				lbRet = 0;
			}


			//de-allocate global memory used by event string in log
			GlobalFree(nStringPointer);
			// Both blocks are freed only after ReportEvent returns, because it reads the message
			// through them.
			GlobalFree(nArrayPointer);

			//close the event source
			DeregisterEventSource(h);

			// Returns true whatever ReportEvent reported, since the outcome in lbRet is not
			// returned.
			return true;

		}

		public EventLogWritter() : base()
		{
		}

	}
}
