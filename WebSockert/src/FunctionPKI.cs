/*
 * Wraps the certificate setup, RSA and public-key calls of MainWindow.axHncaCtrl, with one
 * EumFunction subclass per operation. SetParam takes Param1 onward from the message, converting to
 * int where the control takes a number, and Function forwards the stored values in key order. The
 * setup calls return a status where 0 means success, and the code comes back as text. The RSA and
 * public-key calls return text that counts as success when it is non-empty. Stored values are not
 * reset between calls, so Function sees whatever the latest SetParam left.
 */
using System.Windows;
using System.Windows.Controls;

using System.Security.Cryptography;

using Newtonsoft.Json;

namespace WebSockert
{
    /// <summary>
    /// SetAlgorithm 设置证书算法
    /// </summary>
    class Function_SetAlgorithm : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SetAlgorithm()
        {

            m_FunctionType = 4;
            m_strFunctionName = "SetAlgorithm";
        }

        public override void Function(ref string strRes)
        {
            // This is a status result: 0 sets success, and strRes then receives the code as text,
            // such as "0".
            long nRes = MainWindow.axHncaCtrl.SetAlgorithm(m_param1, m_param2);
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
    /// SetCert 设置证书属性
    /// </summary>
    class Function_SetCert : EumFunction
    {
        /// <summary>
        /// These are six values, Param1 to Param6, passed to SetCert in that exact order, so
        /// swapping keys in the message swaps arguments.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;
        private string m_param4;
        private string m_param5;
        private string m_param6;

        public Function_SetCert()
        {

            m_FunctionType = 5;
            m_strFunctionName = "SetCert";
        }

        public override void Function(ref string strRes)
        {
            // All six stored strings go to the control, and only its numeric status decides
            // success.
            long nRes = MainWindow.axHncaCtrl.SetCert(m_param1, m_param2, m_param3, m_param4, m_param5, m_param6);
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
            m_param3 = GetParamstrByKey("Param3", strMsg);
            m_param4 = GetParamstrByKey("Param4", strMsg);
            m_param5 = GetParamstrByKey("Param5", strMsg);
            m_param6 = GetParamstrByKey("Param6", strMsg);
        }
    }


    /// <summary>
    /// SetCertEx 设置证书属性扩展(附加多PC安全特征)
    /// </summary>
    class Function_SetCertEx : EumFunction
    {
        /// <summary>
        /// These are the same six values as SetCert plus a seventh from Param7, all forwarded to
        /// SetCertEx.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;
        private string m_param4;
        private string m_param5;
        private string m_param6;
        private string m_param7;

        public Function_SetCertEx()
        {

            m_FunctionType = 2;
            m_strFunctionName = "SetCertEx";
        }

        public override void Function(ref string strRes)
        {
            // A zero status is success; any other code is failure and is still returned as text.
            long nRes = MainWindow.axHncaCtrl.SetCertEx(m_param1, m_param2, m_param3, m_param4, m_param5, m_param6, m_param7);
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
            m_param3 = GetParamstrByKey("Param3", strMsg);
            m_param4 = GetParamstrByKey("Param4", strMsg);
            m_param5 = GetParamstrByKey("Param5", strMsg);
            m_param6 = GetParamstrByKey("Param6", strMsg);
            m_param7 = GetParamstrByKey("Param7", strMsg);
        }
    }

    /// <summary>
    /// SetCertChooseType 设置证书选择过滤方式
    /// </summary>
    class Function_SetCertChooseType : EumFunction
    {
        /// <summary>
        /// This is stored as an int, not a string, because SetCertChooseType takes a number; it
        /// stays 0 until SetParam parses a value.
        /// </summary>
        private int m_param1;

        public Function_SetCertChooseType()
        {

            m_FunctionType = 1;
            // This is type code 1; SetCertEx above uses 2, SetAlgorithm 4 and SetCert 5, all
            // distinct.
            m_strFunctionName = "SetCertChooseType";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SetCertChooseType(m_param1);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            // The raw text is parsed with int.Parse, so "2" becomes 2, while text that is not a
            // whole number in int range makes int.Parse throw and leaves m_param1 unchanged.
            string param1 = GetParamstrByKey("Param1", strMsg);
            m_param1 = int.Parse(param1);
        }
    }


    /// <summary>
    /// RSAEncrypt RSA加密
    /// </summary>  
    class Function_RSAEncrypt : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_RSAEncrypt()
        {

            m_FunctionType = 47;
            m_strFunctionName = "RSAEncrypt";
        }

        public override void Function(ref string strRes)
        {
            // Calls RSAEncrypt with both values; non-empty output is success and is returned
            // directly.
            strRes = MainWindow.axHncaCtrl.RSAEncrypt(m_param1, m_param2);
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
    /// RSADecrypt RSA解密
    /// </summary>  
    class Function_RSADecrypt : EumFunction
    {
        private string m_param1;

        public Function_RSADecrypt()
        {

            // This is type code 48, one above RSAEncrypt's 47.
            m_FunctionType = 48;
            m_strFunctionName = "RSADecrypt";
        }
        public override void Function(ref string strRes)
        {
            // RSADecrypt takes a single value, and its text result is both the reply and the
            // success test.
            strRes = MainWindow.axHncaCtrl.RSADecrypt(m_param1);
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
    /// Forwards one value from Param1 to PubCertToPubKey and returns its text, with an empty string
    /// counted as failure.
    /// </summary>
    class Function_PubCertToPubKey : EumFunction
    {
        private string m_param1;

        public Function_PubCertToPubKey()
        {

            m_FunctionType = 62;
            m_strFunctionName = "PubCertToPubKey";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.PubCertToPubKey(m_param1);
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
}
