/*
 * Exposes the certificate control's RSA encryption and signing, certificate selection and
 * filtering, P12 certificate download, public key extraction and electronic seal handling as
 * EumFunction command objects. Each class reads its numbered parameters from the request text in
 * SetParam and stores them in private fields. Function later passes those fields to the same-named
 * method on MainWindow.axHncaCtrl. Calls that yield data report success when the returned string
 * is non-empty, while calls that yield a long report success only for 0 and return the code as
 * text. Three commands convert a parameter with int.Parse, so a non-numeric value fails while
 * parameters are being read, before Function runs.
 */
namespace WebSockert
{
    /// <summary>
    /// Downloads a P12 certificate through the control's PfxCertDownLoad, passing two request
    /// parameters and reporting the long status.
    /// </summary>
    class Function_PfxCertDownLoad : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_PfxCertDownLoad()
        {
            m_FunctionType = (int)EumFunctionType.Function_PfxCertDownLoad;
            m_strFunctionName = "PfxCertDownLoad";
        }

        /// <summary>
        /// 下载P12证书
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Only a status of 0 counts as a successful download.
            long nRes = MainWindow.axHncaCtrl.PfxCertDownLoad(m_param1,m_param2);

            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            // The status reaches the caller as decimal text whether or not it was 0.
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// Encrypts through RSAEncrypt with two parameters and passes back the control's text.
    /// </summary>
    class Function_RSAEncrypt : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_RSAEncrypt()
        {
            m_FunctionType = (int)EumFunctionType.Function_RSAEncrypt;
            m_strFunctionName = "RSAEncrypt";
        }

