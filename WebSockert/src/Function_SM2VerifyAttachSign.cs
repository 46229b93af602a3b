/*
 * Verifies one request value through the control's SM2VerifyAttachSign call and reports the
 * returned status, with zero meaning success.
 */
namespace WebSockert
{
    internal class Function_SM2VerifyAttachSign : EumFunction
    {
        private string m_param1;

        public Function_SM2VerifyAttachSign()
        {
            m_FunctionType = 77;
            m_strFunctionName = "SM2VerifyAttachSign";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2VerifyAttachSign(m_param1);
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            // The status is converted to text after the flag is set, so callers get the raw number
            // either way.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }
}
