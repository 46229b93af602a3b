/*
 * Checks a seal through the control's VerifySeal call with two request values and returns its
 * numeric status as text, with success only on zero.
 */
namespace WebSockert
{
    internal class Function_VerifySeal : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_VerifySeal()
        {
            m_FunctionType = 65;
            m_strFunctionName = "VerifySeal";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.VerifySeal(m_param1, m_param2);
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            // The status goes back unchanged in text form, so a caller sees the control's own
            // code.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }
}
