/*
 * Wraps a COM ActiveX control, identified by a fixed CLSID, as a Windows Forms control so that
 * managed code can call it. AxHost creates the COM object. AttachInterfaces then stores its
 * _DBritetorCtrl interface in ocx, and CreateSink connects an AxBritetorCtrlEventMulticaster to
 * the control's event interface through a ConnectionPointCookie, which DetachSink later
 * disconnects. Every wrapper method first checks that ocx has been set and throws
 * InvalidActiveXStateException if it has not. It then passes its arguments in the same order to
 * the interface member of the same name and returns whatever that member returns. On the managed
 * side the only state kept is ocx, the multicaster and the cookie.
 */
namespace AxSelreRa
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;




	/// <summary>
	/// The same GUID, without braces, is passed to the base constructor below, so a change to the
	/// CLSID has to be made in both places or the two will name different COM classes.
	/// </summary>
	[ System.Windows.Forms.AxHost.ClsidAttribute( "{990ac2e1-4439-436a-823a-f96855361cb3}" ) ]
	[ System.ComponentModel.DesignTimeVisible( true ) ]
	public class AxBritetorCtrl : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Holds the typed COM interface. It stays null until AttachInterfaces casts the object
		/// successfully, and every wrapper's null check reads it, so no wrapper can reach the
		/// control before that point or after a failed cast.
		/// </summary>
		private SelreRa._DBritetorCtrl ocx;
		/// <summary>
		/// Set in CreateSink before the cookie is built, and handed to the connection point as the
		/// object that receives the control's events.
		/// </summary>
		private AxBritetorCtrlEventMulticaster eventMulticaster;
		/// <summary>
		/// Represents the event connection made in CreateSink. It stays null if the
		/// ConnectionPointCookie constructor threw, and DetachSink relies on it to undo the
		/// connection.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Hands the CLSID string to AxHost, which uses it to create the COM object. This
		/// constructor does not assign ocx; only AttachInterfaces does.
		/// </summary>
		public AxBritetorCtrl() :
				base("990ac2e1-4439-436a-823a-f96855361cb3")
		{
			// Registers AboutBox as the delegate AxHost uses to show the control's about box.
			// Because AboutBox throws when ocx is null, calling it before the interface is
			// attached raises InvalidActiveXStateException rather than showing anything.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}
		/// <summary>
		/// Takes no arguments, so the string it returns comes entirely from state held inside the
		/// control instance. Whatever the control returns, null included, is passed back unchanged.
		/// </summary>
		public virtual String GetErrorMessage()
		{
			// The method name and MethodInvoke passed to the exception identify the member that
			// was attempted. Each wrapper repeats this pattern with its own name, so keep the
			// string in step with the method if either is renamed.
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetErrorMessage", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// This call crosses into COM. A failure HRESULT from the control comes back as a .NET
			// exception, and since nothing here catches it, it reaches the caller directly.
			String retVal = ocx.GetErrorMessage();
			return retVal;
		}
		/// <summary>
		/// Forwards both strings in the order given. Null or empty values are not checked here; the
		/// control alone decides how to treat them.
		/// </summary>
		public virtual String LoadSealFromKey(String strSN, String pPwd)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadSealFromKey", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The result string is returned exactly as the control produced it, with no parsing or
			// decoding on the managed side.
			String retVal = ocx.LoadSealFromKey(strSN,pPwd);
			return retVal;
		}
		/// <summary>
		/// This is the only wrapper with an unsigned parameter. Callers holding an int must cast
		/// it, and a negative int cast to uint reaches the control as a large value. For example,
		/// -1 becomes 4294967295.
		/// </summary>
		public virtual String GetBmpFromSealData(String strEncSeal, uint nType)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBmpFromSealData", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Both the string and the uint are handed over unchanged. Any check on nType is left
			// to the control.
			String retVal = ocx.GetBmpFromSealData(strEncSeal, nType);
			return retVal;
		}
		/// <summary>
		/// Has no parameters, so its result can depend only on what earlier calls left in the same
		/// control instance. Calling it on a freshly attached control reads whatever state the
		/// control starts with.
		/// </summary>
		public virtual String GetAttachedSignSource()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAttachedSignSource", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetAttachedSignSource();
			return retVal;
		}
		/// <summary>
		/// Reached both by direct calls and through the delegate registered in the constructor. It
		/// returns nothing, so any outcome beyond an exception is visible only through the control
		/// itself.
		/// </summary>
		public virtual void AboutBox()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Any exception raised while the control shows its dialog propagates out of this
			// method unchanged.
			ocx.AboutBox();
		}
		/// <summary>
		/// Returns the control's int result without interpreting it. Callers must read the meaning
		/// of the value, such as success versus error, from the control's own conventions.
		/// </summary>
		public virtual int SetCertChooseType(int nType)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCertChooseType", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SetCertChooseType(nType);
			return retVal;
		}
		/// <summary>
		/// Takes seven strings, the first six in the same order as SetCert's six, with strAlg added
		/// last. All of them are strings, so swapping two arguments still compiles; keep the order
		/// exactly as the interface declares it.
		/// </summary>
		public virtual int SetCertEx(String strCertType, String strDN, String strSN, String strEmail, 
				String strDNIssuer, String strCertBase64, String strAlg)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCertEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The seven values go to the control in the declared order; nothing is defaulted or
			// trimmed.
			int retVal = ocx.SetCertEx(strCertType, strDN, strSN, strEmail, strDNIssuer, strCertBase64, 
				strAlg);
			return retVal;
		}
		/// <summary>
		/// Pairs an int selector with a string. Neither is range-checked here, so out-of-range
		/// selectors reach the control unchanged.
		/// </summary>
		public virtual String GetCertInfo(int nInfoType, String strOID)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCertInfo", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetCertInfo(nInfoType, strOID);
			return retVal;
		}
		/// <summary>
		/// Two strings go in and an int status comes out. The wrapper does not record the chosen
		/// values, so any effect on later calls lives inside the control.
		/// </summary>
		public virtual int SetAlgorithm(String strSignType, String strEncType)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAlgorithm", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SetAlgorithm(strSignType, strEncType);
			return retVal;
		}
		/// <summary>
		/// Takes six strings, the same leading list as SetCertEx without strAlg. The int it returns
		/// is the control's own result.
		/// </summary>
		public virtual int SetCert(String strCertType, String strDN, String strSN, String strEmail, 
				String strDNIssuer, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCert", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SetCert(strCertType, strDN, strSN, strEmail, strDNIssuer, strCertBase64);
			return retVal;
		}
		/// <summary>
		/// Returns the control's string result. An empty or null result is passed through, not
		/// turned into an exception, so callers must check it themselves.
		/// </summary>
		public virtual String DetachSign(String strDN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DetachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Both strings are forwarded without copying or encoding changes on the managed side,
			// beyond the standard string marshalling COM interop performs.
			String retVal = ocx.DetachSign(strDN, strSrcData);
			return retVal;
		}
		/// <summary>
		/// Reports the outcome as an int, not a bool, so a caller must compare against the
		/// control's success value rather than treating nonzero as true.
		/// </summary>
		public virtual int VerifyDetachedSign(String strSignedData, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyDetachedSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifyDetachedSign(strSignedData, strSrcData);
			return retVal;
		}
		/// <summary>
		/// Has the same shape as DetachSign: two strings in, one string out.
		/// </summary>
		public virtual String AttachSign(String strDN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("AttachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.AttachSign(strDN, strSrcData);
			return retVal;
		}
		/// <summary>
		/// A single string in and an int out. The wrapper adds no checks, so an empty input is
		/// handled by the control alone.
		/// </summary>
		public virtual int VerifyAttachedSign(String strSignedData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyAttachedSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifyAttachedSign(strSignedData);
			return retVal;
		}
		/// <summary>
		/// The first parameter is named strSN here, whereas the neighbouring methods use strDN. It
		/// is forwarded positionally either way.
		/// </summary>
		public virtual String Sign(String strSN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("Sign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.Sign(strSN, strSrcData);
			return retVal;
		}
		/// <summary>
		/// Takes three strings, in the same order as SM2Verify's parameters. The int result is
		/// returned uninterpreted.
		/// </summary>
		public virtual int VerifySign(String strSignedData, String strSrcData, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifySign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifySign(strSignedData, strSrcData, strCertBase64);
			return retVal;
		}
		/// <summary>
		/// Forwards the data string first and the certificate string second. Swapping them still
		/// compiles, because both are strings.
		/// </summary>
		public virtual String EncryptEnvelop(String strSrcData, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("EncryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.EncryptEnvelop(strSrcData, strCertBase64);
			return retVal;
		}
		/// <summary>
		/// The single string goes in as given. A null value is not turned into empty here.
		/// </summary>
		public virtual String DecryptEnvelop(String strEnvelop)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DecryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.DecryptEnvelop(strEnvelop);
			return retVal;
		}
		/// <summary>
		/// Has the same shape as Sign and DetachSign: two strings in, one string out.
		/// </summary>
		public virtual String SM2Sign(String strDN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2Sign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2Sign(strDN, strSrcData);
			return retVal;
		}
		/// <summary>
		/// Three strings in and an int status out, forwarded in the declared order.
		/// </summary>
		public virtual int SM2Verify(String strSignData, String strSrcData, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2Verify", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2Verify(strSignData, strSrcData, strCertBase64);
			return retVal;
		}
		/// <summary>
		/// size is forwarded as an int with no lower or upper bound checked here, so zero or
		/// negative values reach the control.
		/// </summary>
		public virtual String GenRandom(int size)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GenRandom", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GenRandom(size);
			return retVal;
		}
		/// <summary>
		/// Has the same two-string signature as EncryptEnvelop and calls the separate interface
		/// member of its own name.
		/// </summary>
		public virtual String SM2EncryptEnvelop(String strSrcData, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2EncryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2EncryptEnvelop(strSrcData, strCertBase64);
			return retVal;
		}
		/// <summary>
		/// A single string in and a string out, mirroring DecryptEnvelop while calling its own
		/// interface member.
		/// </summary>
		public virtual String SM2DecryptEnvelop(String strEnvelop)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DecryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2DecryptEnvelop(strEnvelop);
			return retVal;
		}
		/// <summary>
		/// Its parameters are three path-like strings. This wrapper opens no file itself; any
		/// reading or writing happens inside the control, so file errors surface from the COM call.
		/// </summary>
		public virtual String EncryptEnvelopEx(String strFileName, String strCertBase64, 
				String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("EncryptEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.EncryptEnvelopEx(strFileName, strCertBase64, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Returns an int, unlike EncryptEnvelopEx, which returns a string. Callers therefore check
		/// the two directions differently.
		/// </summary>
		public virtual int DecryptEnvelopEx(String strFileNameIn, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DecryptEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.DecryptEnvelopEx(strFileNameIn, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Forwards three strings unchanged. Any output named by strFileNameOut is produced by the
		/// control, not by this code.
		/// </summary>
		public virtual String DetachSignEx(String strDN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DetachSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.DetachSignEx(strDN, strFileName, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Forwards the three strings in the order signed data, detached name, then source name.
		/// Swapping the last two still compiles, since both are strings.
		/// </summary>
		public virtual int VerifyDetachedSignEx(String strSignedData, String strFileNameDetached, 
				String strFileName)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyDetachedSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifyDetachedSignEx(strSignedData, strFileNameDetached, strFileName);
			return retVal;
		}
		/// <summary>
		/// Has the same shape as DetachSignEx: three strings in, one string out.
		/// </summary>
		public virtual String AttachSignEx(String strDN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("AttachSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.AttachSignEx(strDN, strFileName, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Takes a single string and returns the control's int result.
		/// </summary>
		public virtual int VerifyAttachedSignEx(String strFileNameAttached)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyAttachedSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifyAttachedSignEx(strFileNameAttached);
			return retVal;
		}
		/// <summary>
		/// Mirrors SignEx's sibling methods in taking three strings. Its first argument is strSN
		/// rather than strDN.
		/// </summary>
		public virtual String SignEx(String strSN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SignEx(strSN, strFileName, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Takes four strings, passed in the same order to the interface.
		/// </summary>
		public virtual int VerifySignEx(String strSignedData, String strFileNameSigned, String strFileName, 
				String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifySignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifySignEx(strSignedData, strFileNameSigned, strFileName, strCertBase64);
			return retVal;
		}
		/// <summary>
		/// Has the same signature as DetachSignEx and AttachSignEx but calls its own interface
		/// member.
		/// </summary>
		public virtual String SM2SignEx(String strDN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2SignEx(strDN, strFileName, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Takes the same four-string list as VerifySignEx and returns the control's int result.
		/// </summary>
		public virtual int SM2VerifySignEx(String strSignedData, String strFileNameSigned, 
				String strFileName, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2VerifySignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2VerifySignEx(strSignedData, strFileNameSigned, strFileName, strCertBase64);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out, matching EncryptEnvelopEx's shape.
		/// </summary>
		public virtual String SM2EncryptEnvelopEx(String strFileName, String strCertBase64, 
				String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2EncryptEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2EncryptEnvelopEx(strFileName, strCertBase64, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int out, matching DecryptEnvelopEx.
		/// </summary>
		public virtual int SM2DecryptEnvelopEx(String strFileNameIn, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DecryptEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2DecryptEnvelopEx(strFileNameIn, strFileNameOut);
			return retVal;
		}
		/// <summary>
		/// Takes no arguments and returns an int held by the control. Its value reflects whatever
		/// the control recorded on earlier calls to the same instance.
		/// </summary>
		public virtual int GetErrorCode()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetErrorCode", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.GetErrorCode();
			return retVal;
		}
		/// <summary>
		/// No inputs and an int result. Everything it reports comes from inside the control.
		/// </summary>
		public virtual int CheckCA()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckCA", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.CheckCA();
			return retVal;
		}
		/// <summary>
		/// From here on the parameters have generic names such as strParam1, so the interface
		/// declaration is the only reference for what each argument means.
		/// </summary>
		public virtual int CheckFile(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckFile", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.CheckFile(strParam1);
			return retVal;
		}
		/// <summary>
		/// A single string is forwarded, and the int result is returned as is.
		/// </summary>
		public virtual int CheckPfxCertInIE(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckPfxCertInIE", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.CheckPfxCertInIE(strParam1);
			return retVal;
		}
		/// <summary>
		/// Two strings are forwarded positionally, and the int result is returned unchanged.
		/// </summary>
		public virtual int CheckUkey(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckUkey", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.CheckUkey(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Takes three generic strings and returns a string. The order must match the interface
		/// member's declaration.
		/// </summary>
		public virtual String CreateSignedEnvelop(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateSignedEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.CreateSignedEnvelop(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Takes four strings, one more than CreateSignedEnvelop, and returns a string.
		/// </summary>
		public virtual String CreateSignedEnvelopEx(String strParam1, String strParam2, String strParam3, String strParam4)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateSignedEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.CreateSignedEnvelopEx(strParam1, strParam2, strParam3, strParam4);
			return retVal;
		}
		/// <summary>
		/// Passes two strings through and returns the control's string. No key or data handling
		/// takes place in managed code.
		/// </summary>
		public virtual String DESCbcDecrypt(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DESCbcDecrypt", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.DESCbcDecrypt(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Shares the two-string signature of DESCbcDecrypt, so the call compiles with its
		/// arguments swapped. Keep the order as declared.
		/// </summary>
		public virtual String DESCbcEncrypt(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DESCbcEncrypt", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.DESCbcEncrypt(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Forwards the int unchanged, like GenRandom, with no bounds applied here.
		/// </summary>
		public virtual String GenRandomEx(int nParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GenRandomEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GenRandomEx(nParam1);
			return retVal;
		}
		/// <summary>
		/// A single string in and a string out.
		/// </summary>
		public virtual String GetGMSealPicBase64FromDev(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGMSealPicBase64FromDev", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetGMSealPicBase64FromDev(strParam1);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out. The control alone interprets the arguments.
		/// </summary>
		public virtual String GetGMSealPicFromDev(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGMSealPicFromDev", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetGMSealPicFromDev(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out. The result is whatever the control returns, with no
		/// decoding here.
		/// </summary>
		public virtual String GetHash(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHash", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetHash(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Takes one string and returns the control's string unchanged.
		/// </summary>
		public virtual String GetMD5Base64(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMD5Base64", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetMD5Base64(strParam1);
			return retVal;
		}
		/// <summary>
		/// Forwards a string and an int. The int is not validated here.
		/// </summary>
		public virtual String GetSeal(String strParam1, int nParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSeal", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetSeal(strParam1, nParam2);
			return retVal;
		}
		/// <summary>
		/// Has the same signature as GetSeal but calls a separate interface member.
		/// </summary>
		public virtual String GetSealForSM2(String strParam1, int nParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSealForSM2", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetSealForSM2(strParam1, nParam2);
			return retVal;
		}
		/// <summary>
		/// Takes no arguments, so the returned string is produced entirely by the control.
		/// </summary>
		public virtual String GetUselist()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUselist", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetUselist();
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out, shaped like CreateSignedEnvelop.
		/// </summary>
		public virtual String GMSM2CreateSignedEnvelop(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2CreateSignedEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2CreateSignedEnvelop(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Four strings in and a string out, shaped like CreateSignedEnvelopEx.
		/// </summary>
		public virtual String GMSM2CreateSignedEnvelopEx(String strParam1, String strParam2, String strParam3, String strParam4)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2CreateSignedEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2CreateSignedEnvelopEx(strParam1, strParam2, strParam3, strParam4);
			return retVal;
		}
		/// <summary>
		/// One string in and a string out.
		/// </summary>
		public virtual String GMSM2DecryptEnvelop(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2DecryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2DecryptEnvelop(strParam1);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int out.
		/// </summary>
		public virtual int GMSM2DecryptEnvelopEx(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2DecryptEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.GMSM2DecryptEnvelopEx(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out, forwarded in order.
		/// </summary>
		public virtual String GMSM2EncryptEnvelop(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2EncryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2EncryptEnvelop(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out.
		/// </summary>
		public virtual String GMSM2EncryptEnvelopEx(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2EncryptEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2EncryptEnvelopEx(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String GMSM2Sign(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2Sign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2Sign(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out.
		/// </summary>
		public virtual String GMSM2SignEx(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2SignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2SignEx(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out. Both strings are forwarded as given.
		/// </summary>
		public virtual String GMSM2Signhash(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2Signhash", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2Signhash(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Three strings in and an int result.
		/// </summary>
		public virtual int GMSM2VerifySign(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2VerifySign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.GMSM2VerifySign(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Returns a string rather than the int of its Ex sibling, so a failure may show up as an
		/// empty or null string instead of a status code.
		/// </summary>
		public virtual String GMSM2VerifySignedEnvelop(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2VerifySignedEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GMSM2VerifySignedEnvelop(strParam1);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int status out.
		/// </summary>
		public virtual int GMSM2VerifySignedEnvelopEx(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2VerifySignedEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.GMSM2VerifySignedEnvelopEx(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Four strings in and an int status out.
		/// </summary>
		public virtual int GMSM2VerifySignEx(String strParam1, String strParam2, String strParam3, String strParam4)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GMSM2VerifySignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.GMSM2VerifySignEx(strParam1, strParam2, strParam3, strParam4);
			return retVal;
		}
		/// <summary>
		/// Two strings and an int are forwarded. The int result is returned uninterpreted.
		/// </summary>
		public virtual int MakeSeal(String strParam1, String strParam2, int nParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("MakeSeal", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.MakeSeal(strParam1, strParam2, nParam3);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int out. Any download or storage is performed by the control.
		/// </summary>
		public virtual int PfxCertDownLoad(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("PfxCertDownLoad", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.PfxCertDownLoad(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// One string in and a string out.
		/// </summary>
		public virtual String PubCertToPubKey(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("PubCertToPubKey", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.PubCertToPubKey(strParam1);
			return retVal;
		}
		/// <summary>
		/// One string in and a string out.
		/// </summary>
		public virtual String RSADecrypt(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("RSADecrypt", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.RSADecrypt(strParam1);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String RSAEncrypt(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("RSAEncrypt", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.RSAEncrypt(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String SignSeal(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SignSeal", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SignSeal(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Has the same signature as SignSeal but calls its own interface member.
		/// </summary>
		public virtual String SignSealForSM2(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SignSealForSM2", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SignSealForSM2(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String SM2AttachSign(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2AttachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2AttachSign(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out.
		/// </summary>
		public virtual String SM2AttachSignEx(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2AttachSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2AttachSignEx(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// One string in and a string out.
		/// </summary>
		public virtual String SM2Decrypt(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2Decrypt", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2Decrypt(strParam1);
			return retVal;
		}
		/// <summary>
		/// Has the same single-string signature as SM2DecryptEnvelop but calls a distinct interface
		/// member.
		/// </summary>
		public virtual String SM2DecryptEnvelopEx2(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DecryptEnvelopEx2", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2DecryptEnvelopEx2(strParam1);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int out.
		/// </summary>
		public virtual int SM2DecryptEnvelopEx3(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DecryptEnvelopEx3", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2DecryptEnvelopEx3(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Takes no arguments. The wrapper keeps no state linking this call to SM2DecryptInit, so
		/// any required order between the two is enforced, if at all, inside the control.
		/// </summary>
		public virtual int SM2DecryptFinal()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DecryptFinal", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2DecryptFinal();
			return retVal;
		}
		/// <summary>
		/// Takes no arguments and returns an int. Calling it twice simply makes two COM calls; this
		/// wrapper tracks no initialized state.
		/// </summary>
		public virtual int SM2DecryptInit()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DecryptInit", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2DecryptInit();
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String SM2DetachSign(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DetachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2DetachSign(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out.
		/// </summary>
		public virtual String SM2DetachSignEx(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2DetachSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2DetachSignEx(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String SM2Encrypt(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2Encrypt", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2Encrypt(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String SM2EncryptEnvelopEx2(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2EncryptEnvelopEx2", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2EncryptEnvelopEx2(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out.
		/// </summary>
		public virtual String SM2EncryptEnvelopEx3(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2EncryptEnvelopEx3", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2EncryptEnvelopEx3(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Takes no arguments. Like SM2DecryptFinal, it relies only on state kept inside the
		/// control between calls.
		/// </summary>
		public virtual int SM2EncryptFinal()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2EncryptFinal", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2EncryptFinal();
			return retVal;
		}
		/// <summary>
		/// Takes no arguments and returns an int. Nothing on the managed side records that it was
		/// called.
		/// </summary>
		public virtual int SM2EncryptInit()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2EncryptInit", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2EncryptInit();
			return retVal;
		}
		/// <summary>
		/// One string in and a string out.
		/// </summary>
		public virtual String SM2SignEx2(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignEx2", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2SignEx2(strParam1);
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String SM2SignEx3(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignEx3", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2SignEx3(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Takes four strings. Their values go straight to the control without being stored or
		/// logged here.
		/// </summary>
		public virtual String SM2SignExForPIN(String strParam1, String strParam2, String strParam3, String strParam4)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignExForPIN", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2SignExForPIN(strParam1, strParam2, strParam3, strParam4);
			return retVal;
		}
		/// <summary>
		/// Takes no arguments and returns an int. Any data it finalizes was supplied to the control
		/// by earlier calls.
		/// </summary>
		public virtual int SM2SignFinal()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignFinal", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2SignFinal();
			return retVal;
		}
		/// <summary>
		/// Two strings in and a string out.
		/// </summary>
		public virtual String SM2SignForLoginIn(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignForLoginIn", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2SignForLoginIn(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Three strings in and a string out. The arguments are forwarded without being kept.
		/// </summary>
		public virtual String SM2SignForPIN(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignForPIN", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2SignForPIN(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Takes one string and returns an int. The string is not stored here, so later calls
		/// cannot read it back from this wrapper.
		/// </summary>
		public virtual int SM2SignInit(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignInit", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2SignInit(strParam1);
			return retVal;
		}
		/// <summary>
		/// One string in and an int out.
		/// </summary>
		public virtual int SM2VerifyAttachedSignEx(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2VerifyAttachedSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2VerifyAttachedSignEx(strParam1);
			return retVal;
		}
		/// <summary>
		/// One string in and an int out.
		/// </summary>
		public virtual int SM2VerifyAttachSign(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2VerifyAttachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2VerifyAttachSign(strParam1);
			return retVal;
		}
		/// <summary>
		/// Three strings in and an int out.
		/// </summary>
		public virtual int SM2VerifyDetachedSignEx(String strParam1, String strParam2, String strParam3)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2VerifyDetachedSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2VerifyDetachedSignEx(strParam1, strParam2, strParam3);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int out.
		/// </summary>
		public virtual int SM2VerifyDetachSign(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2VerifyDetachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SM2VerifyDetachSign(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int out.
		/// </summary>
		public virtual int VerifySeal(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifySeal", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifySeal(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Has the same signature as VerifySeal but calls its own interface member.
		/// </summary>
		public virtual int VerifySealForSM2(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifySealForSM2", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifySealForSM2(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// Returns a string rather than an int, so callers inspect the returned text rather than a
		/// status code.
		/// </summary>
		public virtual String VerifySignedEnvelop(String strParam1)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifySignedEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.VerifySignedEnvelop(strParam1);
			return retVal;
		}
		/// <summary>
		/// Two strings in and an int out.
		/// </summary>
		public virtual int VerifySignedEnvelopEx(String strParam1, String strParam2)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifySignedEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifySignedEnvelopEx(strParam1, strParam2);
			return retVal;
		}
		/// <summary>
		/// AxHost calls this after the control exists so the multicaster can subscribe to the
		/// control's _DBritetorCtrlEvents connection point. Any exception is ignored, so the
		/// control still hosts without events.
		/// </summary>
		protected override void CreateSink()
		{
			// Creating the multicaster and connecting the cookie share one try block, so a failure
			// in either leaves the host without events but still usable.
			try 
			{
				// Built before the cookie, so the connection point receives a live sink. If the
				// next step throws, this field keeps an object that was never connected.
				eventMulticaster = new AxBritetorCtrlEventMulticaster(this);
  				// Finds the connection point on ocx for the given event interface and registers
  				// the multicaster with it. This depends on ocx already being set; if the step
  				// fails, the catch below leaves cookie unassigned.
  				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, 
					typeof(SelreRa._DBritetorCtrlEvents));
			}
			catch(System.Exception)
			{
			}
		}
		/// <summary>
		/// Undoes the connection made by CreateSink. Its catch also covers the case where cookie is
		/// null because CreateSink failed, since Disconnect then throws NullReferenceException.
		/// </summary>
		protected override void DetachSink()
		{
			try 
			{
				// If this throws for any reason, the exception is discarded and the host carries
				// on tearing down.
				cookie.Disconnect();
			}
			catch(System.Exception)
			{
			}
		}
		/// <summary>
		/// If the control does not implement _DBritetorCtrl, the cast throws. The exception is
		/// swallowed and ocx stays null, so later calls fail with InvalidActiveXStateException
		/// instead.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try 
			{
				// GetOcx returns the underlying COM object, and the cast performs a QueryInterface
				// for _DBritetorCtrl. On success, every wrapper's null guard passes from then on.
				ocx = (SelreRa._DBritetorCtrl)GetOcx();
			}
			catch(System.Exception)
			{
			}
		}
	}
	/// <summary>
	/// ClassInterfaceType.None makes COM see only the _DBritetorCtrlEvents interface on this sink
	/// and no generated class interface.
	/// </summary>
	[ClassInterface( ClassInterfaceType.None ) ]
	public class AxBritetorCtrlEventMulticaster : SelreRa._DBritetorCtrlEvents
	{
		/// <summary>
		/// Receives the host from CreateSink, so the multicaster and the host are created together,
		/// one for each connection.
		/// </summary>
		public AxBritetorCtrlEventMulticaster(AxBritetorCtrl parent)
		{
			this.parent = parent;
		}
		/// <summary>
		/// Assigned once in the constructor and never reassigned.
		/// </summary>
		private AxBritetorCtrl parent;
	}
}
