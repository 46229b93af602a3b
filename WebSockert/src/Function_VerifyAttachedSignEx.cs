/*
 * Verifies one request value with the control's VerifyAttachedSignEx call and returns its numeric
 * status as text, flagging success only when that status is zero.
 */
namespace WebSockert
{
    internal class Function_VerifyAttachedSignEx : EumFunction
    {
        private string m_param1;

        public Function_VerifyAttachedSignEx()
        {
            m_FunctionType = 24;
            m_strFunctionName = "VerifyAttachedSignEx";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifyAttachedSignEx(m_param1);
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
            // Param1 is the only value read; other keys in the message are ignored.
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }
}
