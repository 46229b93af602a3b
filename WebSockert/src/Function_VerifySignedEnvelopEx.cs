/*
 * Verifies a signed envelope through the control's VerifySignedEnvelopEx call with two request
 * values and returns a numeric status as text, whereas VerifySignedEnvelop returns text instead.
 */
namespace WebSockert
{
    internal class Function_VerifySignedEnvelopEx : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_VerifySignedEnvelopEx()
        {
            m_FunctionType = 41;
            m_strFunctionName = "VerifySignedEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifySignedEnvelopEx(m_param1, m_param2);
            // Zero alone is success, and the number is returned either way, with 0 returned as
            // "0".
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
