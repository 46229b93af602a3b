// Stand-in for the COM interop of the signing ActiveX control (the device-side host in front of the
// USB key), normally generated from the installed control's type library. It holds only the dispatch
// interface with every member AxSelreRa.AxBritetorCtrl forwards, and the empty events interface.
// On Windows the interop generated from the installed control takes its place.
namespace SelreRa
{
    /// <summary>
    /// The interface has no Guid, InterfaceType or DispId attributes, so nothing here ties it to a
    /// COM object, and any call goes to whatever .NET class implements it. An interop generated by
    /// the type library importer marks a dispinterface like this with the control's interface Guid
    /// and as IDispatch, and gives each member the DispId the control's type library assigns.
    /// </summary>
    public interface _DBritetorCtrl
    {
        string GetErrorMessage();
        string LoadSealFromKey(string strSN, string pPwd);
        string GetBmpFromSealData(string strEncSeal, uint nType);
        string GetAttachedSignSource();
        void AboutBox();
        int SetCertChooseType(int nType);
        int SetCertEx(string strCertType, string strDN, string strSN, string strEmail, string strDNIssuer, string strCertBase64, string strAlg);
        string GetCertInfo(int nInfoType, string strOID);
        int SetAlgorithm(string strSignType, string strEncType);
        int SetCert(string strCertType, string strDN, string strSN, string strEmail, string strDNIssuer, string strCertBase64);
        string DetachSign(string strDN, string strSrcData);
        int VerifyDetachedSign(string strSignedData, string strSrcData);
        string AttachSign(string strDN, string strSrcData);
        int VerifyAttachedSign(string strSignedData);
        string Sign(string strSN, string strSrcData);
        int VerifySign(string strSignedData, string strSrcData, string strCertBase64);
        string EncryptEnvelop(string strSrcData, string strCertBase64);
        string DecryptEnvelop(string strEnvelop);
        string SM2Sign(string strDN, string strSrcData);
        int SM2Verify(string strSignData, string strSrcData, string strCertBase64);
        string GenRandom(int size);
        string SM2EncryptEnvelop(string strSrcData, string strCertBase64);
        string SM2DecryptEnvelop(string strEnvelop);
        string EncryptEnvelopEx(string strFileName, string strCertBase64, string strFileNameOut);
        int DecryptEnvelopEx(string strFileNameIn, string strFileNameOut);
        string DetachSignEx(string strDN, string strFileName, string strFileNameOut);
        int VerifyDetachedSignEx(string strSignedData, string strFileNameDetached, string strFileName);
        string AttachSignEx(string strDN, string strFileName, string strFileNameOut);
        int VerifyAttachedSignEx(string strFileNameAttached);
        string SignEx(string strSN, string strFileName, string strFileNameOut);
        int VerifySignEx(string strSignedData, string strFileNameSigned, string strFileName, string strCertBase64);
        string SM2SignEx(string strDN, string strFileName, string strFileNameOut);
        int SM2VerifySignEx(string strSignedData, string strFileNameSigned, string strFileName, string strCertBase64);
        string SM2EncryptEnvelopEx(string strFileName, string strCertBase64, string strFileNameOut);
        int SM2DecryptEnvelopEx(string strFileNameIn, string strFileNameOut);
        int GetErrorCode();
        int CheckCA();
        int CheckFile(string strParam1);
        int CheckPfxCertInIE(string strParam1);
        int CheckUkey(string strParam1, string strParam2);
        string CreateSignedEnvelop(string strParam1, string strParam2, string strParam3);
        string CreateSignedEnvelopEx(string strParam1, string strParam2, string strParam3, string strParam4);
        string DESCbcDecrypt(string strParam1, string strParam2);
        string DESCbcEncrypt(string strParam1, string strParam2);
        string GenRandomEx(int nParam1);
        string GetGMSealPicBase64FromDev(string strParam1);
        string GetGMSealPicFromDev(string strParam1, string strParam2, string strParam3);
        string GetHash(string strParam1, string strParam2);
        string GetMD5Base64(string strParam1);
        string GetSeal(string strParam1, int nParam2);
        string GetSealForSM2(string strParam1, int nParam2);
        string GetUselist();
        string GMSM2CreateSignedEnvelop(string strParam1, string strParam2, string strParam3);
        string GMSM2CreateSignedEnvelopEx(string strParam1, string strParam2, string strParam3, string strParam4);
        string GMSM2DecryptEnvelop(string strParam1);
        int GMSM2DecryptEnvelopEx(string strParam1, string strParam2);
        string GMSM2EncryptEnvelop(string strParam1, string strParam2);
        string GMSM2EncryptEnvelopEx(string strParam1, string strParam2, string strParam3);
        string GMSM2Sign(string strParam1, string strParam2);
        string GMSM2SignEx(string strParam1, string strParam2, string strParam3);
        string GMSM2Signhash(string strParam1, string strParam2);
        int GMSM2VerifySign(string strParam1, string strParam2, string strParam3);
        string GMSM2VerifySignedEnvelop(string strParam1);
        int GMSM2VerifySignedEnvelopEx(string strParam1, string strParam2);
        int GMSM2VerifySignEx(string strParam1, string strParam2, string strParam3, string strParam4);
        int MakeSeal(string strParam1, string strParam2, int nParam3);
        int PfxCertDownLoad(string strParam1, string strParam2);
        string PubCertToPubKey(string strParam1);
        string RSADecrypt(string strParam1);
        string RSAEncrypt(string strParam1, string strParam2);
        string SignSeal(string strParam1, string strParam2);
        string SignSealForSM2(string strParam1, string strParam2);
        string SM2AttachSign(string strParam1, string strParam2);
        string SM2AttachSignEx(string strParam1, string strParam2, string strParam3);
        string SM2Decrypt(string strParam1);
        string SM2DecryptEnvelopEx2(string strParam1);
        int SM2DecryptEnvelopEx3(string strParam1, string strParam2);
        int SM2DecryptFinal();
        int SM2DecryptInit();
        string SM2DetachSign(string strParam1, string strParam2);
        string SM2DetachSignEx(string strParam1, string strParam2, string strParam3);
        string SM2Encrypt(string strParam1, string strParam2);
        string SM2EncryptEnvelopEx2(string strParam1, string strParam2);
        string SM2EncryptEnvelopEx3(string strParam1, string strParam2, string strParam3);
        int SM2EncryptFinal();
        int SM2EncryptInit();
        string SM2SignEx2(string strParam1);
        string SM2SignEx3(string strParam1, string strParam2);
        string SM2SignExForPIN(string strParam1, string strParam2, string strParam3, string strParam4);
        int SM2SignFinal();
        string SM2SignForLoginIn(string strParam1, string strParam2);
        string SM2SignForPIN(string strParam1, string strParam2, string strParam3);
        int SM2SignInit(string strParam1);
        int SM2VerifyAttachedSignEx(string strParam1);
        int SM2VerifyAttachSign(string strParam1);
        int SM2VerifyDetachedSignEx(string strParam1, string strParam2, string strParam3);
        int SM2VerifyDetachSign(string strParam1, string strParam2);
        int VerifySeal(string strParam1, string strParam2);
        int VerifySealForSM2(string strParam1, string strParam2);
        string VerifySignedEnvelop(string strParam1);
        int VerifySignedEnvelopEx(string strParam1, string strParam2);
    }

    public interface _DBritetorCtrlEvents
    {
    }
}
