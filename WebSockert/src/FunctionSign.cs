/*
 * Wraps the two certificate signing calls of MainWindow.axHncaCtrl: each class reads its keyed
 * values in SetParam, and Function forwards them, treats a non-empty returned signature string as
 * success and returns it unchanged.
 */
using System.Windows;
using System.Windows.Controls;

using System.Security.Cryptography;

using Newtonsoft.Json;


namespace WebSockert
{
    /// <summary>
    /// Sign 使用当前设置的证书，对指定的数据进行(pkcs7)数字签名 
    /// </summary>
    class Function_Sign : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_Sign()
        {

            m_FunctionType = 10;
            m_strFunctionName = "Sign";
        }

        public override void Function(ref string strRes)
        {
            // strRes receives the control's output even when it is empty, so an empty strRes and a
            // false flag always go together.
            strRes = MainWindow.axHncaCtrl.Sign(m_param1, m_param2);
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
    /// SignEx 使用当前设置的证书，对指定的数据进行(pkcs7)数字签名 新增参数p7Detached，选择是否添加源文，默认添加原文(兼容MakeBodyEx函数的功能)
    /// </summary>
    class Function_SignEx : EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_SignEx()
        {

            // This is type code 25, against 10 for Sign.
            m_FunctionType = 25;
            m_strFunctionName = "SignEx";
        }

        public override void Function(ref string strRes)
        {
            // Adds the Param3 value as a third argument; success is judged the same way as for
            // Sign.
            strRes = MainWindow.axHncaCtrl.SignEx(m_param1, m_param2, m_param3);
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
}
