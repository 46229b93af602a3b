/*
 * Forwards Param1 and Param2 from the request to the control's SM2EncryptEnvelopEx2 call and
 * returns its text unchanged. The fields stay null until SetParam fills them, so Function relies
 * on SetParam running first.
 */
namespace WebSockert
{
    internal class Function_SM2EncryptEnvelopEx2 : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_SM2EncryptEnvelopEx2()
        {
            m_FunctionType = 17;
            m_strFunctionName = "SM2EncryptEnvelopEx2";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2EncryptEnvelopEx2(m_param1, m_param2);
            // An empty reply sets the failure flag, and the empty string is still returned.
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
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
        }
    }
}
