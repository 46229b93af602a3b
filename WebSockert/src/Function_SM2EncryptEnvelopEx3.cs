/*
 * Wraps the control's SM2EncryptEnvelopEx3 call with three values read from the request message.
 * SetParam stores them, and Function passes them on in the same order, Param1 first.
 */
namespace WebSockert
{
    internal class Function_SM2EncryptEnvelopEx3 : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_SM2EncryptEnvelopEx3()
        {
            m_FunctionType = 29;
            m_strFunctionName = "SM2EncryptEnvelopEx3";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2EncryptEnvelopEx3(m_param1, m_param2, m_param3);
            // Non-empty text means success. strRes holds the reply either way, so callers should
            // check the flag rather than the text.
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
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
        }
    }
}
