/*
 * Verifies through the control's VerifyDetachedSign call with Param1 and Param2 from the request
 * and reports the numeric status it returns.
 */
namespace WebSockert
{
    internal class Function_VerifyDetachedSign : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_VerifyDetachedSign()
        {
            m_FunctionType = 7;
            m_strFunctionName = "VerifyDetachedSign";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifyDetachedSign(m_param1, m_param2);
            // Zero sets success and any other status sets failure; either way the number goes back
            // as text.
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
        }
    }
}
