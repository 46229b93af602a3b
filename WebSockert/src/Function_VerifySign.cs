/*
 * Verifies through the control's VerifySign call with three request values and returns its numeric
 * status as text. SetParam stores Param1 to Param3, and Function passes them in that order.
 */
namespace WebSockert
{
    internal class Function_VerifySign : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_VerifySign()
        {
            m_FunctionType = 11;
            m_strFunctionName = "VerifySign";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifySign(m_param1, m_param2, m_param3);
            // Zero means success: 0 returns "0" with true, while 2 returns "2" with false.
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
        }
    }
}
