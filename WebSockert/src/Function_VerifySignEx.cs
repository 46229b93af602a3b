/*
 * Verifies through the control's VerifySignEx call with four request values and returns its
 * numeric status as text. SetParam reads Param1 to Param4 into fields and Function passes them in
 * key order, so SetParam must run before Function.
 */
namespace WebSockert
{
    internal class Function_VerifySignEx : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        private string m_param4;

        public Function_VerifySignEx()
        {
            m_FunctionType = 26;
            m_strFunctionName = "VerifySignEx";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifySignEx(m_param1, m_param2, m_param3, m_param4);
            // Only a status of zero sets success; any other number sets failure and is still
            // returned.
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
