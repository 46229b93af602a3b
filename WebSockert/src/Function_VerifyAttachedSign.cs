/*
 * Verifies one request value with the control's VerifyAttachedSign call and reports its status,
 * with success only on zero.
 */
namespace WebSockert
{
    internal class Function_VerifyAttachedSign : EumFunction
    {
        private string m_param1;

        public Function_VerifyAttachedSign()
        {
            m_FunctionType = 9;
            m_strFunctionName = "VerifyAttachedSign";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifyAttachedSign(m_param1);
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            // The number is returned as text regardless of outcome, so "0" always pairs with
            // success.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }
}
