/*
 * Verifies one request value through the control's SM2VerifyAttachedSignEx call and returns the
 * numeric status as text, with success only when it is zero.
 */
namespace WebSockert
{
    internal class Function_SM2VerifyAttachedSignEx : EumFunction
    {
        private string m_param1;

        public Function_SM2VerifyAttachedSignEx()
        {
            m_FunctionType = 81;
            m_strFunctionName = "SM2VerifyAttachedSignEx";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2VerifyAttachedSignEx(m_param1);
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            // For example, a status of 0 returns "0" with success, and a status of -1 returns "-1"
            // with failure.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }
}
