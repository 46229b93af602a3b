/*
 * Checks a seal through the control's VerifySealForSM2 call with two request values and reports
 * its numeric status.
 */
namespace WebSockert
{
    /// <summary>
    /// SetParam stores Param1 and Param2 from the request, and Function passes them to the shared
    /// control in that order, so SetParam must run first. The status is held as an int. Zero alone
    /// sets success, and any status goes back as decimal text; for example, 5 becomes "5".
    /// </summary>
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
            int nRes = MainWindow.axHncaCtrl.VerifySealForSM2(m_param1, m_param2);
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
