/*
 * Wraps the SM2 encryption, decryption and signing calls of MainWindow.axHncaCtrl, with one
 * EumFunction subclass per operation. Constructors put each class's type code and name into
 * inherited fields. SetParam copies keyed values from the message into private fields, and
 * Function forwards them to the matching control method. Text-returning calls succeed when the
 * returned string is non-empty and pass it back, while status-returning calls succeed only on 0
 * and pass the number back as text. SM2DecryptInit and SM2DecryptFinal take no input and just
 * forward a parameterless call, leaving any order between them to the caller and the control.
 */
using System.Windows;
using System.Windows.Controls;

using System.Security.Cryptography;

using Newtonsoft.Json;

namespace WebSockert
{
    /// <summary>
    /// SM2AttachSign 生成带原文的pkcs7签名数据
    /// </summary>
    class Function_SM2AttachSign : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2AttachSign()
        {

            // This is type code 76; SM2AttachSignEx uses 80.
            m_FunctionType = 76;
            m_strFunctionName = "SM2AttachSign";
        }

        public override void Function(ref string strRes)
        {
            // Non-empty output, such as the signed data, counts as success and is returned
            // unchanged; an empty string means failure.
            strRes = MainWindow.axHncaCtrl.SM2AttachSign(m_param1, m_param2);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        /// <summary>
        /// Param1 and Param2 become the two SM2AttachSign arguments in that order, and they stay
        /// null until this runs.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// SM2AttachSignEx 生成带原文的pkcs7签名数据
    /// </summary>
    class Function_SM2AttachSignEx : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_SM2AttachSignEx()
        {

            m_FunctionType = 80;
            m_strFunctionName = "SM2AttachSignEx";
        }

        public override void Function(ref string strRes)
        {
            // Adds the Param3 value as a third argument; the success rule is unchanged.
            strRes = MainWindow.axHncaCtrl.SM2AttachSignEx(m_param1, m_param2, m_param3);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            // Adds Param3 to the two keys that SM2AttachSign reads.
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }

    /// <summary>
    /// SM2Decrypt 使用当前证书 进行SM2解密
    /// </summary>
    class Function_SM2Decrypt : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2Decrypt()
        {

            m_FunctionType = 61;
            m_strFunctionName = "SM2Decrypt";
        }

        public override void Function(ref string strRes)
        {
            // SM2Decrypt receives a single value, and its text result is both the reply and the
            // success test.
            strRes = MainWindow.axHncaCtrl.SM2Decrypt(m_param1);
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
    /// SM2DecryptEnvelop 使用当前证书 进行SM2解密
    /// </summary>
    class Function_SM2DecryptEnvelop : EumFunction
    {
        private string m_param1;

        public Function_SM2DecryptEnvelop()
        {

            // This is type code 58, with the Ex form next at 59.
            m_FunctionType = 58;
            m_strFunctionName = "SM2DecryptEnvelop";
        }

        public override void Function(ref string strRes)
        {
            // This is a single-input decrypt: whatever text the control returns is passed back,
            // and empty text means failure.
            strRes = MainWindow.axHncaCtrl.SM2DecryptEnvelop(m_param1);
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
    /// SM2DecryptEnvelopEx 使用当前证书 进行SM2解密(写入本地)
    /// </summary>
    class Function_SM2DecryptEnvelopEx : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2DecryptEnvelopEx()
        {

            m_FunctionType = 59;
            m_strFunctionName = "SM2DecryptEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            // This variant reports a status instead of text: 0 is success, and anything else is
            // failure.
            long nRes = MainWindow.axHncaCtrl.SM2DecryptEnvelopEx(m_param1, m_param2);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            // The code is returned as text after the flag is set; for example, 0 gives "0" and -2
            // gives "-2".
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            // These are the two values for SM2DecryptEnvelopEx, Param1 then Param2.
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// SM2DecryptEnvelopEx2 使用当前证书 进行SM2解密, Base64解码纯Base64字符串
    /// </summary>
    class Function_SM2DecryptEnvelopEx2 :EumFunction
    {
        private string m_param1;

        public Function_SM2DecryptEnvelopEx2()
        {
            // This is type code 18; SM2DecryptEnvelop and its Ex form use 58 and 59.
            m_FunctionType = 18;
            m_strFunctionName = "SM2DecryptEnvelopEx2";
        }

        public override void Function(ref string strRes)
        {
            // One value goes in and text comes out; an empty return is the only failure signal.
            strRes = MainWindow.axHncaCtrl.SM2DecryptEnvelopEx2(m_param1);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            // This reads one key only, matching the single argument of SM2DecryptEnvelopEx2.
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }

    /// <summary>
    /// SM2DecryptEnvelopEx3 使用当前证书 进行SM2解密, 可以设置编码类型
    /// </summary>
    class Function_SM2DecryptEnvelopEx3 :EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2DecryptEnvelopEx3()
        {
            m_FunctionType = 30;
            m_strFunctionName = "SM2DecryptEnvelopEx3";
        }

        public override void Function(ref string strRes)
        {
            // The two values are forwarded, Param1 then Param2; the result is a status, so success
            // requires exactly 0.
            long nRes = MainWindow.axHncaCtrl.SM2DecryptEnvelopEx3(m_param1, m_param2);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);
            // The status text is set whether or not the call succeeded.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            // This reads the same two keys as SM2DecryptEnvelopEx but feeds them to
            // SM2DecryptEnvelopEx3.
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// SM2DecryptInit 流式解密--初始化, 使用当前证书 进行SM2解密
    /// </summary>
    class Function_SM2DecryptInit : EumFunction
    {
        /// <summary>
        /// This class has no fields: the constructor only records type code 56 and the name.
        /// </summary>
        public Function_SM2DecryptInit()
        {
            m_FunctionType = 56;
            m_strFunctionName = "SM2DecryptInit";
        }

        public override void Function(ref string strRes)
        {
            // This is a parameterless control call; success means a 0 status, and strRes carries
            // the code as text.
            long nRes = MainWindow.axHncaCtrl.SM2DecryptInit();
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            // A failed initialisation still returns its code as text, so the caller receives it
            // alongside the false flag.
            strRes = nRes.ToString();
        }

        /// <summary>
        /// Returns at once without reading strMsg, so any ParamN keys sent with this operation are
        /// ignored.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            return;
        }
    }

    /// <summary>
    /// SM2DecryptFinal 流式解密--完成, 使用当前证书 进行SM2解密
    /// </summary>
    class Function_SM2DecryptFinal : EumFunction
    {
        public Function_SM2DecryptFinal()
        {
            m_FunctionType = 57;
            m_strFunctionName = "SM2DecryptFinal";
        }

        public override void Function(ref string strRes)
        {
            // This is forwarded on its own, with no link to SM2DecryptInit in this code; as
            // before, 0 is success.
            long nRes = MainWindow.axHncaCtrl.SM2DecryptFinal();
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            // This is the same status-to-text step as in SM2DecryptInit, run after the flag is
            // set.
            strRes = nRes.ToString();
        }

        /// <summary>
        /// Ignores the message like SM2DecryptInit does, because the control call takes no
        /// arguments.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            return;
        }
    }

    /// <summary>
    /// SM2DetachSign 验证带原文的pkcs7签名
    /// </summary>
    class Function_SM2DetachSign : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2DetachSign()
        {

            m_FunctionType = 74;
            // This is type code 74; the three-argument form below uses 78.
            m_strFunctionName = "SM2DetachSign";
        }

        public override void Function(ref string strRes)
        {
            // Both values go to SM2DetachSign, and non-empty text counts as success.
            strRes = MainWindow.axHncaCtrl.SM2DetachSign(m_param1, m_param2);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        /// <summary>
        /// This reads Param1 and Param2 only; the Ex form adds Param3.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// SM2DetachSignEx 验证带原文的pkcs7签名
    /// </summary>
    class Function_SM2DetachSignEx : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_SM2DetachSignEx()
        {

            m_FunctionType = 78;
            m_strFunctionName = "SM2DetachSignEx";
        }

        public override void Function(ref string strRes)
        {
            // This is the three-argument form of SM2DetachSign, with the same non-empty success
            // rule.
            strRes = MainWindow.axHncaCtrl.SM2DetachSignEx(m_param1, m_param2, m_param3);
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
    /// SM2Encrypt 加密数据
    /// </summary>
    class Function_SM2Encrypt : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2Encrypt()
        {

            m_FunctionType = 60;
            m_strFunctionName = "SM2Encrypt";
        }

        public override void Function(ref string strRes)
        {
            // The two values go in key order; the control's text output is returned, and empty
            // output is failure.
            strRes = MainWindow.axHncaCtrl.SM2Encrypt(m_param1, m_param2);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            // Param1 then Param2 are read afresh on each SetParam call, overwriting any earlier
            // values.
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }

    /// <summary>
    /// SM2EncryptEnvelop 进行SM2加密
    /// </summary>
    class Function_SM2EncryptEnvelop : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2EncryptEnvelop()
        {

            // This is type code 54; the Ex form below uses 55.
            m_FunctionType = 54;
            m_strFunctionName = "SM2EncryptEnvelop";
        }

        public override void Function(ref string strRes)
        {
            // This follows the same two-value, text-result pattern as SM2Encrypt but calls
            // SM2EncryptEnvelop instead.
            strRes = MainWindow.axHncaCtrl.SM2EncryptEnvelop(m_param1, m_param2);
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
    /// SM2EncryptEnvelopEx 进行SM2加密
    /// </summary>
    class Function_SM2EncryptEnvelopEx : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_SM2EncryptEnvelopEx()
        {

            m_FunctionType = 55;
            m_strFunctionName = "SM2EncryptEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            // Adds Param3 as a third argument to the envelope call; success is still non-empty
            // text.
            strRes = MainWindow.axHncaCtrl.SM2EncryptEnvelopEx(m_param1, m_param2, m_param3);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

        }

        public override void SetParam(string strMsg)
        {
            // This reads three keys, one more than SM2EncryptEnvelop, in argument order.
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }

    }

    /// <summary>
    /// SM2EncryptEnvelopEx2 使用指定公钥crt证书 SM2加密后base64编码
    /// </summary>
    class Function_SM2EncryptEnvelopEx2 : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SM2EncryptEnvelopEx2()
        {
            m_FunctionType = 17;
            m_strFunctionName = "SM2EncryptEnvelopEx2";
        }

        public override void Function(ref string strRes)
        {
            // The two values are forwarded to SM2EncryptEnvelopEx2; the returned text is passed
            // back, and empty text means failure.
            strRes = MainWindow.axHncaCtrl.SM2EncryptEnvelopEx2(m_param1, m_param2);
            if (strRes.Length > 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);
        }

        public override void SetParam(string strMsg)
        {
            // Key Param1 fills the first argument and Param2 the second, so a caller that swaps
            // the keys swaps the arguments.
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
}
