/*
 * Wraps the control's GMSM2 operations as EumFunction commands: hash signing, signature and
 * signed-envelope verification, signed-envelope creation, and envelope encryption and decryption.
 * As in the other command files, SetParam copies Param1 to Param4 from the request text into
 * fields, and Function hands them in order to the matching MainWindow.axHncaCtrl method. Commands
 * returning text succeed when the text is non-empty and pass it back unchanged. GMSM2VerifySign,
 * GMSM2VerifySignEx, GMSM2VerifySignedEnvelopEx and GMSM2DecryptEnvelopEx instead return a long,
 * succeed only on 0 and send that code back as a decimal string.
 */
namespace WebSockert
{
    /// <summary>
    /// 国密2版数字签名算法
    /// </summary>
    class Function_GMSM2Signhash : EumFunction
    {
        /// <summary>
        /// Filled only by SetParam and read by Function, so a new instance sends nulls until
        /// SetParam runs.
        /// </summary>
        string m_param1;
        string m_param2;

        public Function_GMSM2Signhash()
        {
            // Records the enum member as int and the name string, as the other command classes do.
            m_FunctionType = (int)EumFunctionType.Function_GMSM2Signhash;
            m_strFunctionName = "GMSM2Signhash";
        }

        /// <summary>
        /// SM2算法签名摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Signs through GMSM2Signhash; a non-empty string is success, and the string is
            // returned as is.
            strRes = MainWindow.axHncaCtrl.GMSM2Signhash(m_param1, m_param2);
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
    /// Verifies a signature with three parameters through GMSM2VerifySign and reports a long
    /// status.
    /// </summary>
    class Function_GMSM2VerifySign : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        public Function_GMSM2VerifySign()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2VerifySign;
            m_strFunctionName = "GMSM2VerifySign";
        }

