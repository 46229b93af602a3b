/*
 * Wraps the seal operations of MainWindow.axHncaCtrl as EumFunction subclasses. SetParam copies
 * keyed values from the message into fields, and for the seal-making call it parses Param3 into an
 * int. Function passes the stored values to the same-named control method. The signing and
 * seal-loading calls succeed on a non-empty returned string, which is sent back as is. The
 * seal-making call succeeds only on a 0 status, which is sent back as text.
 */
using System.Windows;
using System.Windows.Controls;

using System.Security.Cryptography;

using Newtonsoft.Json;


namespace WebSockert
{
    /// <summary>
    /// SignSeal 使用当前设置的印章， 对指定的数据进行pkcs7数字签章，数据内容使用base64编码输出
    /// </summary>
    class Function_SignSeal : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SignSeal()
        {

            m_FunctionType = 64;
            m_strFunctionName = "SignSeal";
        }

        public override void Function(ref string strRes)
        {
            // The two stored values go to SignSeal, and the returned text is both the reply and
            // the success test.
            strRes = MainWindow.axHncaCtrl.SignSeal(m_param1, m_param2);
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
    /// SignSealForSM2 使用当前设置的印章， [国密SM2]对指定的数据进行pkcs7数字签章，数据内容使用base64编码输出
    /// </summary>
    class Function_SignSealForSM2 : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_SignSealForSM2()
        {

            m_FunctionType = 67;
            m_strFunctionName = "SignSealForSM2";
        }

        public override void Function(ref string strRes)
        {
            // This follows the same flow as SignSeal but uses the SM2 control method; only the
            // call differs.
            strRes = MainWindow.axHncaCtrl.SignSealForSM2(m_param1, m_param2);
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
    /// MakeSeal 使用传入的印章数据制做印章
    /// </summary>
    class Function_MakeSeal : EumFunction
    {
        private string m_param1;
        private string m_param2;
        /// <summary>
        /// This is the numeric third argument; it stays 0 if SetParam never ran.
        /// </summary>
        private int m_param3;

        public Function_MakeSeal()
        {

            m_FunctionType = 51;
            m_strFunctionName = "MakeSeal";
        }

        public override void Function(ref string strRes)
        {
            // This is a status call: 0 gives success and strRes "0", while a code such as 1 gives
            // failure and "1".
            long nRes = MainWindow.axHncaCtrl.MakeSeal(m_param1, m_param2, m_param3);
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
            // int.Parse turns text such as "3" into 3; non-numeric or out-of-range text throws
            // before m_param3 is assigned, while m_param1 and m_param2 already hold the new
            // values.
            string param3 = GetParamstrByKey("Param3", strMsg);
            m_param3 = int.Parse(param3);
        }
    }


    /// <summary>
    /// LoadSealFromKey 从加密狗导入印章数据到Base64编码的字符串
    /// </summary>
    class Function_LoadSealFromKey : EumFunction
    {
        private string m_param1;
        private string m_param2;

        public Function_LoadSealFromKey()
        {

            m_FunctionType = 33;
            m_strFunctionName = "LoadSealFromKey";
        }

        public override void Function(ref string strRes)
        {
            // Returns the loaded seal data as text, and an empty result is treated as failure.
            strRes = MainWindow.axHncaCtrl.LoadSealFromKey(m_param1, m_param2);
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
}
