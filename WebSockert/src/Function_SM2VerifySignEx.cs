/*
 * Verifies through the control's SM2VerifySignEx call with four request values and returns its
 * numeric status as text. SetParam reads Param1 to Param4 into fields, which Function passes in
 * key order, so SetParam must come first.
 */
namespace WebSockert
{
    internal class Function_SM2VerifySignEx : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        private string m_param4;

        public Function_SM2VerifySignEx()
        {
            m_FunctionType = 28;
            m_strFunctionName = "SM2VerifySignEx";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2VerifySignEx(m_param1, m_param2, m_param3, m_param4);
            // Success comes only when the status is exactly zero; a status of 3 gives failure and
            // "3".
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
            m_param4 = GetParamstrByKey("Param4", strMsg, "");
        }
    }
}
