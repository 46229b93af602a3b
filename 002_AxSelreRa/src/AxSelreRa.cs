namespace AxSelreRa
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;




	/// <summary>
	/// The CLSID here and the GUID string passed to the base constructor must stay identical,
	/// because AxHost creates the control from the constructor argument while designers and tooling
	/// read this attribute.
	/// </summary>
	[ System.Windows.Forms.AxHost.ClsidAttribute( "{990ac2e1-4439-436a-823a-f96855361cb3}" ) ]
	[ System.ComponentModel.DesignTimeVisible( true ) ]
	public class AxBritetorCtrl : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Null until AttachInterfaces succeeds. Every wrapper below checks it and throws
		/// InvalidActiveXStateException, so no method can be called before the control's handle
		/// exists or after a failed cast.
		/// </summary>
		private SelreRa._DBritetorCtrl ocx;
		private AxBritetorCtrlEventMulticaster eventMulticaster;
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Hosts the ActiveX control in Windows Forms and forwards each call unchanged to its
		/// dispatch interface. Results, status codes and errors come straight from the control.
		/// </summary>
		public AxBritetorCtrl() :
				base("990ac2e1-4439-436a-823a-f96855361cb3")
		{
			// Registered here so the designer's About command reaches AboutBox, which itself only
			// works once ocx is set.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}
		/// <summary>
		/// Reads the control's own error state, so call it right after the failing operation,
		/// before another call can replace that state.
		/// </summary>
		public virtual String GetErrorMessage()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetErrorMessage", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetErrorMessage();
			return retVal;
		}
		public virtual String LoadSealFromKey(String strSN, String pPwd)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadSealFromKey", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.LoadSealFromKey(strSN,pPwd);
			return retVal;
		}
		public virtual String GetBmpFromSealData(String strEncSeal, uint nType)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBmpFromSealData", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetBmpFromSealData(strEncSeal, nType);
			return retVal;
		}
		public virtual String GetAttachedSignSource()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAttachedSignSource", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetAttachedSignSource();
			return retVal;
		}
		public virtual void AboutBox()
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}
		/// <summary>
		/// The status code comes back unchanged from the control; this wrapper gives no meaning to
		/// it.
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
		/// Differs from SetCert only by the extra strAlg argument passed through to the control.
		/// </summary>
		public virtual int SetCertEx(String strCertType, String strDN, String strSN, String strEmail, 
				String strDNIssuer, String strCertBase64, String strAlg)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCertEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SetCertEx(strCertType, strDN, strSN, strEmail, strDNIssuer, strCertBase64, 
				strAlg);
			return retVal;
		}
		public virtual String GetCertInfo(int nInfoType, String strOID)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCertInfo", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.GetCertInfo(nInfoType, strOID);
			return retVal;
		}
		public virtual int SetAlgorithm(String strSignType, String strEncType)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAlgorithm", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.SetAlgorithm(strSignType, strEncType);
			return retVal;
		}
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
		public virtual String DetachSign(String strDN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DetachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.DetachSign(strDN, strSrcData);
			return retVal;
		}
		public virtual int VerifyDetachedSign(String strSignedData, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyDetachedSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifyDetachedSign(strSignedData, strSrcData);
			return retVal;
		}
		public virtual String AttachSign(String strDN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("AttachSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.AttachSign(strDN, strSrcData);
			return retVal;
		}
		public virtual int VerifyAttachedSign(String strSignedData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyAttachedSign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifyAttachedSign(strSignedData);
			return retVal;
		}
		public virtual String Sign(String strSN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("Sign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.Sign(strSN, strSrcData);
			return retVal;
		}
		public virtual int VerifySign(String strSignedData, String strSrcData, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifySign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifySign(strSignedData, strSrcData, strCertBase64);
			return retVal;
		}
		public virtual String EncryptEnvelop(String strSrcData, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("EncryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.EncryptEnvelop(strSrcData, strCertBase64);
			return retVal;
		}
		public virtual String DecryptEnvelop(String strEnvelop)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DecryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.DecryptEnvelop(strEnvelop);
			return retVal;
		}
		public virtual String SM2Sign(String strDN, String strSrcData)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2Sign", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2Sign(strDN, strSrcData);
			return retVal;
		}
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
		/// The size is passed through as given; any check on its range is left to the control.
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
		public virtual String SM2EncryptEnvelop(String strSrcData, String strCertBase64)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2EncryptEnvelop", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2EncryptEnvelop(strSrcData, strCertBase64);
			return retVal;
		}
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
		/// The Ex variants take file paths instead of in-memory data. Paths are handed to the
		/// control as given, so relative paths are resolved by the control, not by this wrapper.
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
		public virtual int DecryptEnvelopEx(String strFileNameIn, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DecryptEnvelopEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.DecryptEnvelopEx(strFileNameIn, strFileNameOut);
			return retVal;
		}
		public virtual String DetachSignEx(String strDN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("DetachSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.DetachSignEx(strDN, strFileName, strFileNameOut);
			return retVal;
		}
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
		public virtual String AttachSignEx(String strDN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("AttachSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.AttachSignEx(strDN, strFileName, strFileNameOut);
			return retVal;
		}
		public virtual int VerifyAttachedSignEx(String strFileNameAttached)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyAttachedSignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int retVal = ocx.VerifyAttachedSignEx(strFileNameAttached);
			return retVal;
		}
		public virtual String SignEx(String strSN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SignEx(strSN, strFileName, strFileNameOut);
			return retVal;
		}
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
		public virtual String SM2SignEx(String strDN, String strFileName, String strFileNameOut)
		{
			if (ocx == null)
				throw new 
					System.Windows.Forms.AxHost.InvalidActiveXStateException("SM2SignEx", 
					System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			String retVal = ocx.SM2SignEx(strDN, strFileName, strFileNameOut);
			return retVal;
		}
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
		/// As with GetErrorMessage, this reports the control's last error, so read it before making
		/// another call.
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
		/// AxHost calls this after the control exists so the multicaster can subscribe to the
		/// control's _DBritetorCtrlEvents connection point. Any exception is ignored, so the
		/// control still hosts without events.
		/// </summary>
		protected override void CreateSink()
		{
			try 
			{
				eventMulticaster = new AxBritetorCtrlEventMulticaster(this);
  				// The cookie keeps the connection open. DetachSink needs it to disconnect, and it
  				// depends on ocx already being assigned by AttachInterfaces.
  				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, 
					typeof(SelreRa._DBritetorCtrlEvents));
			}
			catch(System.Exception)
			{
			}
		}
		/// <summary>
		/// Runs when AxHost tears the control down and drops the event connection made in
		/// CreateSink. Any exception, including one from a cookie that was never created, is
		/// swallowed here.
		/// </summary>
		protected override void DetachSink()
		{
			try 
			{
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
		/// Keeps the hosting control so event callbacks can be routed back to it.
		/// </summary>
		public AxBritetorCtrlEventMulticaster(AxBritetorCtrl parent)
		{
			this.parent = parent;
		}
		private AxBritetorCtrl parent;
	}
}
