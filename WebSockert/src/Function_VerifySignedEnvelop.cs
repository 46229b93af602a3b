/*
 * Verifies a signed envelope through the control's VerifySignedEnvelop call with one request value
 * and returns the text it yields, whereas the Ex form returns a status.
 */
namespace WebSockert
{
    internal class Function_VerifySignedEnvelop : EumFunction
    {
        private string m_param1;

        public Function_VerifySignedEnvelop()
        {
            m_FunctionType = 39;
            m_strFunctionName = "VerifySignedEnvelop";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.VerifySignedEnvelop(m_param1);
            // Empty text is the failure case.
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }
}
