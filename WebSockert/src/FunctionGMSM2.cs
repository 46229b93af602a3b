/*
 * Wraps the SM2 signing, verification and envelope calls of MainWindow.axHncaCtrl, with one
 * EumFunction subclass per operation. Each constructor puts its type code and operation name into
 * inherited fields. SetParam then copies the values under the keys Param1, Param2 and so on from
 * the incoming message into private fields, and Function passes those fields in order to the
 * matching control method. Operations that return a string report success when that string is
 * non-empty and hand it back unchanged in strRes. Operations that return a number report success
 * only on 0 and hand the number back as text. SetParam has to run before Function, because
 * Function reads only the fields that SetParam fills.
 */
using System.Windows;
using System.Windows.Controls;

using System.Security.Cryptography;

using Newtonsoft.Json;


namespace WebSockert
{
    /// <summary>
    /// GMSM2CreateSignedEnvelop [国密SM2]生成带原文的pkcs7签名数据,数据内容使用base64编码输出
    /// </summary>
    class Function_GMSM2CreateSignedEnvelop : EumFunction
    {
        /// <summary>
        /// These hold the values read from keys Param1 to Param3 by SetParam; they stay null until
        /// it runs and are handed to the control in this order.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_GMSM2CreateSignedEnvelop()
        {

            // This is the type code kept in the inherited field; each class in these files sets a
            // different one, 87 here.
            m_FunctionType = 87;
            m_strFunctionName = "GMSM2CreateSignedEnvelop";
        }

        /// <summary>
        /// Passes the three stored values to the control and reports success only when it returns a
        /// non-empty string; strRes always receives that returned string, empty or not.
        /// </summary>
        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.GMSM2CreateSignedEnvelop(m_param1, m_param2, m_param3);
            // Length is read directly, so the control's return value must be non-null for this
            // check to run.
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        /// <summary>
        /// Keys map to arguments by position: Param1 feeds the first argument, Param2 the second
        /// and Param3 the third.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }



    /// <summary>
    /// GMSM2CreateSignedEnvelopEx 生成带原文的[国密SM2]PKCS7签名数据
    /// </summary>
    class Function_GMSM2CreateSignedEnvelopEx : EumFunction
    {
        /// <summary>
        /// This form takes one more value than the three-argument variant, read from Param4 and
        /// passed last.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;
        private string m_param4;

        public Function_GMSM2CreateSignedEnvelopEx()
        {

            // Type code 89 sets the four-argument form apart from GMSM2CreateSignedEnvelop's 87.
            m_FunctionType = 89;
            m_strFunctionName = "GMSM2CreateSignedEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            // The same non-empty-result rule applies as for the other string-returning wrappers;
            // the fourth argument is the only difference in the call.
            strRes = MainWindow.axHncaCtrl.GMSM2CreateSignedEnvelopEx(m_param1, m_param2, m_param3,m_param4);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        /// <summary>
        /// This reads one more key than the three-argument variant; a message without Param4 leaves
        /// m_param4 with whatever GetParamstrByKey returns for a missing key.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
            m_param4 = GetParamstrByKey("Param4", strMsg);
        }
    }


    /// <summary>
    /// GMSM2DecryptEnvelop [国密SM2]使用当前证书 进行SM2解密
    /// </summary>
    class Function_GMSM2DecryptEnvelop : EumFunction
    {
        /// <summary>
        /// This is the only input, read from Param1 and passed unchanged to GMSM2DecryptEnvelop.
        /// </summary>
        private string m_param1;

        public Function_GMSM2DecryptEnvelop()
        {

            m_FunctionType = 82;
            m_strFunctionName = "GMSM2DecryptEnvelop";
        }

        public override void Function(ref string strRes)
        {
            // The decrypted text comes back directly in strRes, and an empty string is the only
            // failure signal this wrapper sees.
            strRes = MainWindow.axHncaCtrl.GMSM2DecryptEnvelop(m_param1);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }



    /// <summary>
    /// GMSM2DecryptEnvelopEx [国密SM2]使用当前证书 进行SM2解密(写入本地)
    /// </summary>
    class Function_GMSM2DecryptEnvelopEx : EumFunction
    {
        /// <summary>
        /// These are Param1 and Param2 in order; unlike GMSM2DecryptEnvelop, this call takes two
        /// values.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_GMSM2DecryptEnvelopEx()
        {

            m_FunctionType = 84;
            m_strFunctionName = "GMSM2DecryptEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            // This variant returns a status number instead of text, so success means exactly 0,
            // and any other value, positive or negative, is failure.
            long nRes = MainWindow.axHncaCtrl.GMSM2DecryptEnvelopEx(m_param1, m_param2);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            // The code is converted after the flag is set, so the caller gets it either way: 0
            // becomes "0" with success, and -5 becomes "-5" with failure.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }


    /// <summary>
    /// GMSM2EncryptEnvelop 使用当前证书 进行SM2加密
    /// </summary>
    class Function_GMSM2EncryptEnvelop : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_GMSM2EncryptEnvelop()
        {

            m_FunctionType = 83;
            m_strFunctionName = "GMSM2EncryptEnvelop";
        }

        public override void Function(ref string strRes)
        {
            // Success is judged from the output text here, whereas GMSM2DecryptEnvelopEx above is
            // judged by a zero status.
            strRes = MainWindow.axHncaCtrl.GMSM2EncryptEnvelop(m_param1, m_param2);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// GMSM2EncryptEnvelopEx 使用当前证书 进行SM2加密(读取本地文件)
    /// </summary>
    class Function_GMSM2EncryptEnvelopEx : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_GMSM2EncryptEnvelopEx()
        {

            m_FunctionType = 85;
            m_strFunctionName = "GMSM2EncryptEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            // The three arguments go to the control in Param1, Param2, Param3 order, and a
            // non-empty return counts as success.
            strRes = MainWindow.axHncaCtrl.GMSM2EncryptEnvelopEx(m_param1, m_param2, m_param3);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }

    }


    /// <summary>
    /// GMSM2Signhash 使用当前设置的证书，对指定的数据摘要进行[国密SM2]pkcs7数字签名
    /// </summary>
    class Function_GMSM2Signhash : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_GMSM2Signhash()
        {

            m_FunctionType = 100;
            m_strFunctionName = "GMSM2Signhash";
        }

        public override void Function(ref string strRes)
        {
            // Both stored values go to GMSM2Signhash; the non-empty signature text, or an empty
            // string on failure, is returned as is.
            strRes = MainWindow.axHncaCtrl.GMSM2Signhash(m_param1, m_param2);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// GMSM2Sign 使用当前设置的证书，对指定的数据进行[国密SM2]pkcs7数字签名，数据内容使用base64编码输出
    /// </summary>
    class Function_GMSM2Sign : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_GMSM2Sign()
        {

            m_FunctionType = 96;
            m_strFunctionName = "GMSM2Sign";
        }

        public override void Function(ref string strRes)
        {
            // This follows the same flow as GMSM2Signhash but calls GMSM2Sign; only the control
            // method differs.
            strRes = MainWindow.axHncaCtrl.GMSM2Sign(m_param1, m_param2);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// GMSM2SignEx 使用当前设置的证书，对指定的数据进行[国密SM2]pkcs7数字签名，数据内容使用base64编码输出(私钥签名)
    /// </summary>
    class Function_GMSM2SignEx : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_GMSM2SignEx()
        {

            m_FunctionType = 95;
            m_strFunctionName = "GMSM2SignEx";
        }

        public override void Function(ref string strRes)
        {
            // This is the three-argument form of the sign call; the extra value comes from Param3.
            strRes = MainWindow.axHncaCtrl.GMSM2SignEx(m_param1, m_param2,m_param3);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }



    /// <summary>
    /// GMSM2VerifySign  验证[国密SM2]pkcs7签名数据
    /// </summary>
    class Function_GMSM2VerifySign : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_GMSM2VerifySign()
        {

            m_FunctionType = 94;
            m_strFunctionName = "GMSM2VerifySign";
        }

        public override void Function(ref string strRes)
        {
            // Verification yields a status, so 0 sets success and every other value sets failure.
            long nRes = MainWindow.axHncaCtrl.GMSM2VerifySign(m_param1, m_param2, m_param3);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            // Returning the status text lets the caller tell codes apart, for example "0" for
            // success versus "-1" for a failure.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }

    /// <summary>
    /// GMSM2VerifySignedEnvelop 验证[国密SM2]带原文签名数据
    /// </summary>
    class Function_GMSM2VerifySignedEnvelop : EumFunction
    {
        private string m_param1;

        public Function_GMSM2VerifySignedEnvelop()
        {

            m_FunctionType = 86;
            m_strFunctionName = "GMSM2VerifySignedEnvelop";
        }

        public override void Function(ref string strRes)
        {
            // This verify call returns text rather than a status, so any non-empty result counts
            // as success and is passed back unchanged.
            strRes = MainWindow.axHncaCtrl.GMSM2VerifySignedEnvelop(m_param1);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }


    /// <summary>
    /// GMSM2VerifySignedEnvelopEx 验证[国密SM2] pkcs7 带原文签名数据
    /// </summary>
    class Function_GMSM2VerifySignedEnvelopEx : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_GMSM2VerifySignedEnvelopEx()
        {

            m_FunctionType = 88;
            m_strFunctionName = "GMSM2VerifySignedEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            // The two-argument verify variant returns a status instead and is judged by the same
            // zero-means-success rule.
            long nRes = MainWindow.axHncaCtrl.GMSM2VerifySignedEnvelopEx(m_param1, m_param2);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }



    /// <summary>
    /// GMSM2VerifySignEx 使用当前设置的证书，验证[国密SM2]pkcs7数字签名
    /// </summary>
    class Function_GMSM2VerifySignEx : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;
        private string m_param4;

        public Function_GMSM2VerifySignEx()
        {

            m_FunctionType = 93;
            m_strFunctionName = "GMSM2VerifySignEx";
        }

        public override void Function(ref string strRes)
        {
            // The four values go to GMSM2VerifySignEx in key order, and only a 0 status counts as
            // success.
            long nRes = MainWindow.axHncaCtrl.GMSM2VerifySignEx(m_param1, m_param2,m_param3,m_param4);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            // The status text is set last, after the flag, so it reflects the same value the flag
            // was derived from.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
            m_param4 = GetParamstrByKey("Param4", strMsg);
        }
    }
}
