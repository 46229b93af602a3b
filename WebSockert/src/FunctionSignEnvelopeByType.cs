/*
 * Wraps each SM2 operation of the certificate control as a command object derived from
 * EumFunction: attached and detached signing, hash signing, encryption, and several forms of
 * envelope decryption. Every command works in two steps. SetParam copies numbered parameters out
 * of the request text into private fields, then Function passes those fields to the matching
 * method on the shared MainWindow.axHncaCtrl and writes the outcome into strRes. Commands whose
 * control method returns text treat a non-empty string as success. Commands whose control method
 * returns a long treat only zero as success and send the code back as decimal text. No command
 * holds state beyond the fields its last SetParam call filled.
 */
namespace WebSockert
{
    /// <summary>
    /// Signs through the control's SM2AttachSign with two request parameters and returns the
    /// control's text as the result.
    /// </summary>
    class Function_SM2AttachSign : EumFunction
    {
        /// <summary>
        /// These fields are assigned only in SetParam, so Function sends whatever the most recent
        /// SetParam stored, or null on a new instance.
        /// </summary>
        string m_param1;
        string m_param2;
        public Function_SM2AttachSign()
        {
            // The enum member is cast to int for the inherited m_FunctionType and paired with the
            // command name on the next line; every constructor in these files follows that
            // pattern.
            m_FunctionType = (int)EumFunctionType.Function_SM2AttachSign;
            m_strFunctionName = "SM2AttachSign";
        }

