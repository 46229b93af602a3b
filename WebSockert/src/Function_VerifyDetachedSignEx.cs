/*
 * Verifies through the control's VerifyDetachedSignEx call with three request values and returns
 * the resulting status as text. The fields are set only by SetParam, so calling Function before it
 * would pass nulls.
 */
namespace WebSockert
{
    internal class Function_VerifyDetachedSignEx : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_VerifyDetachedSignEx()
        {
            m_FunctionType = 22;
            m_strFunctionName = "VerifyDetachedSignEx";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifyDetachedSignEx(m_param1, m_param2, m_param3);
            // Only a zero status counts as success; 0 yields "0" and true.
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
