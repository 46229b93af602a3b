/*
 * Verifies through the control's SM2VerifyDetachedSignEx call using three request values and
 * returns its numeric status as text. SetParam fills Param1 to Param3 first, and Function then
 * passes them in that order.
 */
namespace WebSockert
{
    internal class Function_SM2VerifyDetachedSignEx : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_SM2VerifyDetachedSignEx()
        {
            m_FunctionType = 79;
            m_strFunctionName = "SM2VerifyDetachedSignEx";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2VerifyDetachedSignEx(m_param1, m_param2, m_param3);
            // Zero is the only success value; every other status, negative or positive, sets
            // failure.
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