        /// <summary>
        /// SM2算法做消息摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // The control's return value goes straight into the caller's variable through ref, so
            // an empty result still overwrites whatever the caller held.
            strRes = MainWindow.axHncaCtrl.SM2AttachSign(m_param1, m_param2);
            // Success depends only on length: any non-empty string, whatever it contains, sets
            // true, and an empty string sets false.
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            // These reads pass the next key's text, "Param2[" and then "TrueNext[", as the third
            // argument of GetParamstrByKey, where most commands pass an empty string; keep the two
            // in step if the request layout changes.
            m_param1 = GetParamstrByKey("Param1", strMsg,"Param2[");
            m_param2 = GetParamstrByKey("Param2", strMsg, "TrueNext[");
        }
    }

    /// <summary>
    /// Three-parameter form of attached signing; Param1, Param2 and Param3 reach SM2AttachSignEx in
    /// that order.
    /// </summary>
    class Function_SM2AttachSignEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        public Function_SM2AttachSignEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2AttachSignEx;
            m_strFunctionName = "SM2AttachSignEx";
        }

        /// <summary>
        /// 原文P7格式消息摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Same rule as SM2AttachSign: a non-empty returned string is success.
            strRes = MainWindow.axHncaCtrl.SM2AttachSignEx(m_param1, m_param2, m_param3);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            // All three reads use the empty third argument, unlike the two-parameter
            // SM2AttachSign.
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");

        }
    }
    /// <summary>
    /// Calls the control's SM2Decrypt with Param1 and passes back the decrypted text.
    /// </summary>
    class Function_SM2Decrypt : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_SM2Decrypt()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2Decrypt;
            m_strFunctionName = "SM2Decrypt";
        }

        /// <summary>
        /// SM2数字信封解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // An empty string from the control is reported as failure, yet it is still returned as
            // the result text.
            strRes = MainWindow.axHncaCtrl.SM2Decrypt(m_param1);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }




        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg,"");
        }
    }

    /// <summary>
    /// Decrypts an envelope given in Param1 through SM2DecryptEnvelop and returns the text result.
    /// </summary>
    class Function_SM2DecryptEnvelop : EumFunction
    {
        string m_param1;
        public Function_SM2DecryptEnvelop()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DecryptEnvelop;
            m_strFunctionName = "SM2DecryptEnvelop";
        }

        /// <summary>
        /// SM2数字信封解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2DecryptEnvelop(m_param1);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg,"");
        }
    }

    /// <summary>
    /// Envelope decryption variant whose control method returns a numeric status rather than data.
    /// </summary>
    class Function_SM2DecryptEnvelopEx : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_SM2DecryptEnvelopEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DecryptEnvelopEx;
            m_strFunctionName = "SM2DecryptEnvelopEx";
        }

        /// <summary>
        /// 数字信封解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // The control answers with a long status; only 0 counts as success, so a return of 7,
            // for example, sets false.
            long nRes = MainWindow.axHncaCtrl.SM2DecryptEnvelopEx(m_param1,m_param2);

            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            // The code is turned into text after the flag is set, so the caller receives it either
            // way: 0 becomes "0" and 7 becomes "7".
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg,"");
            m_param2 = GetParamstrByKey("Param2", strMsg,"");
        }
    }

    /// <summary>
    /// Single-parameter decryption variant that, unlike SM2DecryptEnvelopEx, returns text and uses
    /// the non-empty rule.
    /// </summary>
    class Function_SM2DecryptEnvelopEx2 : EumFunction
    {
        string m_param1;

        public Function_SM2DecryptEnvelopEx2()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DecryptEnvelopEx2;
            m_strFunctionName = "SM2DecryptEnvelopEx2";
        }

        /// <summary>
        /// 数字信封解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2DecryptEnvelopEx2(m_param1);

            // Length decides success exactly as in the other text-returning commands.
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
    /// Two-parameter decryption variant that reports a long status like SM2DecryptEnvelopEx.
    /// </summary>
    class Function_SM2DecryptEnvelopEx3 : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_SM2DecryptEnvelopEx3()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DecryptEnvelopEx3;
            m_strFunctionName = "SM2DecryptEnvelopEx3";
        }

        /// <summary>
        /// 数字信封解密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2DecryptEnvelopEx3(m_param1, m_param2);

            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            // Status 0 yields the result "0" with success true; any other code is passed back as
            // its own decimal text with success false.
            strRes = nRes.ToString();
        }


        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }


    /// <summary>
    /// Parameterless command that calls SM2DecryptFinal and reports its status code.
    /// </summary>
    class Function_SM2DecryptFinal : EumFunction
    {
        public Function_SM2DecryptFinal()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DecryptFinal;
            m_strFunctionName = "SM2DecryptFinal";
        }

        /// <summary>
        /// 多次数字信封解密结束接口
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // The call takes no arguments, so nothing from the request reaches the control.
            long nRes = MainWindow.axHncaCtrl.SM2DecryptFinal();

            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            // Sent back as decimal text so the caller can read the exact status, for example "0"
            // on success.
            strRes = nRes.ToString();
        }


        // 没参数也走这里来
        public override void SetParam(string strMsg)
        {

        }
    }

    /// <summary>
    /// Parameterless command that calls SM2DecryptInit and reports its status code.
    /// </summary>
    class Function_SM2DecryptInit : EumFunction
    {
        public Function_SM2DecryptInit()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DecryptInit;
            m_strFunctionName = "SM2DecryptInit";
        }

        /// <summary>
        /// 多次数字信封解密初始化接口
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // MainWindow.axHncaCtrl is the same static instance that SM2DecryptFinal and every
            // other command use, so all of them act on one control object.
            long nRes = MainWindow.axHncaCtrl.SM2DecryptInit();

            if (nRes == 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
            strRes = nRes.ToString();
        }


        // 没参数也走这里来
        public override void SetParam(string strMsg)
        {

        }
    }

    /// <summary>
    /// Calls SM2DetachSign with two parameters and passes back its text.
    /// </summary>
    class Function_SM2DetachSign : EumFunction
    {
        string m_param1;
        string m_param2;
        public Function_SM2DetachSign()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DetachSign;
            m_strFunctionName = "SM2DetachSign";
        }


        /// <summary>
        ///  SM2算法验证消息摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2DetachSign(m_param1, m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            // Uses the same marker strings as SM2AttachSign, so both commands read Param1 and
            // Param2 from the same request layout.
            m_param1 = GetParamstrByKey("Param1", strMsg, "Param2[");
            m_param2 = GetParamstrByKey("Param2", strMsg, "TrueNext[");
        }
    }

    class Function_SM2DetachSignEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;

        public Function_SM2DetachSignEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2DetachSignEx;
            m_strFunctionName = "SM2DetachSignEx";
        }

        /// <summary>
        /// 原文P7格式验证消息摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // The three parameters go to SM2DetachSignEx in Param1 to Param3 order; non-empty text
            // is success.
            strRes = MainWindow.axHncaCtrl.SM2DetachSignEx(m_param1, m_param2, m_param3);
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
    /// Encrypts through the control's SM2Encrypt with two parameters and returns the text output.
    /// </summary>
    class Function_SM2Encrypt : EumFunction
    {
        string m_param1;
        string m_param2;

        public Function_SM2Encrypt()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2Encrypt;
            m_strFunctionName = "SM2Encrypt";
        }

        /// <summary>
        /// SM2数字信封加密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // Encrypted output is returned as produced; an empty string marks failure.
            strRes = MainWindow.axHncaCtrl.SM2Encrypt(m_param1, m_param2);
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
    /// Envelope encryption through SM2EncryptEnvelop, returning the control's text.
    /// </summary>
    class Function_SM2EncryptEnvelop : EumFunction
    {
        string m_param1;
        string m_param2;

        public Function_SM2EncryptEnvelop()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2EncryptEnvelop;
            m_strFunctionName = "SM2EncryptEnvelop";
        }

        /// <summary>
        /// SM2数字信封加密
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2EncryptEnvelop(m_param1, m_param2);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }


        public override void SetParam(string strMsg)
        {
            // Only Param1 is read with a marker ("Param2["); Param2 uses the empty third argument
            // like most commands.
            m_param1 = GetParamstrByKey("Param1", strMsg, "Param2[");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }

    /// <summary>
    /// The command named SM2Sign calls the control's SM2Signhash method, so its request name and
    /// its control method name differ.
    /// </summary>
    class Function_SM2Sign : EumFunction
    {
        string m_param1;
        string m_param2;

        public Function_SM2Sign()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2Sign;
            m_strFunctionName = "SM2Sign";
        }

        /// <summary>
        /// SM2算法签名摘要
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            // A non-empty hash signature string is success; an empty one is failure.
            strRes = MainWindow.axHncaCtrl.SM2Signhash(m_param1, m_param2);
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
    /// Three-parameter signing through SM2SignEx, with the same non-empty success rule.
    /// </summary>
    class Function_SM2SignEx : EumFunction
    {
        string m_param1;
        string m_param2;
        string m_param3;
        public Function_SM2SignEx()
        {
            m_FunctionType = (int)EumFunctionType.Function_SM2SignEx;
            m_strFunctionName = "SM2SignEx";
        }

        /// <summary>
        /// SM2算法签名原文
        /// </summary>
        /// <param name="strRes"></param>
        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2SignEx(m_param1, m_param2, m_param3);
            if (strRes.Length > 0)
                this.SetFunctionRes(true);
            else
                this.SetFunctionRes(false);
        }


        public override void SetParam(string strMsg)
        {
            // Each key is looked up in the same strMsg, with one GetParamstrByKey call per field.
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");

        }
    }
}
