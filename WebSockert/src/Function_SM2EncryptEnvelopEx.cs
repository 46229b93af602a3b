/*
 * Forwards three request values to the static control on MainWindow through its
 * SM2EncryptEnvelopEx call and returns the reply text. SetParam copies Param1 to Param3 into
 * fields that Function then reads, so SetParam must run first.
 */
namespace WebSockert
{
    internal class Function_SM2EncryptEnvelopEx : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_SM2EncryptEnvelopEx()
        {
            m_FunctionType = 55;
            m_strFunctionName = "SM2EncryptEnvelopEx";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2EncryptEnvelopEx(m_param1, m_param2, m_param3);
            // Success is judged only by length: any non-empty reply is success, an empty one
            // failure.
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