        /// <summary>
        /// RSA算法加密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // A non-empty string is success, and the text is returned as produced.
            strRes = MainWindow.axHncaCtrl.RSAEncrypt(m_param1,m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// Decrypts the Param1 data through RSADecrypt and returns the text.
    /// </summary>
    class Function_RSADecrypt : EumFunction
    {
        string m_param1;
        public Function_RSADecrypt()
        {
            m_FunctionType = (int)EumFunctionType.Function_RSADecrypt;
            m_strFunctionName = "RSADecrypt";
        }

        /// <summary>
        /// RSA算法解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Empty output is failure but is still written to strRes.
            strRes = MainWindow.axHncaCtrl.RSADecrypt(m_param1);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }

    /// <summary>
    /// Passes two parameters to the control's SetAlgorithm and reports only a status code.
    /// </summary>
    class Function_SetAlgorithm : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_SetAlgorithm()
        {
            m_FunctionType = (int)EumFunctionType.Function_SetAlgorithm;
            m_strFunctionName = "SetAlgorithm";
        }

        /// <summary>
        /// 选择待签名/待计算摘要的原文数据的加密方式
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Later commands call the same MainWindow.axHncaCtrl instance, so any setting the
            // control keeps from this call applies to them.
            long nRes = MainWindow.axHncaCtrl.SetAlgorithm(m_param1,m_param2);
            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            // A status of 0 gives "0" with success true; any other value is returned with success
            // false.
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");

        }
    }

    /// <summary>
    /// Sets the certificate filter type through SetCertChooseType with one numeric parameter.
    /// </summary>
    class Function_SetCertChooseType : EumFunction
    {
        /// <summary>
        /// Stored as int because the control method takes a number, not text.
        /// </summary>
        int m_param1;

        public Function_SetCertChooseType()
        {
            m_FunctionType = (int)EumFunctionType.Function_SetCertChooseType;
            m_strFunctionName = "SetCertChooseType";
        }

        /// <summary>
        /// 选择证书过滤类型
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SetCertChooseType(m_param1);
            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            string strTmp = GetParamstrByKey("Param1", strMsg, "");
            // int.Parse accepts optional whitespace, an optional sign and digits within Int32
            // range. "2" gives 2, while "two" or "3000000000" throws, leaving m_param1 at its
            // previous value (0 on a new instance) and SetParam unfinished.
            m_param1 = int.Parse(strTmp);
        }
    }

    /// <summary>
    /// Selects a certificate through SetCert using six string parameters.
    /// </summary>
    class Function_SetCert : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        string m_param4;
        string m_param5;
        string m_param6;
        public Function_SetCert()
        {
            m_FunctionType = (int)EumFunctionType.Function_SetCert;
            m_strFunctionName = "SetCert";
        }

        /// <summary>
        /// 选择证书
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Param1 to Param6 go to the control in that order, and status 0 marks success.
            long nRes = MainWindow.axHncaCtrl.SetCert(m_param1, m_param2, m_param3, m_param4, m_param5, m_param6);
            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            strRes = nRes.ToString();
        }


        /// <summary>
        /// Six lookups, one per key, all passing the same empty third argument.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
            m_param4 = GetParamstrByKey("Param4", strMsg, "");
            m_param5 = GetParamstrByKey("Param5", strMsg, "");
            m_param6 = GetParamstrByKey("Param6", strMsg, "");
        }
    }

    /// <summary>
    /// Seven-parameter form of SetCert; Param7 is the extra value passed last to SetCertEx.
    /// </summary>
    class Function_SetCertEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        string m_param4;
        string m_param5;
        string m_param6;
        string m_param7;
        public Function_SetCertEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_SetCertEx;
            m_strFunctionName = "SetCertEx";
        }

        /// <summary>
        /// 选择证书，带设备类型
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Success comes only on status 0, with the code returned as text as in SetCert.
            long nRes = MainWindow.axHncaCtrl.SetCertEx(m_param1, m_param2, m_param3, m_param4, m_param5, m_param6, m_param7);
            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
            m_param4 = GetParamstrByKey("Param4", strMsg, "");
            m_param5 = GetParamstrByKey("Param5", strMsg, "");
            m_param6 = GetParamstrByKey("Param6", strMsg, "");
            m_param7 = GetParamstrByKey("Param7", strMsg, "");
        }
    }

    /// <summary>
    /// Signs through the control's Sign with two parameters and returns the text.
    /// </summary>
    class Function_Sign : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_Sign()
        {
            m_FunctionType = (int)EumFunctionType.Function_Sign;
            m_strFunctionName = "Sign";
        }


        /// <summary>
        ///  封装常规RSA算法，做消息摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Any non-empty signature string is success.
            strRes = MainWindow.axHncaCtrl.Sign(m_param1, m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// Three-parameter signing through SignEx.
    /// </summary>
    class Function_SignEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;

        public Function_SignEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_SignEx;
            m_strFunctionName = "SignEx";
        }

        /// <summary>
        /// 封装常规RSA算法，做消息摘要(带随机值)
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Same non-empty rule as Sign, with the text passed back unchanged.
            strRes = MainWindow.axHncaCtrl.SignEx(m_param1, m_param2, m_param3);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");

        }
    }

    /// <summary>
    /// Calls SignSeal with two parameters and returns its text.
    /// </summary>
    class Function_SignSeal : EumFunction
    {
        string m_param1;
        string m_param2;

        public Function_SignSeal()
        {
            m_FunctionType = (int)EumFunctionType.Function_SignSeal;
            m_strFunctionName = "SignSeal";
        }


        /// <summary>
        /// RSA算法签名
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Success rests only on whether the returned string has any characters.
            strRes = MainWindow.axHncaCtrl.SignSeal(m_param1, m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// Calls SignSealForSM2 with two parameters; like SignSeal, it returns text judged by length.
    /// </summary>
    class Function_SignSealForSM2 : EumFunction
    {
        string m_param1;
        string m_param2;

        public Function_SignSealForSM2()
        {
            m_FunctionType = (int)EumFunctionType.Function_SignSealForSM2;
            m_strFunctionName = "SignSealForSM2";
        }


        /// <summary>
        /// SM2数字签名
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SignSealForSM2(m_param1, m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// Passes the Param1 value to PubCertToPubKey and returns the text result.
    /// </summary>
    class Function_PubCertToPubKey : EumFunction
    {
        string m_param1;
        public Function_PubCertToPubKey()
        {
            m_FunctionType = (int)EumFunctionType.Function_PubCertToPubKey;
            m_strFunctionName = "PubCertToPubKey";
        }

        /// <summary>
        /// 公钥证书转公钥
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // A non-empty result is success; an empty one is failure.
            strRes = MainWindow.axHncaCtrl.PubCertToPubKey(m_param1);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }

    /// <summary>
    /// Calls LoadSealFromKey with two parameters and returns the text result.
    /// </summary>
    class Function_LoadSealFromKey : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_LoadSealFromKey()
        {
            m_FunctionType = (int)EumFunctionType.Function_LoadSealFromKey;
            m_strFunctionName = "LoadSealFromKey";
        }

        /// <summary>
        /// 传入公钥和印章ID，读取印章公钥
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Empty text is the only failure case this code recognises.
            strRes = MainWindow.axHncaCtrl.LoadSealFromKey(m_param1, m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// Calls MakeSeal with two strings and one integer and reports a long status.
    /// </summary>
    class Function_MakeSeal : EumFunction
    {
        string m_param1;
        string m_param2;
        /// <summary>
        /// This third parameter is numeric and is parsed from the request text in SetParam.
        /// </summary>
        int m_param3;

        public Function_MakeSeal()
        {
            m_FunctionType = (int)EumFunctionType.Function_MakeSeal;
            m_strFunctionName = "MakeSeal";
        }

        /// <summary>
        /// 传入印章公钥及其他数据，合成一将印
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Status 0 is success; every other value is failure.
            long nRes = MainWindow.axHncaCtrl.MakeSeal(m_param1,m_param2,m_param3);
            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);

            // The status is sent back as decimal text, for example "0".
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            string strTmp = GetParamstrByKey("Param3", strMsg, "");
            // Param3 is parsed last, so if it is not a valid Int32 the exception comes after
            // m_param1 and m_param2 already hold this request's values.
            m_param3 = int.Parse(strTmp);
        }
    }

    /// <summary>
    /// Calls GetSealForSM2 with a string and an integer and returns the text.
    /// </summary>
    class Function_GetSealForSM2 : EumFunction
    {
        string m_param1;
        /// <summary>
        /// Integer parameter filled by int.Parse in SetParam.
        /// </summary>
        int m_param2;

        public Function_GetSealForSM2()
        {
            m_FunctionType = (int)EumFunctionType.Function_GetSealForSM2;
            m_strFunctionName = "GetSealForSM2";
        }


        /// <summary>
        /// 获取SM2算法签名印章所需参数
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Non-empty text is success.
            strRes = MainWindow.axHncaCtrl.GetSealForSM2(m_param1,m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {

            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            string strTmp = GetParamstrByKey("Param2", strMsg, "");
            // As in MakeSeal, a non-numeric Param2 such as "x" throws after m_param1 has been
            // updated, so the object then holds new and old values together.
            m_param2 = int.Parse(strTmp);
        }
    }
}