        /// <summary>
        /// SM2摘要验证
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Verification answers with a long, and only 0 counts as success.
            long nRes = MainWindow.axHncaCtrl.GMSM2VerifySign(m_param1, m_param2, m_param3);

            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            // The caller gets the code as text: "0" after success, or the control's own non-zero
            // value otherwise.
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
        }
    }

    /// <summary>
    /// Verifies a signed envelope in Param1 through GMSM2VerifySignedEnvelop, which, unlike the Ex
    /// variant, returns text.
    /// </summary>
    class Function_GMSM2VerifySignedEnvelop : EumFunction
    {
        string m_param1;
        public Function_GMSM2VerifySignedEnvelop()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2VerifySignedEnvelop;
            m_strFunctionName = "GMSM2VerifySignedEnvelop";
        }

        /// <summary>
        /// SM2消息验证
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Success here rests on non-empty text, not on a status code.
            strRes = MainWindow.axHncaCtrl.GMSM2VerifySignedEnvelop(m_param1);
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
    /// Two-parameter envelope verification that reports a long status.
    /// </summary>
    class Function_GMSM2VerifySignedEnvelopEx : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_GMSM2VerifySignedEnvelopEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2VerifySignedEnvelopEx;
            m_strFunctionName = "GMSM2VerifySignedEnvelopEx";
        }

        /// <summary>
        /// SM2消息验证
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Status 0 is success, and the code is sent back as decimal text.
            long nRes = MainWindow.axHncaCtrl.GMSM2VerifySignedEnvelopEx(m_param1,m_param2);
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
        }
    }

    /// <summary>
    /// Creates a signed envelope through GMSM2CreateSignedEnvelop with three parameters and returns
    /// the text.
    /// </summary>
    class Function_GMSM2CreateSignedEnvelop : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        public Function_GMSM2CreateSignedEnvelop()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2CreateSignedEnvelop;
            m_strFunctionName = "GMSM2CreateSignedEnvelop";
        }

        /// <summary>
        /// 创建自定义属性P7格式的国密签名
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // A non-empty envelope string is success.
            strRes = MainWindow.axHncaCtrl.GMSM2CreateSignedEnvelop(m_param1,m_param2,m_param3);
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
    /// Four-parameter form of GMSM2CreateSignedEnvelop; Param4 is passed last.
    /// </summary>
    class Function_GMSM2CreateSignedEnvelopEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        string m_param4;
        public Function_GMSM2CreateSignedEnvelopEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2CreateSignedEnvelopEx;
            m_strFunctionName = "GMSM2CreateSignedEnvelopEx";
        }

        /// <summary>
        /// 创建自定义属性P7格式的国密签名
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Same non-empty rule as the three-parameter form.
            strRes = MainWindow.axHncaCtrl.GMSM2CreateSignedEnvelopEx(m_param1,m_param2,m_param3,m_param4);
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
            m_param4 = GetParamstrByKey("Param4", strMsg, "");
        }
    }

    /// <summary>
    /// 国密2版PKCS7算法
    /// </summary>
    class Function_GMSM2EncryptEnvelop : EumFunction
    {
        /// <summary>
        /// Holds the two parameters passed to GMSM2EncryptEnvelop.
        /// </summary>
        string m_param1;
        string m_param2;

        public Function_GMSM2EncryptEnvelop()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2EncryptEnvelop;
            m_strFunctionName = "GMSM2EncryptEnvelop";
        }

        /// <summary>
        /// 国密SM2算法进行数字信封加密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Encrypts with two parameters and returns the text; empty output is failure.
            strRes = MainWindow.axHncaCtrl.GMSM2EncryptEnvelop(m_param1,m_param2);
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
    /// Three-parameter envelope encryption through GMSM2EncryptEnvelopEx.
    /// </summary>
    class Function_GMSM2EncryptEnvelopEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;

        public Function_GMSM2EncryptEnvelopEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2EncryptEnvelopEx;
            m_strFunctionName = "GMSM2EncryptEnvelopEx";
        }

        /// <summary>
        /// 数字信封加密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // The result string is returned unchanged, and its length alone decides success.
            strRes = MainWindow.axHncaCtrl.GMSM2EncryptEnvelopEx(m_param1, m_param2,m_param3);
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
    /// Decrypts an envelope in Param1 through GMSM2DecryptEnvelop and returns the text.
    /// </summary>
    class Function_GMSM2DecryptEnvelop : EumFunction
    {
        string m_param1;
        public Function_GMSM2DecryptEnvelop()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2DecryptEnvelop;
            m_strFunctionName = "GMSM2DecryptEnvelop";
        }

        /// <summary>
        /// 国密SM2数字信封解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // An empty decrypted string is reported as failure.
            strRes = MainWindow.axHncaCtrl.GMSM2DecryptEnvelop(m_param1);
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
    /// Two-parameter decryption whose control method returns a long status instead of data.
    /// </summary>
    class Function_GMSM2DecryptEnvelopEx : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_GMSM2DecryptEnvelopEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2DecryptEnvelopEx;
            m_strFunctionName = "GMSM2DecryptEnvelopEx";
        }

        /// <summary>
        /// 国密SM2数字信封解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Only status 0 is success.
            long nRes = MainWindow.axHncaCtrl.GMSM2DecryptEnvelopEx(m_param1,m_param2);
            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);

            // The status text is written after the flag, so the caller gets it in both cases, for
            // example "0".
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// Calls GMSM2Sign with two parameters and returns the text.
    /// </summary>
    class Function_GMSM2Sign : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_GMSM2Sign()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2Sign;
            m_strFunctionName = "GMSM2Sign";
        }

        /// <summary>
        /// 国密SM2计算消息摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Any non-empty text counts as a successful result.
            strRes = MainWindow.axHncaCtrl.GMSM2Sign(m_param1,m_param2);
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
    /// Three-parameter signing through GMSM2SignEx.
    /// </summary>
    class Function_GMSM2SignEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        public Function_GMSM2SignEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2SignEx;
            m_strFunctionName = "GMSM2SignEx";
        }

        /// <summary>
        /// 国密SM2数字签名
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Same length-based success rule as GMSM2Sign.
            strRes = MainWindow.axHncaCtrl.GMSM2SignEx(m_param1, m_param2,m_param3);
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
    /// Four-parameter signature check through GMSM2VerifySignEx that reports a long status.
    /// </summary>
    class Function_GMSM2VerifySignEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        string m_param4;
        public Function_GMSM2VerifySignEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_GMSM2VerifySignEx;
            m_strFunctionName = "GMSM2VerifySignEx";
        }

        /// <summary>
        /// SM2签名验证
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Param1 to Param4 go to the control in order, and 0 is success.
            long nRes = MainWindow.axHncaCtrl.GMSM2VerifySignEx(m_param1, m_param2, m_param3,m_param4);

            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            // Returned as decimal text, for example "0".
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            // Four lookups in the same strMsg, all with the empty third argument.
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
            m_param4 = GetParamstrByKey("Param4", strMsg, "");
        }
    }

}
