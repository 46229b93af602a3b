/*
 * Verifies through the control's SM2VerifyDetachSign call with two request values and reports the
 * numeric status, with zero being success.
 */
namespace WebSockert
{
    internal class Function_SM2VerifyDetachSign : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_SM2VerifyDetachSign()
        {
            m_FunctionType = 75;
            m_strFunctionName = "SM2VerifyDetachSign";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2VerifyDetachSign(m_param1, m_param2);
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
            // Param2's lookup passes "TrueNext[" as its third argument, the same value SM2Sign
            // uses for its Param2, while Param1's lookup passes the empty string.
            m_param2 = GetParamstrByKey("Param2", strMsg, "TrueNext[");
        }
    }
}
