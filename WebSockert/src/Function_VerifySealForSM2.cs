/*
 * Checks a seal through the control's VerifySealForSM2 call with two request values and reports
 * its numeric status.
 */
namespace WebSockert
{
    internal class Function_VerifySealForSM2 : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_VerifySealForSM2()
        {
            m_FunctionType = 68;
            m_strFunctionName = "VerifySealForSM2";
        }

        public override void Function(ref string strRes)
        {
            // The call returns int here, which is widened to long for the zero test.
            int num = MainWindow.axHncaCtrl.VerifySealForSM2(m_param1, m_param2);
            if (num == 0L)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            strRes = num.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }
}
